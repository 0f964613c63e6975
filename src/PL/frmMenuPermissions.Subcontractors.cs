/*
 * Toggles the Checked state of many menu items when they are double-clicked, and also opens a
 * column search form from the grid's header. A double-click flips one item, except on the two
 * parent items at 68 and 230, which push their own new state down to every direct child in their
 * dropdown. A right mouse press on either of those parents closes its dropdown. A double-click on
 * a column header of dataGridView1 opens a fresh frmColumnsSearch owned by this form, after
 * closing any instance already open.
 */
using System;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Has the same effect as Checked = !Checked: unchecked becomes checked and checked becomes
        /// unchecked. WinForms raises DoubleClick on a ToolStripMenuItem only when its
        /// DoubleClickEnabled is true, so these handlers depend on that setting. Most handlers
        /// below repeat this pattern for their own item, and each changes only that item.
        /// </summary>
        private void صافيالأرباحالشهريةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {

            if (!صافيالأرباحالشهريةToolStripMenuItem.Checked)
            { صافيالأرباحالشهريةToolStripMenuItem.Checked = true; }
            else { صافيالأرباحالشهريةToolStripMenuItem.Checked = false; }
        }

        private void صرفالكوبوناتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {

            if (!صرفالكوبوناتToolStripMenuItem.Checked)
            { صرفالكوبوناتToolStripMenuItem.Checked = true; }
            else { صرفالكوبوناتToolStripMenuItem.Checked = false; }
        }

        private void تقريرحركةالكوبوناتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!تقريرحركةالكوبوناتToolStripMenuItem.Checked)
            { تقريرحركةالكوبوناتToolStripMenuItem.Checked = true; }
            else { تقريرحركةالكوبوناتToolStripMenuItem.Checked = false; }
        }

        private void ميزانمراجعةالكوبوناتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!ميزانمراجعةالكوبوناتToolStripMenuItem.Checked)
            { ميزانمراجعةالكوبوناتToolStripMenuItem.Checked = true; }
            else { ميزانمراجعةالكوبوناتToolStripMenuItem.Checked = false; }
        }

         /// <summary>
         /// Has no access modifier, so it is private by the C# default, the same as the other
         /// handlers.
         /// </summary>
         void موادالكوبوناتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!موادالكوبوناتToolStripMenuItem.Checked)
            { موادالكوبوناتToolStripMenuItem.Checked = true; }
            else { موادالكوبوناتToolStripMenuItem.Checked = false; }
        }

        private void الغاءToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الغاءToolStripMenuItem.Checked)
            { الغاءToolStripMenuItem.Checked = true; }
            else { الغاءToolStripMenuItem.Checked = false; }
        }

        private void اعداداتنظامالكوبوناتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!اعداداتنظامالكوبوناتToolStripMenuItem.Checked)
            { اعداداتنظامالكوبوناتToolStripMenuItem.Checked = true; }
            else { اعداداتنظامالكوبوناتToolStripMenuItem.Checked = false; }
        }

        private void نتيجةبعضالمشاريعToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!نتيجةبعضالمشاريعToolStripMenuItem.Checked)
            { نتيجةبعضالمشاريعToolStripMenuItem.Checked = true; }
            else { نتيجةبعضالمشاريعToolStripMenuItem.Checked = false; }

        }

        /// <summary>
        /// Double-click on this parent flips its own state and then copies that new state to each
        /// direct child in DropDownItems. The children's earlier states are ignored. For example,
        /// with the parent unchecked and children A checked and B unchecked, one double-click
        /// leaves the parent, A and B all checked. Only the first level of children is changed, so
        /// any deeper items keep their state.
        /// </summary>
        private void صرفالرواتبToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsm;
            if (!صرفالرواتبToolStripMenuItem.Checked)
            {
                صرفالرواتبToolStripMenuItem.Checked = true;
                // The foreach casts every entry of DropDownItems to ToolStripMenuItem, so every
                // entry must be one. Any other kind of ToolStripItem in this dropdown would throw
                // an InvalidCastException here.
                foreach (ToolStripMenuItem tsm_loopVariable in صرفالرواتبToolStripMenuItem.DropDownItems)
                {
                    tsm = tsm_loopVariable;
                    tsm.Checked = true;
                }
            }
            else
            {
                صرفالرواتبToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem tsm_loopVariable in صرفالرواتبToolStripMenuItem.DropDownItems)
                {
                    tsm = tsm_loopVariable;
                    tsm.Checked = false;
                }
            }

        }

        /// <summary>
        /// A right press on this parent closes its dropdown if it is open. A left press is not
        /// handled here.
        /// </summary>
        private void صرفالرواتبToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                صرفالرواتبToolStripMenuItem.DropDown.Close();
        }

        private void الضريبةالمدفوعةToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!الضريبةالمدفوعةToolStripMenuItem.Checked)
            { الضريبةالمدفوعةToolStripMenuItem.Checked = true; }
            else { الضريبةالمدفوعةToolStripMenuItem.Checked = false; }

        }

        private void جدولصرفالرواتبToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!جدولصرفالرواتبToolStripMenuItem.Checked)
            { جدولصرفالرواتبToolStripMenuItem.Checked = true; }
            else { جدولصرفالرواتبToolStripMenuItem.Checked = false; }
        }

        private void توليدسنداتالصرفToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!توليدسنداتالصرفToolStripMenuItem.Checked)
            { توليدسنداتالصرفToolStripMenuItem.Checked = true; }
            else { توليدسنداتالصرفToolStripMenuItem.Checked = false; }
        }

        /// <summary>
        /// Is wired to Click, not DoubleClick, so a single click flips this item.
        /// </summary>
        private void شجرةالموادToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!شجرةالموادToolStripMenuItem.Checked)
            { شجرةالموادToolStripMenuItem.Checked = true; }
            else { شجرةالموادToolStripMenuItem.Checked = false; }

        }

        /// <summary>
        /// Opens the search form for the double-clicked column header and passes it the grid, the
        /// column name and index, and the current row.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is the header row, so nothing happens unless the header was hit.
            if (e.RowIndex == -1)
            {
                // A column's Index equals its position in Columns, so col holds the same number as
                // e.ColumnIndex.
                int col = dataGridView1.Columns[e.ColumnIndex].Index;

                frmColumnsSearch FCS = new frmColumnsSearch();
                // enable_replace is set to 1 only for read-only columns. For other columns it
                // keeps whatever value frmColumnsSearch starts with.
                if (dataGridView1.Columns[col].ReadOnly)
                    FCS.enable_replace = 1;
                FCS.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                FCS.dgv = dataGridView1;
                // selectedRow is assigned only when the grid has a current cell. With no current
                // cell it keeps its initial value on the new form.
                if (dataGridView1.CurrentCell != null)
                    if (dataGridView1.CurrentCell != null) FCS.selectedRow = dataGridView1.CurrentCell.RowIndex;
                FCS.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Application.OpenForms is searched by form Name. FCS is not shown yet, so any
                // match is an instance opened earlier, and closing it keeps that one from staying
                // open beside the new one.
                Form frm2 = Application.OpenForms["frmColumnsSearch"];
                if (frm2 != null)
                    frm2.Close();
                // Show(this) makes this form the owner, so the search window stays above it and
                // closes along with it, and it does not block input to it.
                FCS.Show(this);


            }
        }

        private void طلبتوريدداخليToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!طلبتوريدداخليToolStripMenuItem.Checked)
            { طلبتوريدداخليToolStripMenuItem.Checked = true; }
            else { طلبتوريدداخليToolStripMenuItem.Checked = false; }
        }

        private void استعراضطلبياتالتوريدToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضطلبياتالتوريدToolStripMenuItem.Checked)
            { استعراضطلبياتالتوريدToolStripMenuItem.Checked = true; }
            else { استعراضطلبياتالتوريدToolStripMenuItem.Checked = false; }
        }

        private void تسديداتالفواتيرToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!تسديداتالفواتيرToolStripMenuItem.Checked)
            { تسديداتالفواتيرToolStripMenuItem.Checked = true; }
            else { تسديداتالفواتيرToolStripMenuItem.Checked = false; }
        }

        /// <summary>
        /// Toggles toolStripMenuItem130 in the same way as the other single items. The handlers for
        /// 131, 132 and 133 follow the same pattern.
        /// </summary>
        private void toolStripMenuItem130_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem130.Checked)
            { toolStripMenuItem130.Checked = true; }
            else { toolStripMenuItem130.Checked = false; }
        }

        private void toolStripMenuItem131_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem131.Checked)
            { toolStripMenuItem131.Checked = true; }
            else { toolStripMenuItem131.Checked = false; }
        }

        private void toolStripMenuItem132_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem132.Checked)
            { toolStripMenuItem132.Checked = true; }
            else { toolStripMenuItem132.Checked = false; }
        }

        private void toolStripMenuItem133_DoubleClick(object sender, EventArgs e)
        {
            if (!toolStripMenuItem133.Checked)
            { toolStripMenuItem133.Checked = true; }
            else { toolStripMenuItem133.Checked = false; }
        }

        private void عقودمقاوليالباطنToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!عقودمقاوليالباطنToolStripMenuItem.Checked)
            { عقودمقاوليالباطنToolStripMenuItem.Checked = true; }
            else { عقودمقاوليالباطنToolStripMenuItem.Checked = false; }
        }

        private void استعراضالعقودToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضالعقودToolStripMenuItem.Checked)
            { استعراضالعقودToolStripMenuItem.Checked = true; }
            else { استعراضالعقودToolStripMenuItem.Checked = false; }
        }

        private void المستخلصاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!المستخلصاتToolStripMenuItem.Checked)
            { المستخلصاتToolStripMenuItem.Checked = true; }
            else { المستخلصاتToolStripMenuItem.Checked = false; }
        }

        private void استعراضالمستخلصاتToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            if (!استعراضالمستخلصاتToolStripMenuItem.Checked)
            { استعراضالمستخلصاتToolStripMenuItem.Checked = true; }
            else { استعراضالمستخلصاتToolStripMenuItem.Checked = false; }
        }

        /// <summary>
        /// Follows the same cascade as the handler at 68, applied to this parent and its direct
        /// children.
        /// </summary>
        private void مقاوليالباطنToolStripMenuItem_DoubleClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsm;
            if (!مقاوليالباطنToolStripMenuItem.Checked)
            {
                مقاوليالباطنToolStripMenuItem.Checked = true;
                foreach (ToolStripMenuItem tsm_loopVariable in مقاوليالباطنToolStripMenuItem.DropDownItems)
                {
                    tsm = tsm_loopVariable;
                    tsm.Checked = true;
                }
            }
            else
            {
                مقاوليالباطنToolStripMenuItem.Checked = false;
                foreach (ToolStripMenuItem tsm_loopVariable in مقاوليالباطنToolStripMenuItem.DropDownItems)
                {
                    tsm = tsm_loopVariable;
                    tsm.Checked = false;
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the handler at 92, so only a right press closes this parent's
        /// dropdown.
        /// </summary>
        private void مقاوليالباطنToolStripMenuItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                مقاوليالباطنToolStripMenuItem.DropDown.Close();
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true and the container
        /// exists. base.Dispose always runs afterward with the same flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
