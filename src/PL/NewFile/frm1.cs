/*
 * Shows one borderless white page filled by a single right-to-left label with the welcome text,
 * whose newline characters separate its paragraphs. It holds no state and takes no input.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewFile
{
    /// <summary>
    /// Step 1 of the new-file wizard: what the wizard does.
    /// </summary>
    public class frm1 : Form
    {
        public frm1()
        {
            Label lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.Font = new Font("Tahoma", 11F);
            lblText.Text = "مرحبا بك في معالج انشاء ملف محاسبي جديد\n\n"
                + "سيتم انشاء قاعدة بيانات جديدة للشركة باسم الملف الذي تحدده، "
                + "ونسخ دليل الحسابات الذي تختاره اليها، ثم تسجيل الدخول اليها.\n\n"
                + "اضغط التالي للمتابعة";
            Controls.Add(lblText);
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
        }
    }
}
