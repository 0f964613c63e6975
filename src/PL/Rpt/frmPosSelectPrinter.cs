/*
 * Fills a drop-down list with the names of the installed printers and preselects the system
 * default printer. The dialog closes with select set to 1 only when OK is pressed, or Enter
 * through AcceptButton. Closing it any other way leaves select at 0.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ALTENIX.PL.Rpt
{
    /// <summary>
    /// Picks one of the printers installed on this machine: after select is 1 the caller reads
    /// cboLocalPrinters.Text.
    /// </summary>
    public class frmPosSelectPrinter : Form
    {
        public int select = 0;
        public ComboBox cboLocalPrinters;
        Button btnOK;

        public frmPosSelectPrinter()
        {
            cboLocalPrinters = new ComboBox();
            cboLocalPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLocalPrinters.Location = new Point(12, 15);
            cboLocalPrinters.Width = 300;
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cboLocalPrinters.Items.Add(printer);
            if (cboLocalPrinters.Items.Count > 0)
                cboLocalPrinters.SelectedItem = new PrinterSettings().PrinterName;
            btnOK = new Button();
            btnOK.Text = "موافق";
            btnOK.Location = new Point(112, 50);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(324, 92);
            Controls.AddRange(new Control[] { cboLocalPrinters, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اختيار الطابعة";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            select = 1;
            Close();
        }
    }
}

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// The same printer picker under the name the point-of-sale card uses.
    /// </summary>
    public class frmPosSelectPrinter : Rpt.frmPosSelectPrinter
    {
    }
}
