/*
 * Collects, depth-first, every control in a control tree whose exact runtime type equals the given
 * type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmPrushReturn : VoucherGridForm
    {
        IEnumerable<Control> GetAll(Control parent, Type type)
        {
            // Includes the parent only when its type matches exactly, so subclasses are skipped,
            // then recurses into each child.
            IEnumerable<Control> col = (parent.GetType() == type ?
                Enumerable.Repeat(parent, 1) : Enumerable.Empty<Control>())
                .Concat(parent.Controls.Cast<Control>().SelectMany(ctrl => GetAll(ctrl, type)));
            // ToArray walks the tree once, giving callers a fixed snapshot.
            return col.Where(c => c.GetType() == type).ToArray();
        }
    }
}
