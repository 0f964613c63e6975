/*
 * Shows a startup dialog with licence details. The constructor and the Load handler move labels
 * onto pictureBox1 so that their transparent backgrounds show the picture. Load also turns on
 * KeyPreview so Enter and Escape reach the form, and sets select to 0. get_Active is public and
 * must be called by the owner to fill the labels. It uses a DonglePermmision instance, gen.Version
 * and the first three lines of log.txt, then sets Finish_call. OK sets select to 1 before closing,
 * while Cancel or Escape leaves it at 0, so the caller reads select after the dialog closes to
 * learn the choice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmStratUp : Form
    {
        /// <summary>
        /// Used only by get_Active, which reads Version from it.
        /// </summary>
        private ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// Stays false until get_Active reaches its last statement. An exception partway through,
        /// such as a missing log.txt, leaves it false.
        /// </summary>
        public bool Finish_call = false;
        /// <summary>
        /// Starts at 1, but frmStratUp_Load sets it back to 0. Once the form has loaded, only
        /// btnOk_Click, whether from a mouse click or the Enter key, can make it 1 again.
        /// </summary>
        public int select = 1;

        public frmStratUp()
        {
            InitializeComponent();
            // Giving these labels pictureBox1 as their parent makes a Transparent BackColor show
            // the picture instead of the form. Their Location is then measured from the picture
            // box's corner.
            this.lblActive.Parent = pictureBox1;
            this.lblAciveEn.Parent = pictureBox1;
        }

        private void frmStratUp_Load(object sender, EventArgs e)
        {
            // Does the same reparenting as the constructor for two more labels. Both run before
            // the form first paints.
            lblALTENIXSoft.Parent = pictureBox1;
            lblUrl.Parent = pictureBox1;
            this.BringToFront();
            this.Focus();
            // With KeyPreview on, frmStratUp_KeyDown gets Enter and Escape before the focused
            // control does. Both buttons have TabStop off, so the keys are the keyboard route to
            // them.
            this.KeyPreview = true;
            // Clears the constructor's default of 1, so a close without OK reports 0.
            this.select = 0;
            // Removes the title-bar buttons, leaving OK, Cancel, Enter and Escape as the ways to
            // close the dialog.
            this.ControlBox = false;
        }

        private void btnOk_MouseEnter(object sender, EventArgs e)
        {
            // Hovering shows yes4 and leaving shows yes3. btnCancel uses the same pair of images.
            btnOk.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btnOk_MouseLeave(object sender, EventArgs e)
        {
            btnOk.BackgroundImage = ALTENIX.Properties.Resources.yes3;
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes4;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackgroundImage = ALTENIX.Properties.Resources.yes3;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching select, so it keeps the 0 that Load set.
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before Close so the caller can read it as soon as the dialog closes.
            this.select = 1;
            this.Close();
        }

        private void frmStratUp_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick runs the buttons' Click handlers, so the keyboard and the mouse share
            // one path for setting select and closing.
            if (e.KeyCode == Keys.Return)
                btnOk.PerformClick();
            if (e.KeyCode == Keys.Escape)
                btnCancel.PerformClick();
        }

        /// <summary>
        /// Fills every label from the dongle state. The if-blocks run in order, and later blocks
        /// append to or overwrite text and visibility set by earlier ones, so reordering them
        /// changes the display. Each DonP query is called again wherever it is needed, not stored
        /// once.
        /// </summary>
        public void get_Active()
        {
            lblProramName.Text = "نظام محاسب النخبة   NUKHBA Acounting System";
            // Appends to the label's resource text, so each extra call to get_Active adds the
            // version again.
            lblVersion.Text += gen.Version;
            lblProramName.Parent = pictureBox1;
            lblVersion.Parent = pictureBox1;
            lblLicence.Parent = pictureBox1;
            lblProramName.BackColor = Color.Transparent;
            lblExpiryDate.Parent = pictureBox1;

            // Fresh instances on each call. Actvi is created but no later line in this method uses
            // it.
            ALTENIX.BL.DonglePermmision DonP = new ALTENIX.BL.DonglePermmision();
            ALTENIX.BL.Activation Actvi = new ALTENIX.BL.Activation();

            // Checks whether LicenceNo() contains at least one digit. For example, "A-17" yields
            // "17", so the block runs, while a string with no digits skips it and both labels keep
            // their resource text.
            if ((System.Text.RegularExpressions.Regex.Match(DonP.LicenceNo(), @"\d+")).Value.ToString() != string.Empty)
            {
                lblLicence.Text = "";
                lblExpiryDate.Text = "";

                lblLicence.Text += "رقم الرخصة :   ";
                lblLicence.Text += "license Number: ";

                // Shows the whole LicenceNo() string, not only the digits that passed the test
                // above.
                lblLicence.Text += DonP.LicenceNo().ToString();

                lblExpiryDate.Text += "تاريخ انتهاء الترخيص :";
                lblExpiryDate.Text += ("Expiry Date: " + DonP.Date().ToString());

                // These visibility settings can be undone at once by the inactive-dongle block
                // below.
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true;
            }

            // For an inactive dongle, hides the holder and edition labels and shows the shareware
            // label, even if the licence block above ran. Every later block also needs
            // Don_active(), so nothing shows these labels again.
            if (!DonP.Don_active())
            {
                lblName.Visible = false; lblShareWareCopy.Visible = true; lblActive.Visible = false; lblAciveEn.Visible = false; lblLimtCopy.Visible = false;
            }

            // Assigns rather than appends, which resets the edition text. If both single_user()
            // and multi_user() are true, the multi-user block runs later and its text wins.
            if (DonP.single_user() && DonP.Don_active())
            {
                lblActive.Text = "نسخة فردية";
                lblAciveEn.Text = "Single User";
            }

            if (DonP.multi_user() && DonP.Don_active())
            {
                // Takes the first digit run of multiUserCount(). For example, "5 users" gives "(5
                // م)" here and "(5 u)" on the English label, and a value with no digits gives
                // empty parentheses. If neither user block runs, the lines below are appended to
                // the resource text.
                lblActive.Text = "شبكات" + "  (" + (System.Text.RegularExpressions.Regex.Match(DonP.multiUserCount(), @"\d+")).Value.ToString() + " م)";
                lblAciveEn.Text = "Multi User" + "  (" + (System.Text.RegularExpressions.Regex.Match(DonP.multiUserCount(), @"\d+")).Value.ToString() + " u)";
            }

            // The two edition blocks test opposite values of ALTENIXVer(), so an active dongle
            // gets exactly one edition line.
            if (DonP.Don_active() && DonP.ALTENIXVer())
            {
                lblActive.Text += "\n" + "الاصدار المبسط";
                lblAciveEn.Text += "\n" + "Simplified Edition";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            if (DonP.Don_active() && !DonP.ALTENIXVer())
            {
                lblActive.Text += "\n" + "الاصدار المتقدم";
                lblAciveEn.Text += "\n" + "Pro Edition";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            // Each module block appends one line to both labels, in the order Accounting, Stock,
            // Construction, Doc Management, Salary. Each also sets the same visibility, so any one
            // true flag shows the licensed layout.
            if (DonP.Acc() && DonP.Don_active())
            {
                lblActive.Text += "\n" + "المحاسبـــة الماليـــــــة";
                lblAciveEn.Text += "\n" + "Accounting";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            if (DonP.Stock() && DonP.Don_active())
            {
                lblActive.Text += "\n" + "محاسبـــــة المخــــزون";
                lblAciveEn.Text += "\n" + "Stock Control";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            if (DonP.Cont() && DonP.Don_active())
            {
                lblActive.Text += "\n" + "محاسبـــــة المقـــاولات";
                lblAciveEn.Text += "\n" + "Construction";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            if (DonP.Docs() && DonP.Don_active())
            {
                lblActive.Text += "\n" + "إدارة الوثــــــائـــــــــق";
                lblAciveEn.Text += "\n" + "Doc Management";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            if (DonP.Salary() && DonP.Don_active())
            {
                lblActive.Text += "\n" + "محاسبة الرواتب";
                lblAciveEn.Text += "\n" + "Salary Accounting";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            // Sets no visibility of its own. For an active dongle, one of the edition blocks above
            // has already made the labels visible.
            if (DonP.Don_active() && !DonP.ALTENIXMerrorALTENIX())
            {
                lblActive.Text += "\n" + "ضريبة القيمة المضافة"; lblActive.Text += "\n" + "أرشفــــــــة الكترونيـة";
                lblAciveEn.Text += "\n" + "VAT"; lblAciveEn.Text += "\n" + "Electronic Archiving";
            }

            // Runs exactly when the previous block does not, so an active dongle gets either the
            // VAT and archiving lines or the data-mirror line.
            if (DonP.Don_active() && DonP.ALTENIXMerrorALTENIX())
            {
                lblActive.Text += "\n" + "مرآة البيانات";
                lblAciveEn.Text += "\n" + "Data Mirorr";
                lblName.Visible = true; lblShareWareCopy.Visible = false; lblActive.Visible = true; lblAciveEn.Visible = true; lblLimtCopy.Visible = false;
            }

            // Reads log.txt by a relative path, so it resolves against the current working
            // directory. ElementAtOrDefault gives null when the file has fewer lines, and null
            // joins into the strings as empty text. A missing file makes File.ReadLines throw,
            // which ends get_Active before Finish_call is set.
            string PCname = System.IO.File.ReadLines("log.txt").ElementAtOrDefault(0);
            string Username = System.IO.File.ReadLines("log.txt").ElementAtOrDefault(1);
            string Companyname = System.IO.File.ReadLines("log.txt").ElementAtOrDefault(2);
            // Only "ar" and "en" replace lblName's text. Any other setting keeps the resource
            // text, and the licence lines below are still appended to it.
            if (ALTENIX.Properties.Settings.Default.language == "ar")
                lblName.Text = "نسخة مرخصة للجهاز " + PCname + " \nللمستخدم " + Username + " \nلصالح " + Companyname;

            if (ALTENIX.Properties.Settings.Default.language == "en")
                lblName.Text = "Licensed Version Of The Device " + PCname + " \nFor The User " + Username + " \nFor " + Companyname;

            // The switch runs only when GetAltenixLicNo() is empty. It keys on the first digit
            // run of LicenceNo(), so "No. 12/B" matches "12". Numbers with no case add nothing.
            if (DonP.GetAltenixLicNo() == string.Empty)
            {

                // Keys on the first digit run, as the comment above says. The values 5001 to 5007
                // form a separate range from 1 to 73 and are matched the same way.
                switch ((System.Text.RegularExpressions.Regex.Match(DonP.LicenceNo(), @"\d+")).Value)
                {
                    case "1":
                        lblName.Text += "\n( رخصة خاصة للمهندس عميل نموذجي 1 )";
                        break;
                    case "2":
                        lblName.Text += "\n( رخصة خاصة للمحاسب عميل نموذجي 2 )";
                        break;
                    case "9":
                        lblName.Text += "\n( منشأة نموذجية 9 )";
                        break;
                    case "10":
                        lblName.Text += "\n( رخصة منشأة نموذجية 10 )";
                        break;
                    case "11":
                        lblName.Text += "\n( رخصة منشأة نموذجية 11 )";
                        break;
                    case "12":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 12 )";
                        break;
                    case "13":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 13 )";
                        break;
                    case "14":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 14 )";
                        break;
                    case "15":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 15 )";
                        break;
                    case "16":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 16 )";
                        break;
                    case "17":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 17 )";
                        break;
                    case "18":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 18 )";
                        break;
                    case "19":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 19 )";
                        break;
                    case "20":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 20 )";
                        break;
                    case "21":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 21 )";
                        break;
                    case "22":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 22 )";
                        break;
                    case "23":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 23 )";
                        break;
                    case "24":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 24 )";
                        break;
                    case "25":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 25 )";
                        break;
                    case "26":
                        lblName.Text += "\n(رخصة  عميل نموذجي 26 )";
                        break;
                    case "27":
                        lblName.Text += "\n(رخصة  عميل نموذجي 27 )";
                        break;
                    case "28":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 28 )";
                        break;
                    case "29":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 29 )";
                        break;
                    case "30":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 30 )";
                        break;
                    case "31":
                        lblName.Text += "\n( رخصة منشأة نموذجية 31 )";
                        break;
                    case "32":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 32 )";
                        break;
                    case "33":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 33 )";
                        break;
                    case "34":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 34 )";
                        break;
                    case "35":
                        lblName.Text += "\n(رخصة  عميل نموذجي 35 )";
                        break;
                    case "36":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 36 )";
                        break;
                    case "37":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 37 )";
                        break;
                    case "38":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 37 )";
                        break;
                    case "39":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 37 )";
                        break;
                    case "40":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 40 )";
                        break;
                    case "41":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 41 )";
                        break;
                    case "42":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 42 )";
                        break;
                    case "43":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 43 )";
                        break;
                    case "44":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 44 )";
                        break;
                    case "45":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 45 )";
                        break;
                    case "46":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 46 )";
                        break;
                    case "47":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 23 )";
                        break;
                    case "48":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 48 )";
                        break;
                    case "49":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 49 )";
                        break;
                    case "50":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 50  )";
                        break;
                    case "51":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 50  )";
                        break;
                    case "52":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 50  )";
                        break;
                    case "53":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 30 )";
                        break;
                    case "54":
                        lblName.Text += "\n(رخصة  عميل نموذجي 54 )";
                        break;
                    case "55":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 55 )";
                        break;
                    case "56":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 56 )";
                        break;
                    case "57":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 57 )";
                        break;
                    case "58":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 58  )";
                        break;
                    case "59":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 59 )";
                        break;
                    case "60":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 60 )";
                        break;
                    case "61":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 61 )";
                        break;
                    case "62":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 62 )";
                        break;
                    case "63":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 63 )";
                        break;
                    case "64":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 64 )";
                        break;
                    case "65":
                        lblName.Text += "\n(  منشأة نموذجية 65 )";
                        break;
                    case "66":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 66 )";
                        break;
                    case "67":
                        lblName.Text += "\n(رخصة  عميل نموذجي 67 )";
                        break;
                    case "68":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 63 )";
                        break;
                    case "69":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 69 )";
                        break;
                    case "70":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 70 )";
                        break;
                    case "71":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 71 )";
                        break;
                    case "72":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 72  )";
                        break;
                    case "73":
                        lblName.Text += "\n(رخصة  محاسب / عميل نموذجي 73  )";
                        break;

                    case "5001":
                        lblName.Text += "\n(رخصة  عميل نموذجي 5001 ( وكيل ليبيا ) )";
                        break;
                    case "5002":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5002 - ليبيا )";
                        break;
                    case "5003":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5003 )";
                        break;
                    case "5004":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5003 )";
                        break;
                    case "5005":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5005 )";
                        break;
                    case "5006":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5005 )";
                        break;
                    case "5007":
                        lblName.Text += "\n(رخصة  منشأة نموذجية 5007 )";
                        break;
                }
            }
            else
                lblName.Text += "\n(رخصة " + DonP.GetAltenixLicNo() + ")";


            // Appends an extra-licence line when ExtraLicence() holds any digit. The full string
            // is shown, not just the matched digits.
            if ((System.Text.RegularExpressions.Regex.Match(DonP.ExtraLicence(), @"\d+")).Value.ToString() != string.Empty)
            {
                lblName.Text += "\nرخصة اضافية للحائز على الرخصة رقم " + DonP.ExtraLicence().ToString();
            }

            // The last statement, so a true value means every label above was filled without an
            // exception.
            Finish_call = true;
        }

        private void frmStratUp_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, once the form is first displayed. Making it TopMost keeps
            // the dialog above other windows until it closes.
            this.TopMost = true;
            this.BringToFront();
            this.Focus();
        }

        private void lblUrl_MouseClick(object sender, MouseEventArgs e)
        {
            string url = "http://www.vendor-site.example/";
            // Passes the address to the shell, which opens it with the system's default handler.
            System.Diagnostics.Process.Start(url);
        }
    }
}
