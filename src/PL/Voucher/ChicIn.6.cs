using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicIn : Form
    {
        private IEnumerable<System.Windows.Forms.Control> GetAll(System.Windows.Forms.Control ctrl, System.Type type)
        {
            // Exact type match skips subclasses; deeper descendants come before this control's
            // direct children.
            return ctrl.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => GetAll(c, type)).Concat(ctrl.Controls.Cast<System.Windows.Forms.Control>().Where(c => c.GetType() == type));
        }
    }
}
