namespace ALTENIX.PL.Voucher
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The chash.
    /// </summary>
    public partial class chash : Form
    {
        /// <summary>
        /// Collects all nested controls of the given type.
        /// </summary>
        /// <param name="ctrl">
        /// The ctrl.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable{T}"/>.
        /// </returns>
        private IEnumerable<Control> GetAll(Control ctrl, System.Type type)
        {
            var controls = ctrl.Controls.Cast<Control>();

            return controls.SelectMany(c => this.GetAll(c, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }
    }
}
