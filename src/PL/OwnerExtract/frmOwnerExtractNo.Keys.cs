/*
 * Keyboard and first-show handling for the owner extract number form. Ctrl+O runs the click
 * handler of toolStripButton10, but only while that button is enabled. Escape closes the form.
 * Enter moves focus to the next control. Ctrl+Shift+E opens a shared serialize lookup dialog and
 * copies the chosen value into txtSubExtractNo. When the form is first shown, txtSubExtractNo gets
 * focus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using CompleteDateTimePicker;
using System.Net.NetworkInformation;
using System.Management;
using ALTENIX.Properties;
using System.IO.Compression;
using ALTENIX.BL;

namespace ALTENIX.PL.OwnerExtract
{
    public partial class frmOwnerExtractNo : Form
    {

        private void frmConExtract_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.O))
            {
                if (toolStripButton10.Enabled)
                {
                    // Calling the handler directly means the shortcut follows the button's Enabled
                    // state, so it cannot do anything the button itself would refuse.
                    toolStripButton10_Click(toolStripButton10, new EventArgs());
                }
            }
            if (e.KeyCode == Keys.Escape) Close();
            // Press enter go next test box
            if (e.KeyData == Keys.Return)
            {
                Control next = this.GetNextControl(this.ActiveControl, true);
                if (next != null) next.Focus();

                //-- Suppress the "Enter" key so it doesn't add a carriage return to the text box
                e.SuppressKeyPress = true;
            }
            if (e.Shift && e.Control && e.KeyCode == Keys.E)
            {
                // select is reset to 0 before the dialog opens. Without this, a 1 left over from
                // an earlier pick would be read as a new choice after a cancel.
                frmConsultingExtractSerialize.get_ConsultExtractSerialize.select = 0;
                frmConsultingExtractSerialize.get_ConsultExtractSerialize.ShowDialog();

                if (frmConsultingExtractSerialize.get_ConsultExtractSerialize.select == 1)
                {
                    // Takes cell 0 of the grid's current row, then moves focus on to
                    // txtExtractOnAcc.
                    txtSubExtractNo.Text = frmConsultingExtractSerialize.get_ConsultExtractSerialize.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtExtractOnAcc.Focus();
                }
            }
        }
        private void frmConExtract_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = (Control)txtSubExtractNo;
        }
    }
}
