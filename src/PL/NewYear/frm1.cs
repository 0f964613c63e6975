/*
 * Builds a borderless white page whose only content is a label filling it with the wizard's fixed
 * introductory text. It has no fields or events, so the hosting wizard reads nothing from it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    /// <summary>
    /// Step 1 of the new-year wizard: what the wizard does.
    /// </summary>
    public class frm1 : Form
    {
        public frm1()
        {
            Label lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.Font = new Font("Tahoma", 11F);
            lblText.Text = "مرحبا بك في معالج انشاء سنة مالية جديدة\n\n"
                + "سيتم انشاء ملف جديد للسنة المالية الجديدة بنسخة من الملف الحالي، "
                + "واقفال الحسابات والمخزون، وادخال الأرصدة الافتتاحية والشيكات المؤجلة فيه.\n\n"
                + "اضغط التالي للمتابعة";
            Controls.Add(lblText);
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
        }
    }
}
