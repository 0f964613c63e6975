using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.AddNewCost
{
    /// <summary>
    /// The new cost-centre wizard the cost-centre search opens: page frm1 picks the general centre
    /// the new one goes under (prefilled with ID and Costname), page frm2 takes its code, name and
    /// type; Finish adds it (Coast.add_new_coast), sets select to 1 and search to the new name, which
    /// the search then looks up.
    /// </summary>
    public class frmParent : Form
    {
        public string ID = "";
        public string Costname = "";
        public string search = "";
        public int select = 0;
        // Page order: 0 the parent centre, 1 the new centre. Each page registers itself as its
        // class's shared instance (get_wizard) when built here.
        Form[] frm = new Form[] { new frm1(), new frm2() };
        int top = 0;
        Panel pnlContent;
        Button btnBack, btnNext, btnCancel;
        BL.Coast cst = new BL.Coast();

        public frmParent()
        {
            pnlContent = new Panel();
            pnlContent.Location = new Point(0, 0);
            pnlContent.Size = new Size(590, 298);
            btnNext = button("التالي", 480, btnNext_Click);
            btnBack = button("السابق", 380, btnBack_Click);
            btnCancel = button("الغاء", 10, delegate { Close(); });
            Controls.Add(pnlContent);
            ClientSize = new Size(590, 350);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmParent";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "اضافة مركز كلفة";
            Load += delegate
            {
                frm1.get_wizard.txtAcc.Text = ID;
                frm1.get_wizard.lblAcc.Text = Costname;
                show_page(0);
            };
            // The pages are this wizard's own: the next wizard builds new ones.
            FormClosed += delegate { frm1.frm = null; frm2.frm = null; };
        }

        Button button(string caption, int x, EventHandler click)
        {
            Button b = new Button();
            b.Text = caption;
            b.Location = new Point(x, 310);
            b.Size = new Size(96, 30);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        void show_page(int page)
        {
            top = page;
            frm[top].TopLevel = false;
            frm[top].FormBorderStyle = FormBorderStyle.None;
            frm[top].Dock = DockStyle.Fill;
            pnlContent.Controls.Clear();
            pnlContent.Controls.Add(frm[top]);
            frm[top].Show();
            btnBack.Enabled = top > 0;
            btnNext.Text = top == frm.Length - 1 ? "انهاء" : "التالي";
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (top > 0) show_page(top - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (top < frm.Length - 1)
            {
                show_page(top + 1);
                frm2.get_wizard.ActiveControl = frm2.get_wizard.txtID;
                return;
            }
            string id = frm2.get_wizard.txtID.Text.Trim(), name = frm2.get_wizard.txtName.Text.Trim();
            decimal n;
            if (!decimal.TryParse(id, out n) || name == string.Empty)
            {
                message("يجب ادخال رمز رقمي واسم للمركز\nEnter a numeric code and a name");
                return;
            }
            if (cst.check_costID(id).Rows.Count > 0)
            {
                message("رمز المركز مستخدم لمركز اخر\nThe cost centre code is already used");
                return;
            }
            if (cst.check_name(name).Rows.Count > 0)
            {
                message("اسم المركز مستخدم لمركز اخر\nThe cost centre name is already used");
                return;
            }
            // A centre with no parent is a top-level one (root 0).
            string root = frm1.get_wizard.txtAcc.Text == string.Empty ? "0" : frm1.get_wizard.txtAcc.Text;
            cst.add_new_coast(id, name, root, frm2.get_wizard.cmbType.Text);
            new BL.Gen().call_Load_card();
            select = 1;
            search = name;
            Close();
        }

        void message(string text)
        {
            frmOK.get_Ok.lblText.Text = text;
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
        }
    }
}
