/*
 * Lets the user change the check marks on this form's menu items with the mouse. Nothing here
 * saves or loads the marks. Most double-click handlers flip one item's Checked property. The group
 * handlers read the parent's own mark, flip it, then copy the new value onto each item directly in
 * the parent's drop-down. TaxList keeps its state in the TaxChic field rather than in a Checked
 * property, and it sets six named items plus its own image. The right-button mouse-down handlers
 * close drop-downs, and the Checked values and TaxChic are the state these handlers share with the
 * rest of the form.
 */
using System;
using System.Windows.Forms;
namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Runs on any mouse button pressed over بياناتالمخزونToolStripMenuItem. Only the right
        /// button leads to any action, so left and middle presses pass through with nothing done
        /// here.
        /// </summary>
        private void بياناتالمخزونToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right press closes four drop-downs: this item's own and those of
                // جلببطاقاتالموادToolStripMenuItem, وحداتالقياسToolStripMenuItem and
                // جلبمشاريعالعملاءToolStripMenuItem1. This handler is the only one here that
                // closes more than its own item's drop-down.
                بياناتالمخزونToolStripMenuItem.DropDown.Close();
                جلببطاقاتالموادToolStripMenuItem.DropDown.Close();
                وحداتالقياسToolStripMenuItem.DropDown.Close();
                جلبمشاريعالعملاءToolStripMenuItem1.DropDown.Close();
            }
        }
        /// <summary>
        /// Group toggle for بياناتالماليةToolStripMenuItem. The parent's current mark picks the
        /// branch, the parent takes the opposite value, and each item directly in its drop-down is
        /// forced to that same value, whatever it held before. WinForms raises DoubleClick on a
        /// ToolStripItem only when its DoubleClickEnabled property is true, so this handler and the
        /// other double-click handlers here depend on that flag being set on their items.
        /// </summary>
        private void بياناتالماليةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            // TS only holds the current loop item. It is declared once so that both branches can
            // reuse it.
            ToolStripMenuItem TS;
            // Example: the parent is unchecked and has three children, two of them checked. This
            // branch runs, the parent becomes checked and all three children end up checked. A
            // second double-click takes the else branch and clears all four.
            if (!بياناتالماليةToolStripMenuItem.Checked)
            {
                بياناتالماليةToolStripMenuItem.Checked = true;
                // The foreach casts each entry of DropDownItems to ToolStripMenuItem, so the
                // drop-down must hold only menu items. Any other ToolStripItem type there raises
                // InvalidCastException partway through, leaving the earlier children already
                // changed.
                foreach (ToolStripMenuItem X in بياناتالماليةToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                // The clearing branch mirrors the checking branch: the parent is cleared first,
                // then each direct child, however each child was marked on its own before.
                بياناتالماليةToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in بياناتالماليةToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Same group toggle for بياناتالمخزونToolStripMenuItem, whose right-button handler above
        /// closes its drop-down along with three others.
        /// </summary>
        private void بياناتالمخزونToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            // The decision rests only on the parent's mark, not on the children. If a child was
            // cleared by its own handler while the parent stayed checked, this double-click clears
            // every child rather than restoring that one.
            if (!بياناتالمخزونToolStripMenuItem.Checked)
            {
                بياناتالمخزونToolStripMenuItem.Checked = true;
                // Only the first level is touched. Items nested under a child keep their marks,
                // because DropDownItems lists direct children only.
                foreach (ToolStripMenuItem X in بياناتالمخزونToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                بياناتالمخزونToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in بياناتالمخزونToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Single-item toggle. Branching on the current mark amounts to assigning its negation, so
        /// each double-click flips شيكاتالبدايةToolStripMenuItem once and touches no parent or
        /// child.
        /// </summary>
        private void شيكاتالبدايةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!شيكاتالبدايةToolStripMenuItem.Checked)
            {
                شيكاتالبدايةToolStripMenuItem.Checked = true;
            }
            else
            {
                شيكاتالبدايةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips the mark of toolStripMenuItem83 only. Like the other single toggles, it leaves any
        /// parent's mark as it was, so a parent and its children can disagree until the parent is
        /// double-clicked again.
        /// </summary>
        private void toolStripMenuItem83_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem83.Checked)
            {
                toolStripMenuItem83.Checked = true;
            }
            else
            {
                toolStripMenuItem83.Checked = false;
            }
        }
        /// <summary>
        /// Flips فاتورةخدميةToolStripMenuItem alone. Two double-clicks return it to where it
        /// started.
        /// </summary>
        private void فاتورةخدميةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!فاتورةخدميةToolStripMenuItem.Checked)
            {
                فاتورةخدميةToolStripMenuItem.Checked = true;
            }
            else
            {
                فاتورةخدميةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Independent toggle for التسعيرالخاصToolStripMenuItem. No other handler here reads or
        /// writes its mark.
        /// </summary>
        private void التسعيرالخاصToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!التسعيرالخاصToolStripMenuItem.Checked)
            {
                التسعيرالخاصToolStripMenuItem.Checked = true;
            }
            else
            {
                التسعيرالخاصToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Same one-item flip for الموادالمكافئةToolStripMenuItem, with no effect on any other
        /// item.
        /// </summary>
        private void الموادالمكافئةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الموادالمكافئةToolStripMenuItem.Checked)
            {
                الموادالمكافئةToolStripMenuItem.Checked = true;
            }
            else
            {
                الموادالمكافئةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Group toggle for أوامرالخزونToolStripMenuItem. Its direct drop-down items follow
        /// whatever value the parent takes.
        /// </summary>
        private void أوامرالخزونToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            // Example: the parent is checked and its children are in mixed states. The else branch
            // runs, and every child ends up unchecked along with the parent.
            if (!أوامرالخزونToolStripMenuItem.Checked)
            {
                أوامرالخزونToolStripMenuItem.Checked = true;
                // Each child is set to true even if it was already checked, so the loop needs no
                // per-child test.
                foreach (ToolStripMenuItem X in أوامرالخزونToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                أوامرالخزونToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in أوامرالخزونToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Group toggle for الانتاجالصناعيToolStripMenuItem, with the same shape as the others:
        /// read the parent's mark, flip it, then copy the new value to each direct child.
        /// </summary>
        private void الانتاجالصناعيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            if (!الانتاجالصناعيToolStripMenuItem.Checked)
            {
                الانتاجالصناعيToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in الانتاجالصناعيToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                // The parent is cleared before its children. Because nothing between these steps
                // reads the marks, the order does not change the final state.
                الانتاجالصناعيToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in الانتاجالصناعيToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// A right-button press closes only this item's own drop-down, unlike the handler for
        /// بياناتالمخزونToolStripMenuItem, which closes four.
        /// </summary>
        private void أوامرالخزونToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                أوامرالخزونToolStripMenuItem.DropDown.Close();
        }
        /// <summary>
        /// A right press closes the drop-down of الانتاجالصناعيToolStripMenuItem; other buttons are
        /// ignored.
        /// </summary>
        private void الانتاجالصناعيToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                الانتاجالصناعيToolStripMenuItem.DropDown.Close();
        }
        /// <summary>
        /// Flips أمرمناقلةموادToolStripMenuItem alone. A group double-click on its parent
        /// overwrites this mark with the parent's new value.
        /// </summary>
        private void أمرمناقلةموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أمرمناقلةموادToolStripMenuItem.Checked)
            {
                أمرمناقلةموادToolStripMenuItem.Checked = true;
            }
            else
            {
                أمرمناقلةموادToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// One-item toggle for أمرادخالToolStripMenuItem; it reads and writes only this item's
        /// Checked property.
        /// </summary>
        private void أمرادخالToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أمرادخالToolStripMenuItem.Checked)
            {
                أمرادخالToolStripMenuItem.Checked = true;
            }
            else
            {
                أمرادخالToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// One-item toggle for أمراخراجToolStripMenuItem, following the same pattern as the item
        /// above.
        /// </summary>
        private void أمراخراجToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أمراخراجToolStripMenuItem.Checked)
            {
                أمراخراجToolStripMenuItem.Checked = true;
            }
            else
            {
                أمراخراجToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// One-item toggle for أمرانتاجToolStripMenuItem. Repeated double-clicks alternate its mark
        /// between true and false.
        /// </summary>
        private void أمرانتاجToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أمرانتاجToolStripMenuItem.Checked)
            {
                أمرانتاجToolStripMenuItem.Checked = true;
            }
            else
            {
                أمرانتاجToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Group toggle for تقاريرالمستودعاتToolStripMenuItem. An empty drop-down is fine here: the
        /// loop simply runs zero times and only the parent flips.
        /// </summary>
        private void تقاريرالمستودعاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            if (!تقاريرالمستودعاتToolStripMenuItem.Checked)
            {
                تقاريرالمستودعاتToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in تقاريرالمستودعاتToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                تقاريرالمستودعاتToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in تقاريرالمستودعاتToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Group toggle for تقاريرالمبيعاتToolStripMenuItem, where the parent's mark alone decides
        /// the value given to every direct child.
        /// </summary>
        private void تقاريرالمبيعاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            // Example: parent unchecked with no children checked. After one double-click all of
            // them are checked; after another, all are clear.
            if (!تقاريرالمبيعاتToolStripMenuItem.Checked)
            {
                تقاريرالمبيعاتToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in تقاريرالمبيعاتToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                تقاريرالمبيعاتToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in تقاريرالمبيعاتToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// A right press closes this item's drop-down; a left press is left to the menu.
        /// </summary>
        private void تقاريرالمستودعاتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                تقاريرالمستودعاتToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Same right-button close for تقاريرالمبيعاتToolStripMenuItem, which acts on its own
        /// drop-down only.
        /// </summary>
        private void تقاريرالمبيعاتToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                تقاريرالمبيعاتToolStripMenuItem.DropDown.Close();
        }
        /// <summary>
        /// Flips حركةمادةToolStripMenuItem on its own, without updating any group item above it.
        /// </summary>
        private void حركةمادةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!حركةمادةToolStripMenuItem.Checked)
            {
                حركةمادةToolStripMenuItem.Checked = true;
            }
            else
            {
                حركةمادةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips موادعميلمحددToolStripMenuItem on its own.
        /// </summary>
        private void موادعميلمحددToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!موادعميلمحددToolStripMenuItem.Checked)
            {
                موادعميلمحددToolStripMenuItem.Checked = true;
            }
            else
            {
                موادعميلمحددToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips أرصدةمسنودعمحددToolStripMenuItem. The name is used exactly as declared, so any
        /// item renamed in the designer must be renamed here too.
        /// </summary>
        private void أرصدةمسنودعمحددToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أرصدةمسنودعمحددToolStripMenuItem.Checked)
            {
                أرصدةمسنودعمحددToolStripMenuItem.Checked = true;
            }
            else
            {
                أرصدةمسنودعمحددToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips مبيعاتالموادالشهريةToolStripMenuItem alone.
        /// </summary>
        private void مبيعاتالموادالشهريةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!مبيعاتالموادالشهريةToolStripMenuItem.Checked)
            {
                مبيعاتالموادالشهريةToolStripMenuItem.Checked = true;
            }
            else
            {
                مبيعاتالموادالشهريةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips مبيعاتالموادالماليةالشهريةToolStripMenuItem alone. It is a separate item from the
        /// one above, with its own mark.
        /// </summary>
        private void مبيعاتالموادالماليةالشهريةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!مبيعاتالموادالماليةالشهريةToolStripMenuItem.Checked)
            {
                مبيعاتالموادالماليةالشهريةToolStripMenuItem.Checked = true;
            }
            else
            {
                مبيعاتالموادالماليةالشهريةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips نتيجةالمشاريهToolStripMenuItem alone.
        /// </summary>
        private void نتيجةالمشاريهToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!نتيجةالمشاريهToolStripMenuItem.Checked)
            {
                نتيجةالمشاريهToolStripMenuItem.Checked = true;
            }
            else
            {
                نتيجةالمشاريهToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips أرصدةبندودالكلفةToolStripMenuItem alone.
        /// </summary>
        private void أرصدةبندودالكلفةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أرصدةبندودالكلفةToolStripMenuItem.Checked)
            {
                أرصدةبندودالكلفةToolStripMenuItem.Checked = true;
            }
            else
            {
                أرصدةبندودالكلفةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Group toggle for استلامموادToolStripMenuItem. Its direct children are forced to the
        /// parent's new mark, so a child checked on its own is cleared when the parent goes from
        /// checked to unchecked.
        /// </summary>
        private void استلامموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            if (!استلامموادToolStripMenuItem.Checked)
            {
                استلامموادToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in استلامموادToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                استلامموادToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in استلامموادToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Group toggle for فواتيرالموردينToolStripMenuItem, the field without the 1 suffix. This
        /// is a different item from فواتيرالموردينToolStripMenuItem1, which has its own single
        /// toggle below.
        /// </summary>
        private void فواتيرالموردينToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            if (!فواتيرالموردينToolStripMenuItem.Checked)
            {
                فواتيرالموردينToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in فواتيرالموردينToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                فواتيرالموردينToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in فواتيرالموردينToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Flips سنداستلامToolStripMenuItem alone. A group double-click on its parent can overwrite
        /// this choice.
        /// </summary>
        private void سنداستلامToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!سنداستلامToolStripMenuItem.Checked)
            {
                سنداستلامToolStripMenuItem.Checked = true;
            }
            else
            {
                سنداستلامToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips فوترةسنداتالاستلامToolStripMenuItem alone.
        /// </summary>
        private void فوترةسنداتالاستلامToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!فوترةسنداتالاستلامToolStripMenuItem.Checked)
            {
                فوترةسنداتالاستلامToolStripMenuItem.Checked = true;
            }
            else
            {
                فوترةسنداتالاستلامToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Acts on فواتيرالموردينToolStripMenuItem1 only, and never on the group item of the
        /// similar name without the suffix.
        /// </summary>
        private void فواتيرالموردينToolStripMenuItem1_DoubleClick(object sender, EventArgs e)
        {
            if (!فواتيرالموردينToolStripMenuItem1.Checked)
            {
                فواتيرالموردينToolStripMenuItem1.Checked = true;
            }
            else
            {
                فواتيرالموردينToolStripMenuItem1.Checked = false;
            }
        }
        /// <summary>
        /// A right press closes the drop-down of استلامموادToolStripMenuItem and nothing else.
        /// </summary>
        private void استلامموادToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                استلامموادToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// A right press closes the drop-down of فواتيرالموردينToolStripMenuItem, the group item
        /// rather than the one with the 1 suffix.
        /// </summary>
        private void فواتيرالموردينToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                فواتيرالموردينToolStripMenuItem.DropDown.Close();
        }
        /// <summary>
        /// List-wide toggle driven by the TaxChic field instead of a Checked property. It sets six
        /// named items explicitly rather than walking a drop-down, so an item added under TaxList
        /// is not affected unless it is added to both branches.
        /// </summary>
        private void TaxList_DoubleClick(object sender, EventArgs e)
        {
            // Example: TaxChic is false and only الضريبةالمدفوعةToolStripMenuItem is checked. A
            // double-click sets TaxChic to true, shows check_box and checks all six items, the
            // already-checked one included. The next double-click sets TaxChic to false, shows
            // Erase and clears all six.
            if (TaxChic == false)
            {
                TaxChic = true;
                // The image is the only visible sign of TaxChic, since TaxList's own Checked value
                // is never set here.
                TaxList.Image = ALTENIX.Properties.Resources.check_box;
                // The same six items are listed in both branches. Keep the two lists in step, or
                // an item would be set but never cleared, or the other way round.
                الاقرارالضريبيToolStripMenuItem.Checked = true;
                الضريبةعلىالمدخلاتToolStripMenuItem.Checked = true;
                الضريبةعلىالمخرجاتToolStripMenuItem.Checked = true;
                اعدادالفتراتالضريبيةToolStripMenuItem.Checked = true;
                جدولالأرقامالضريبيةToolStripMenuItem.Checked = true;
                الضريبةالمدفوعةToolStripMenuItem.Checked = true;
            }
            else
            {
                // Reset path: TaxChic goes back to false first, so the next double-click takes the
                // checking branch.
                TaxChic = false;
                TaxList.Image = ALTENIX.Properties.Resources.Erase;
                الاقرارالضريبيToolStripMenuItem.Checked = false;
                الضريبةعلىالمدخلاتToolStripMenuItem.Checked = false;
                الضريبةعلىالمخرجاتToolStripMenuItem.Checked = false;
                اعدادالفتراتالضريبيةToolStripMenuItem.Checked = false;
                جدولالأرقامالضريبيةToolStripMenuItem.Checked = false;
                الضريبةالمدفوعةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// A right press closes TaxList's drop-down. TaxChic and the marks are left unchanged.
        /// </summary>
        private void TaxList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                TaxList.DropDown.Close();
        }
        /// <summary>
        /// Flipping الاقرارالضريبيToolStripMenuItem here does not touch TaxChic or TaxList's image,
        /// so the list-wide toggle can later overwrite this item with whatever TaxChic dictates.
        /// </summary>
        private void الاقرارالضريبيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الاقرارالضريبيToolStripMenuItem.Checked)
            {
                الاقرارالضريبيToolStripMenuItem.Checked = true;
            }
            else
            {
                الاقرارالضريبيToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Single flip for الضريبةعلىالمدخلاتToolStripMenuItem, which is also one of the six items
        /// that TaxList sets as a block.
        /// </summary>
        private void الضريبةعلىالمدخلاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الضريبةعلىالمدخلاتToolStripMenuItem.Checked)
            {
                الضريبةعلىالمدخلاتToolStripMenuItem.Checked = true;
            }
            else
            {
                الضريبةعلىالمدخلاتToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Single flip for الضريبةعلىالمخرجاتToolStripMenuItem, likewise also set by the TaxList
        /// toggle.
        /// </summary>
        private void الضريبةعلىالمخرجاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الضريبةعلىالمخرجاتToolStripMenuItem.Checked)
            {
                الضريبةعلىالمخرجاتToolStripMenuItem.Checked = true;
            }
            else
            {
                الضريبةعلىالمخرجاتToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips جدولادخالالحساباتالتجميعيةToolStripMenuItem alone.
        /// </summary>
        private void جدولادخالالحساباتالتجميعيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولادخالالحساباتالتجميعيةToolStripMenuItem.Checked)
            {
                جدولادخالالحساباتالتجميعيةToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولادخالالحساباتالتجميعيةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem86 alone, reading and writing only its Checked property.
        /// </summary>
        private void toolStripMenuItem86_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem86.Checked)
            {
                toolStripMenuItem86.Checked = true;
            }
            else
            {
                toolStripMenuItem86.Checked = false;
            }
        }
        /// <summary>
        /// Flips جردسنداتالتسليمToolStripMenuItem alone.
        /// </summary>
        private void جردسنداتالتسليمToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جردسنداتالتسليمToolStripMenuItem.Checked)
            {
                جردسنداتالتسليمToolStripMenuItem.Checked = true;
            }
            else
            {
                جردسنداتالتسليمToolStripMenuItem.Checked = false;
            }
        }
        private void يوميةالصندوقToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Flips toolStripMenuItem101 alone. Like each numbered item here, it has its own handler
        /// and shares no state with its neighbours.
        /// </summary>
        private void toolStripMenuItem101_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem101.Checked)
            {
                toolStripMenuItem101.Checked = true;
            }
            else
            {
                toolStripMenuItem101.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem102 alone.
        /// </summary>
        private void toolStripMenuItem102_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem102.Checked)
            {
                toolStripMenuItem102.Checked = true;
            }
            else
            {
                toolStripMenuItem102.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem103 alone.
        /// </summary>
        private void toolStripMenuItem103_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem103.Checked)
            {
                toolStripMenuItem103.Checked = true;
            }
            else
            {
                toolStripMenuItem103.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem100 alone.
        /// </summary>
        private void toolStripMenuItem100_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem100.Checked)
            {
                toolStripMenuItem100.Checked = true;
            }
            else
            {
                toolStripMenuItem100.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem98 alone.
        /// </summary>
        private void toolStripMenuItem98_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem98.Checked)
            {
                toolStripMenuItem98.Checked = true;
            }
            else
            {
                toolStripMenuItem98.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem99 alone.
        /// </summary>
        private void toolStripMenuItem99_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem99.Checked)
            {
                toolStripMenuItem99.Checked = true;
            }
            else
            {
                toolStripMenuItem99.Checked = false;
            }
        }
        /// <summary>
        /// Flips المطالباتToolStripMenuItem alone.
        /// </summary>
        private void المطالباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!المطالباتToolStripMenuItem.Checked)
            {
                المطالباتToolStripMenuItem.Checked = true;
            }
            else
            {
                المطالباتToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips استعراضالمطالباتToolStripMenuItem alone, independent of the item above.
        /// </summary>
        private void استعراضالمطالباتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضالمطالباتToolStripMenuItem.Checked)
            {
                استعراضالمطالباتToolStripMenuItem.Checked = true;
            }
            else
            {
                استعراضالمطالباتToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips اليوميةالرسميةالعامةToolStripMenuItem alone.
        /// </summary>
        private void اليوميةالرسميةالعامةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!اليوميةالرسميةالعامةToolStripMenuItem.Checked)
            {
                اليوميةالرسميةالعامةToolStripMenuItem.Checked = true;
            }
            else
            {
                اليوميةالرسميةالعامةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips أعمارالأرصدةToolStripMenuItem alone.
        /// </summary>
        private void أعمارالأرصدةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أعمارالأرصدةToolStripMenuItem.Checked)
            {
                أعمارالأرصدةToolStripMenuItem.Checked = true;
            }
            else
            {
                أعمارالأرصدةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips الميزانياتالمحفوظةToolStripMenuItem alone.
        /// </summary>
        private void الميزانياتالمحفوظةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الميزانياتالمحفوظةToolStripMenuItem.Checked)
            {
                الميزانياتالمحفوظةToolStripMenuItem.Checked = true;
            }
            else
            {
                الميزانياتالمحفوظةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips بطاقاتالأطقمالتجميعيةToolStripMenuItem alone.
        /// </summary>
        private void بطاقاتالأطقمالتجميعيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!بطاقاتالأطقمالتجميعيةToolStripMenuItem.Checked)
            {
                بطاقاتالأطقمالتجميعيةToolStripMenuItem.Checked = true;
            }
            else
            {
                بطاقاتالأطقمالتجميعيةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips عرضسعرToolStripMenuItem alone. A double-click on its group item, if it has one,
        /// sets this mark along with its siblings.
        /// </summary>
        private void عرضسعرToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!عرضسعرToolStripMenuItem.Checked)
            {
                عرضسعرToolStripMenuItem.Checked = true;
            }
            else
            {
                عرضسعرToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips طلبيةمبيعToolStripMenuItem alone.
        /// </summary>
        private void طلبيةمبيعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!طلبيةمبيعToolStripMenuItem.Checked)
            {
                طلبيةمبيعToolStripMenuItem.Checked = true;
            }
            else
            {
                طلبيةمبيعToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem104 alone.
        /// </summary>
        private void toolStripMenuItem104_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem104.Checked)
            {
                toolStripMenuItem104.Checked = true;
            }
            else
            {
                toolStripMenuItem104.Checked = false;
            }
        }
        /// <summary>
        /// Flips بطاقاتالانتاجالمعياريةToolStripMenuItem alone.
        /// </summary>
        private void بطاقاتالانتاجالمعياريةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!بطاقاتالانتاجالمعياريةToolStripMenuItem.Checked)
            {
                بطاقاتالانتاجالمعياريةToolStripMenuItem.Checked = true;
            }
            else
            {
                بطاقاتالانتاجالمعياريةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips تحليلالانتاجالصناعيToolStripMenuItem alone.
        /// </summary>
        private void تحليلالانتاجالصناعيToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!تحليلالانتاجالصناعيToolStripMenuItem.Checked)
            {
                تحليلالانتاجالصناعيToolStripMenuItem.Checked = true;
            }
            else
            {
                تحليلالانتاجالصناعيToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips مبيعاتعملامحددينToolStripMenuItem alone.
        /// </summary>
        private void مبيعاتعملامحددينToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!مبيعاتعملامحددينToolStripMenuItem.Checked)
            {
                مبيعاتعملامحددينToolStripMenuItem.Checked = true;
            }
            else
            {
                مبيعاتعملامحددينToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem95 alone.
        /// </summary>
        private void toolStripMenuItem95_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem95.Checked)
            {
                toolStripMenuItem95.Checked = true;
            }
            else
            {
                toolStripMenuItem95.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem96 alone.
        /// </summary>
        private void toolStripMenuItem96_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem96.Checked)
            {
                toolStripMenuItem96.Checked = true;
            }
            else
            {
                toolStripMenuItem96.Checked = false;
            }
        }
        /// <summary>
        /// Flips جدولالموادوالصلاحياتToolStripMenuItem alone.
        /// </summary>
        private void جدولالموادوالصلاحياتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولالموادوالصلاحياتToolStripMenuItem.Checked)
            {
                جدولالموادوالصلاحياتToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولالموادوالصلاحياتToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips أرباحالموادToolStripMenuItem alone.
        /// </summary>
        private void أرباحالموادToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أرباحالموادToolStripMenuItem.Checked)
            {
                أرباحالموادToolStripMenuItem.Checked = true;
            }
            else
            {
                أرباحالموادToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips أرباحالفواتيرToolStripMenuItem alone, with no link to the item above.
        /// </summary>
        private void أرباحالفواتيرToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!أرباحالفواتيرToolStripMenuItem.Checked)
            {
                أرباحالفواتيرToolStripMenuItem.Checked = true;
            }
            else
            {
                أرباحالفواتيرToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips بطاقاتالاستعارةToolStripMenuItem alone.
        /// </summary>
        private void بطاقاتالاستعارةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!بطاقاتالاستعارةToolStripMenuItem.Checked)
            {
                بطاقاتالاستعارةToolStripMenuItem.Checked = true;
            }
            else
            {
                بطاقاتالاستعارةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips استعراضبطاقاتالاستعارةToolStripMenuItem alone.
        /// </summary>
        private void استعراضبطاقاتالاستعارةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضبطاقاتالاستعارةToolStripMenuItem.Checked)
            {
                استعراضبطاقاتالاستعارةToolStripMenuItem.Checked = true;
            }
            else
            {
                استعراضبطاقاتالاستعارةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips فوترةبطاقاتالاستعارةToolStripMenuItem alone.
        /// </summary>
        private void فوترةبطاقاتالاستعارةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!فوترةبطاقاتالاستعارةToolStripMenuItem.Checked)
            {
                فوترةبطاقاتالاستعارةToolStripMenuItem.Checked = true;
            }
            else
            {
                فوترةبطاقاتالاستعارةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips توزيعالمصاريفعلىالمشاريعToolStripMenuItem alone.
        /// </summary>
        private void توزيعالمصاريفعلىالمشاريعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked)
            {
                توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked = true;
            }
            else
            {
                توزيعالمصاريفعلىالمشاريعToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips نموذجاستردادالضريبةToolStripMenuItem alone. It is not among the six items that
        /// TaxList sets, so the list-wide toggle leaves it as it is.
        /// </summary>
        private void نموذجاستردادالضريبةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!نموذجاستردادالضريبةToolStripMenuItem.Checked)
            {
                نموذجاستردادالضريبةToolStripMenuItem.Checked = true;
            }
            else
            {
                نموذجاستردادالضريبةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem alone.
        /// </summary>
        private void صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Checked)
            {
                صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Checked = true;
            }
            else
            {
                صيانةترحيلاتبطاقاتالمشاريعToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips جدولالأرقامالضريبيةToolStripMenuItem alone. The TaxList toggle also writes this
        /// mark, and whichever handler runs last decides it.
        /// </summary>
        private void جدولالأرقامالضريبيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولالأرقامالضريبيةToolStripMenuItem.Checked)
            {
                جدولالأرقامالضريبيةToolStripMenuItem.Checked = true;
            }
            else
            {
                جدولالأرقامالضريبيةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips اعدادالفتراتالضريبيةToolStripMenuItem alone. This mark is also part of TaxList's
        /// block of six and is overwritten on TaxList's next double-click.
        /// </summary>
        private void اعدادالفتراتالضريبيةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!اعدادالفتراتالضريبيةToolStripMenuItem.Checked)
            {
                اعدادالفتراتالضريبيةToolStripMenuItem.Checked = true;
            }
            else
            {
                اعدادالفتراتالضريبيةToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Flips toolStripMenuItem3 alone, using the handler name as it is wired to the event.
        /// </summary>
        private void toolStripMenuItem3_DoubleClick_2(object sender, EventArgs e)
        {
            if (!toolStripMenuItem3.Checked)
            {
                toolStripMenuItem3.Checked = true;
            }
            else
            {
                toolStripMenuItem3.Checked = false;
            }
        }
        /// <summary>
        /// A right press closes the drop-down of toolStripMenuItem97; other buttons are ignored.
        /// </summary>
        private void toolStripMenuItem97_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                toolStripMenuItem97.DropDown.Close();
        }

        /// <summary>
        /// Group toggle for toolStripMenuItem97. The parent's mark picks the branch, and each
        /// direct drop-down item receives the parent's new value.
        /// </summary>
        private void toolStripMenuItem97_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            // Example: parent unchecked and one of two children checked. Both children and the
            // parent end up checked, and the next double-click clears all three.
            if (!toolStripMenuItem97.Checked)
            {
                toolStripMenuItem97.Checked = true;
                foreach (ToolStripMenuItem X in toolStripMenuItem97.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                toolStripMenuItem97.Checked = false;
                foreach (ToolStripMenuItem X in toolStripMenuItem97.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// Group toggle for عروضالأسعارToolStripMenuItem, with the same rule that every drop-down
        /// entry must be a ToolStripMenuItem for the cast in the loop.
        /// </summary>
        private void عروضالأسعارToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TS;
            if (!عروضالأسعارToolStripMenuItem.Checked)
            {
                عروضالأسعارToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem X in عروضالأسعارToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = true;
                }
            }
            else
            {
                عروضالأسعارToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem X in عروضالأسعارToolStripMenuItem.DropDownItems)
                {
                    TS = X;
                    TS.Checked = false;
                }
            }
        }
        /// <summary>
        /// A right press closes the drop-down of عروضالأسعارToolStripMenuItem and leaves every mark
        /// unchanged.
        /// </summary>
        private void عروضالأسعارToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                عروضالأسعارToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// A right press closes the drop-down of طلبياتالمبيعToolStripMenuItem; this handler
        /// changes no check marks.
        /// </summary>
        private void طلبياتالمبيعToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                طلبياتالمبيعToolStripMenuItem.DropDown.Close();
        }
    }
}
