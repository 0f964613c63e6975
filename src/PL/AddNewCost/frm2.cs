/*
 * Builds the page as a borderless right-to-left form with two labelled text boxes and a two-item
 * type list, and exposes the entered values only through its public controls. get_wizard keeps one
 * shared page in frm and builds a new one once the old one is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AddNewCost
{
    /// <summary>
    /// Second page of the new cost-centre wizard: the new centre's code, name and type (a general
    /// centre can have centres under it, a detailed one takes the journal lines).
    /// </summary>
    public class frm2 : Form
    {
        public static frm2 frm;

        public static frm2 get_wizard
        {
            get
            {
                // A disposed page is replaced, so a reopened wizard gets fresh controls instead of
                // a dead form.
                if (frm == null || frm.IsDisposed) frm = new frm2();
                return frm;
            }
        }

        public TextBox txtID, txtName;
        public ComboBox cmbType;

        public frm2()
        {
            // Only the first page built becomes frm; a page created directly while another is live
            // does not replace it.
            if (frm == null) frm = this;
            txtID = text("رمز المركز الجديد", 60);
            txtName = text("اسم المركز", 100);
            Label l = new Label();
            l.Text = "النوع";
            l.Location = new Point(440, 142);
            l.Size = new Size(140, 22);
            cmbType = new ComboBox();
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList stops free text, so the user can only pick one of these two; index 0,
            // the detailed type, is the default.
            cmbType.Items.AddRange(new object[] { "حساب تفصيلي", "حساب عام رئيسي" });
            cmbType.SelectedIndex = 0;
            cmbType.Location = new Point(119, 140);
            cmbType.Size = new Size(310, 25);
            Controls.Add(l);
            Controls.Add(cmbType);
            ClientSize = new Size(590, 298);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frm2";
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// Places a caption label at x 440 and a 310-wide box at x 119 on row y, with the label 2
        /// pixels lower to line up with the text; for example, y 60 puts the box at 60 and its
        /// label at 62.
        /// </summary>
        TextBox text(string caption, int y)
        {
            Label l = new Label();
            l.Text = caption;
            l.Location = new Point(440, y + 2);
            l.Size = new Size(140, 22);
            TextBox t = new TextBox();
            t.Location = new Point(119, y);
            t.Size = new Size(310, 25);
            Controls.Add(l);
            Controls.Add(t);
            return t;
        }
    }
}
