using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    /// <summary>
    /// Last step of the new-year wizard: the new year's file is ready; Start logs in to it.
    /// </summary>
    public class frm4 : Form
    {
        public frm4()
        {
            Label lblText = new Label();
            lblText.Dock = DockStyle.Fill;
            lblText.Font = new Font("Tahoma", 11F);
            lblText.Text = "تم انشاء ملف السنة المالية الجديدة بنجاح\n\nاضغط بدء لتسجيل الدخول الى الملف الجديد";
            Controls.Add(lblText);
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
        }
    }
}
