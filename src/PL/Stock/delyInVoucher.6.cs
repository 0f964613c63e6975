using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Data;
using System.Linq;

namespace ALTENIX.PL.Stock
{
    public partial class delyInVoucher : Form
    {
        public delyInVoucher()
        {
            this.ft = "VoucherID";
            this.ftS = "VoucherSerial";
            this.dbtab = "_Stock.InVoucher";
            this.dbtabM = "_Stock.InVoucher";
            this.dbtabD = "_Stock.InVoucherDetails";
            this.colTotalD = "Total";
            // Rows with VoucherSerial -1 and a null or empty LastEditDate are never found.
            this.ord = " where not( VoucherSerial = -1 and COALESCE(LastEditDate,'') = '') and VoucherID=@0";
            this.ord1 = " Where (VoucherID=0 OR VoucherStatus in (0,99))";
            this.ord2 = " Where VoucherStatus not in (6,9,5,-4,-3) ";
            this.isTrg = true;
        }
        /// <summary>
        /// Walks the whole control tree below ctrl and matches the exact runtime type only, so
        /// subclasses are skipped. Nested matches come before ctrl's direct children, and
        /// evaluation is lazy.
        /// </summary>
        private IEnumerable<Control> GetAll(Control ctrl, Type type)
        {
            IEnumerable<Control> controls = ctrl.Controls.Cast<Control>();
            var rest = controls.SelectMany(c => GetAll(c, type));
            var subs = controls.Where(c => c.GetType() == type);
            return rest.Concat(subs);
        }
    }
}
