using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.NewFile
{
    /// <summary>
    /// Step 3 of the new-file wizard: the chart of accounts to start from. The order of listTree
    /// is the order of the templates Trees\*.bak the wizard restores (0 GeneralTrading ... 8 Empty).
    /// The page in the wizard is the one get_wizard returns, until the wizard sets frm to null.
    /// </summary>
    public class frm3 : Form
    {
        public static frm3 frm;

        public static frm3 get_wizard
        {
            get
            {
                if (frm == null) { frm = new frm3(); }
                return frm;
            }
        }

        public ComboBox listTree;

        public frm3()
        {
            if (frm == null) frm = this;
            Label lblTree = new Label();
            lblTree.Location = new Point(330, 40);
            lblTree.Size = new Size(200, 24);
            lblTree.Text = "دليل الحسابات";
            listTree = new ComboBox();
            listTree.DropDownStyle = ComboBoxStyle.DropDownList;
            listTree.Location = new Point(30, 38);
            listTree.Size = new Size(290, 24);
            listTree.Name = "listTree";
            listTree.Items.AddRange(new object[] { "تجاري عام", "مقاولات", "استشارات", "سيارات وبضائع مستعملة", "مدارس",
                "مقاولات وعقارات", "تجارة وعقارات", "انتاج ومقاولات", "دليل فارغ" });
            listTree.SelectedIndex = 0;
            Controls.AddRange(new Control[] { lblTree, listTree });
            FormBorderStyle = FormBorderStyle.None;
            RightToLeft = RightToLeft.Yes;
            BackColor = Color.White;
        }
    }
}
