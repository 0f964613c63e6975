using System;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Item origin picker (get_item_Origin: code, name). After select is 1 the caller reads
    /// Cells[0] (code) and Cells[1] (name). On a document line (isTrans) an origin can also be
    /// typed: its button sets Orgin and select1 to 1. One shared instance, through get_ItemOrigin.
    /// </summary>
    public class frm_ItemOrigin : frmPickList
    {
        public static frm_ItemOrigin frm;
        public static frm_ItemOrigin get_ItemOrigin
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frm_ItemOrigin();
                return frm;
            }
        }

        public bool isTrans = false;
        public int select1 = 0;
        public string Orgin = "";
        TextBox txtOrgin;
        Button btnOrgin;
        Tax tax = new Tax();

        public frm_ItemOrigin() : base("منشأ المادة", false, false)
        {
            if (frm == null) frm = this;
            txtOrgin = new TextBox();
            txtOrgin.Width = 200;
            btnOrgin = new Button();
            btnOrgin.Text = "اعتماد المنشأ المكتوب";
            btnOrgin.AutoSize = true;
            btnOrgin.Click += new EventHandler(btnOrgin_Click);
            pnlTop.Controls.Add(txtOrgin);
            pnlTop.Controls.Add(btnOrgin);
        }

        protected override void Fill()
        {
            select1 = 0;
            txtOrgin.Visible = btnOrgin.Visible = isTrans;
            dataGridView1.DataSource = tax.get_item_Origin();
        }

        private void btnOrgin_Click(object sender, EventArgs e)
        {
            if (txtOrgin.Text.Trim() == string.Empty) return;
            Orgin = txtOrgin.Text.Trim();
            select1 = 1;
            Close();
        }
    }
}
