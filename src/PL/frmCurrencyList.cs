using System;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Currency picker (getCurrencyList: name, code, rate to the default currency, selected flag,
    /// id). The caller reads Cells[0] (name) and Cells[2] (rate) after select is 1. With querey
    /// (multi-currency reports) chkMultiChk lets several be ticked: OK stores the ticks through
    /// updateSelCrnList.
    /// </summary>
    public class frmCurrencyList : frmPickList
    {
        public bool querey = false;
        public CheckBox chkMultiChk;
        crnSetup crn = new crnSetup();

        public frmCurrencyList() : base("العملات", false, false)
        {
            chkMultiChk = new CheckBox();
            chkMultiChk.Text = "تحديد جماعي";
            chkMultiChk.CheckedChanged += new EventHandler(chkMultiChk_CheckedChanged);
            pnlTop.Controls.Add(chkMultiChk);
        }

        protected override void Fill()
        {
            chkMultiChk.Visible = querey;
            dataGridView1.DataSource = crn.getCurrencyList();
        }

        protected override void Pick()
        {
            if (!chkMultiChk.Checked) { base.Pick(); return; }
            foreach (DataGridViewRow r in dataGridView1.Rows)
                crn.updateSelCrnList(r.Cells[4].Value.ToString(), true.Equals(r.Cells[3].Value));
            select = 1;
            Close();
        }

        /// <summary>
        /// Ticking several currencies makes the selected-flag column (3) editable.
        /// </summary>
        private void chkMultiChk_CheckedChanged(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = !chkMultiChk.Checked;
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.ReadOnly = c.Index != 3;
        }
    }
}
