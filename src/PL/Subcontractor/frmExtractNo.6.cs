using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL.Subcontractor
{
    public partial class frmExtractNo : Form
    {
        public frmExtractNo()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the designer-created text boxes exist when their
            // handlers are attached.
            IEnumerable<Control> controls = GetAll(this, typeof(TextBox));
            foreach (Control ctrl in controls)
            {
                if (ctrl is TextBox)
                {
                   ((TextBox)ctrl).Enter+=new EventHandler(this.txtID_Enter);
                   ((TextBox)ctrl).Leave+=new EventHandler(this.txtID_Leave);
                }
            }
            this.GET_CON_EXTRACTNO();
            this.ControlBox = false;
        }
        /// <summary>
        /// Walks the whole control tree, including nested containers, and keeps only exact type
        /// matches, so classes derived from TextBox are left out.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }
        private void txtID_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void txtID_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = System.Drawing.Color.White;
        }
        
    }
}
