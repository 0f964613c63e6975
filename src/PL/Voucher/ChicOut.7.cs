using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PopupControl;
namespace ALTENIX.PL.Voucher
{
public partial class ChicOut : Form
{
public IEnumerable<Control> GetAll(Control ctrl, Type type)
        {
            var ctrls = ctrl.Controls.Cast<Control>();
            // Matches the exact runtime type only, so subclasses are skipped; nested controls come
            // before direct children.
            return ctrls.SelectMany(c => GetAll(c, type)).Concat(ctrls).Where(c => c.GetType() == type);
        }
}
}
