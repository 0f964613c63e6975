/*
 * Handles the form's checked toggle by showing a label and green highlight only while it is
 * checked, then passes the new state and the form's text fields to gen.UpdateVocherChecked.
 */
#region using

using System;
using FastReport;
using Microsoft.Win32;
using PopupControl;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;
using System.Drawing;
using System.Data.SqlClient;
using System.IO.Ports;

using BarcodeLib;
using ZedGraph;

#endregion

namespace ALTENIX.PL.Stock
{
    public partial class frmServiceVocher : Form
    {
        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked == true)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }

            // This runs after both checking and unchecking, so the clearing is passed on as well,
            // with whatever the text boxes hold at that moment.
            gen.UpdateVocherChecked(txtLastIntID.Text, Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
