/*
 * Turns a text box yellow while it has focus and white again when focus leaves; both handlers act
 * on whichever TextBox raised the event.
 */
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
