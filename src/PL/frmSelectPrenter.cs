/*
 * Shown before printing to pick a printer and a copy count. Every time it becomes visible, it
 * reloads the installed printers and marks the current default. OK checks the copy count, makes
 * the chosen printer the Windows default through WMI when it differs, and sets select to 1.
 * txtCopies keeps its last text, because get_SelectPrenter reuses a single instance.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Printer and number of copies before printing. The documents print to the default printer,
    /// so a printer chosen here other than the default becomes the default. OK needs a whole
    /// number of copies of at least 1; then select is 1 and the caller prints txtCopies copies.
    /// One shared instance, through get_SelectPrenter.
    /// </summary>
    public class frmSelectPrenter : Form
    {
        public static frmSelectPrenter frm;
        public static frmSelectPrenter get_SelectPrenter
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmSelectPrenter();
                return frm;
            }
        }

        public int select = 0;
        public TextBox txtCopies;
        ComboBox cboPrinters;
        Button btnOK;

        public frmSelectPrenter()
        {
            // The first instance built becomes the shared one.
            if (frm == null) frm = this;
            Label lblPrinter = new Label();
            lblPrinter.Text = "الطابعة";
            lblPrinter.Location = new Point(250, 16);
            lblPrinter.Width = 80;
            cboPrinters = new ComboBox();
            cboPrinters.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPrinters.Location = new Point(12, 12);
            cboPrinters.Width = 230;
            Label lblCopies = new Label();
            lblCopies.Text = "عدد النسخ";
            lblCopies.Location = new Point(250, 48);
            lblCopies.Width = 80;
            txtCopies = new TextBox();
            txtCopies.Text = "1";
            txtCopies.Location = new Point(172, 44);
            txtCopies.Width = 70;
            btnOK = new Button();
            btnOK.Text = "طباعة";
            btnOK.Location = new Point(126, 80);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(340, 120);
            Controls.AddRange(new Control[] { lblPrinter, cboPrinters, lblCopies, txtCopies, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            VisibleChanged += new EventHandler(frmSelectPrenter_VisibleChanged);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectPrenter";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "الطباعة";
        }

        private void frmSelectPrenter_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            select = 0;
            cboPrinters.Items.Clear();
            foreach (string p in PrinterSettings.InstalledPrinters) cboPrinters.Items.Add(p);
            // A new PrinterSettings names the current default printer. If that name is not in the
            // list, nothing is selected, and OK then leaves the default as it is.
            cboPrinters.SelectedItem = new PrinterSettings().PrinterName;
            // Focus and selection land on the copy count, so typing replaces it straight away.
            ActiveControl = txtCopies;
            txtCopies.SelectAll();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int copies;
            // Text such as "0", "-2", "1.5" or an empty box fails here: the box gets focus again
            // and the dialog stays open with select at 0.
            if (!int.TryParse(txtCopies.Text, out copies) || copies < 1)
            {
                txtCopies.Focus();
                return;
            }
            string printer = cboPrinters.SelectedItem as string;
            if (printer != null && printer != new PrinterSettings().PrinterName)
            {
                // SetDefaultPrinter changes the Windows default printer for the user, and the
                // change remains after the program ends. Only a printer whose name matches exactly
                // is touched.
                using (ManagementObjectSearcher printers = new ManagementObjectSearcher("SELECT * FROM Win32_Printer"))
                    foreach (ManagementObject p in printers.Get())
                        if ((string)p["Name"] == printer) p.InvokeMethod("SetDefaultPrinter", null);
            }
            select = 1;
            Close();
        }
    }
}
