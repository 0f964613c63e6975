using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Asks for how many days a quotation's goods stay reserved: the caller captions lblText and,
    /// after OK (select 1), reads the number of days in txt.
    /// </summary>
    public class frmSelectDayGoodRev : Form
    {
        public int select = 0;
        public Label lblText;
        public TextBox txt;

        public frmSelectDayGoodRev()
        {
            lblText = new Label { Location = new Point(12, 12), Size = new Size(316, 22) };
            txt = new TextBox { Location = new Point(12, 40), Width = 120, Text = "1" };
            Button btnOK = new Button { Text = "موافق", Location = new Point(240, 40), Size = new Size(88, 26) };
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            ClientSize = new Size(340, 78);
            Controls.AddRange(new Control[] { lblText, txt, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "حجز البضاعة";
        }

        /// <summary>
        /// Only a whole number of days is taken.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int days;
            if (!int.TryParse(txt.Text, out days)) return;
            select = 1;
            Close();
        }
    }
}
