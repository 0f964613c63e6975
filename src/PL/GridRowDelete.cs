using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// A line removed from a grid bound to a DataTable (dataGridView.Rows.Remove / RemoveAt, as the
    /// forms' F4 "delete line" handlers do) deletes its DataRow, as it does under .NET. Mono only
    /// takes the row out of the grid and leaves the DataRow in the table, so the saved document kept
    /// the line. Each open window's grids are hooked the first time a message passes; installed for
    /// the whole program (Program.Main).
    /// </summary>
    public class GridRowDelete : IMessageFilter
    {
        static readonly ConditionalWeakTable<Form, object> hooked = new ConditionalWeakTable<Form, object>();

        public bool PreFilterMessage(ref Message m)
        {
            foreach (Form f in Application.OpenForms)
            {
                object done;
                if (hooked.TryGetValue(f, out done)) continue;
                hooked.Add(f, null);
                Hook(f);
            }
            return false;
        }

        static void Hook(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DataGridView g = c as DataGridView;
                if (g != null) g.Rows.CollectionChanged += (s, e) => Removed(g, e);
                else Hook(c);
            }
        }

        // Mono raises the same Remove when a deleted DataRow takes its grid row away; the grid then
        // holds as many rows as the list. Only a row the grid alone dropped leaves the list one longer.
        static void Removed(DataGridView g, CollectionChangeEventArgs e)
        {
            DataGridViewRow row = e.Element as DataGridViewRow;
            CurrencyManager cm = g.DataSource == null ? null : g.BindingContext[g.DataSource, g.DataMember] as CurrencyManager;
            if (e.Action != CollectionChangeAction.Remove || row == null || cm == null) return;
            int rows = g.Rows.Count - (g.NewRowIndex >= 0 ? 1 : 0);
            DataRowView v = cm.Count == rows + 1 && row.Index >= 0 && row.Index < cm.Count ? cm.List[row.Index] as DataRowView : null;
            if (v == null || v.Row.RowState == DataRowState.Deleted || v.Row.RowState == DataRowState.Detached) return;
            // The row goes back in its place first: the delete's ListChanged takes the grid row at
            // that index away again. The current cell leaves it before, so that no cell event of the
            // form runs while the grid holds one row more than the table.
            DataGridViewCell cur = g.CurrentCell;
            g.Rows.Insert(row.Index, row);
            cm.Position = row.Index;
            g.CurrentCell = null;
            v.Delete();
            if (cur != null && cur.RowIndex >= 0) g.CurrentCell = cur;
        }
    }
}
