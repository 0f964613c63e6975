/*
 * Builds on frmPickList (pnlTop, dataGridView1, select and the Fill and Pick hooks) to choose
 * items by category keys, store and movement period. Fill resets the five key buttons and the
 * store button. pickKey and btnStor_Click keep each choice in the button's Tag, and keySel records
 * a multiple choice. btnLoad_Click passes all Tags, flags and dates to get_prd_load_grp. It then
 * leaves only the tick column editable, and Pick commits the pending edit before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Loads a group of items into a document: the items of the chosen categories (one button per
    /// category key, through frmKeyCat; a key with several ticked categories is sent as a multiple
    /// choice), optionally of one store and moved within a period (get_prd_load_grp: item code,
    /// name, ...). Column 0 of dataGridView1 is the tick box; when select is 1 the caller adds the
    /// ticked rows, reading Cells[1] (code) and Cells[2] (name).
    /// </summary>
    public class frmLoadStockGrp : frmPickList
    {
        /// <summary>
        /// Index k stands for key k + 1: the button shows the caption and its Tag holds the chosen
        /// category code.
        /// </summary>
        Button[] btnKey = new Button[5];
        bool[] keySel = new bool[5];
        Button btnStor;
        CheckBox chkDate, chkAll;
        DateTimePicker dtp1, dtp2;
        Stor str = new Stor();

        public frmLoadStockGrp() : base("تحميل مجموعة مواد", false, false)
        {
            for (int k = 0; k < 5; k++)
            {
                // The copy gives each delegate its own key. Capturing k would make every button
                // see 5 after the loop ends.
                int key = k;
                btnKey[k] = new Button();
                btnKey[k].AutoSize = true;
                btnKey[k].Click += delegate { pickKey(key); };
                pnlTop.Controls.Add(btnKey[k]);
            }
            btnStor = new Button();
            btnStor.AutoSize = true;
            btnStor.Click += new EventHandler(btnStor_Click);
            pnlTop.Controls.Add(btnStor);
            chkDate = new CheckBox();
            chkDate.Text = "المتحركة من تاريخ";
            chkDate.AutoSize = true;
            pnlTop.Controls.Add(chkDate);
            dtp1 = new DateTimePicker();
            dtp2 = new DateTimePicker();
            dtp1.Format = dtp2.Format = DateTimePickerFormat.Short;
            dtp1.Width = dtp2.Width = 100;
            pnlTop.Controls.Add(dtp1);
            pnlTop.Controls.Add(dtp2);
            Button btnLoad = new Button();
            btnLoad.Text = "عرض";
            btnLoad.Click += new EventHandler(btnLoad_Click);
            pnlTop.Controls.Add(btnLoad);
            chkAll = new CheckBox();
            chkAll.Text = "تحديد الكل";
            chkAll.AutoSize = true;
            chkAll.CheckedChanged += new EventHandler(chkAll_CheckedChanged);
            pnlTop.Controls.Add(chkAll);
            DataGridViewCheckBoxColumn tick = new DataGridViewCheckBoxColumn();
            tick.HeaderText = "";
            tick.Width = 30;
            tick.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridView1.Columns.Add(tick);
            // With no new-row line, chkAll and the caller see only loaded items.
            dataGridView1.AllowUserToAddRows = false;
            ClientSize = new System.Drawing.Size(760, 480);
        }

        /// <summary>
        /// Each opening starts with the key names as button captions and no choice made.
        /// </summary>
        protected override void Fill()
        {
            DataTable names = str.get_key_name();
            for (int k = 0; k < 5; k++)
            {
                // Captions come from the five columns of the first row. With no row the keys read
                // 1 to 5.
                btnKey[k].Text = names.Rows.Count > 0 ? names.Rows[0][k].ToString() : (k + 1).ToString();
                // An empty Tag means no filter on that key.
                btnKey[k].Tag = "";
                keySel[k] = false;
            }
            btnStor.Text = "كل المستودعات";
            btnStor.Tag = "";
            dataGridView1.DataSource = null;
        }

        void pickKey(int k)
        {
            frmKeyCat cat = new frmKeyCat();
            cat.dataGridView1.DataSource = str.get_key_cat((k + 1).ToString());
            cat.lblTable.Text += btnKey[k].Text;
            cat.keyNo = (k + 1).ToString();
            cat.querey = true;
            cat.ShowDialog();
            if (cat.select != 1) return;
            keySel[k] = cat.chkMultiChk.Checked;
            // A multiple choice empties the Tag and leaves the choice to keySel. Otherwise the
            // first cell of the current category row becomes both Tag and caption.
            btnKey[k].Tag = keySel[k] ? "" : cat.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            btnKey[k].Text = keySel[k] ? "تحديد جماعي" : btnKey[k].Tag.ToString();
        }

        private void btnStor_Click(object sender, EventArgs e)
        {
            frmStor stor = new frmStor();
            stor.ShowDialog();
            if (stor.select != 1) return;
            // The store code becomes both caption and filter until the next Fill resets them.
            btnStor.Tag = btnStor.Text = stor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            dataGridView1.DataSource = str.get_prd_load_grp(btnKey[0].Tag.ToString(), btnKey[1].Tag.ToString(), btnKey[2].Tag.ToString(),
                btnKey[3].Tag.ToString(), btnKey[4].Tag.ToString(), keySel[0], keySel[1], keySel[2], keySel[3], keySel[4], false,
                dtp1.Value, dtp2.Value, chkDate.Checked, btnStor.Tag.ToString(), false);
            // Only the tick column (index 0) stays editable.
            foreach (DataGridViewColumn c in dataGridView1.Columns) c.ReadOnly = c.Index != 0;
            dataGridView1.ReadOnly = false;
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every loaded row's tick to match chkAll, both on and off.
            foreach (DataGridViewRow r in dataGridView1.Rows) r.Cells[0].Value = chkAll.Checked;
        }

        protected override void Pick()
        {
            // Commits a tick still being edited so the caller sees it.
            dataGridView1.EndEdit();
            select = 1;
            Close();
        }
    }
}
