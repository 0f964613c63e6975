/*
 * Settings page for synchronisation between a center and its branches. The two mode radio buttons
 * decide which options panel is shown, and each checkbox enables the text box that goes with it.
 * The interval boxes are checked when focus leaves them. The grid paints its own header cells, and
 * double-clicking a column header opens a column search window on the grid. One button clears the
 * sync records after saving the setup form's settings; the other opens the sync log for the
 * licence number found on this machine, once the remote connection opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using System.Text.RegularExpressions;
namespace ALTENIX.PL.AltenixSync
{
    public partial class frmSyncSet1 : Form
    {
        /// <summary>
        /// The shared instance returned by getSyncSet1. It is also set by the constructor when
        /// empty, so a form created directly with new becomes the shared one too.
        /// </summary>
        public static frmSyncSet1 frm;
        /// <summary>
        /// There is one shared instance at a time. Closing it clears the field, so the next access
        /// builds a new form; a page closed inside another window is only disposed, and is replaced too.
        /// </summary>
        public static frmSyncSet1 getSyncSet1
        {
            get
            {
                if (frm == null || frm.IsDisposed)
                {
                    frm = new frmSyncSet1();
                    frm.FormClosed += frm_closed;
                }
                return frm;
            }

        }
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        DonglePermmision don = new DonglePermmision();
        AltenixSyncCls syn = new AltenixSyncCls();
        public frmSyncSet1()
        {
            InitializeComponent();
            // Registers this form as the shared instance only if none exists yet, and hooks the
            // closed handler so closing it clears the field again.
            if (frm == null) { frm = this; FormClosed += frm_closed; }
            // DoubleBuffered is a non-public property of DataGridView, so it is set through
            // reflection to cut flicker while cells repaint.
            typeof(DataGridView).GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(this.dataGridView1, true, null);
        }

        /// <summary>
        /// Takes over painting of header cells only, and sets Handled so the default drawing is
        /// skipped for them. Column headers get the background image, a border and their header
        /// text. The top-left corner cell gets the image and border but no text. Row headers show a
        /// 1-based row number, so row index 0 shows "1".
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat st = new StringFormat();
            st.Trimming = StringTrimming.Word;
            st.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            st.Alignment = StringAlignment.Center;
            SolidBrush currentBrush = new SolidBrush(Color.Black);
            int x, y, w, h;
            y = e.CellBounds.Top;
            x = e.CellBounds.Left;
            w = e.CellBounds.Width;
            h = e.CellBounds.Height;
            // Text rectangle starts 5 pixels below the cell top to centre header text vertically.
            RectangleF r = new RectangleF(x, y + 5, w, h);
            Pen pn = new Pen(dataGridView1.GridColor, 1);
            // Starting at -1 lets the loop also match the corner cell, whose ColumnIndex is -1.
            for (int z = -1; z < dataGridView1.ColumnCount; z++)
            {

                if (e.RowIndex < 0 && e.ColumnIndex == z)
                {
                    Font columnFont = new Font("Times New Roman",
                             11,
                             FontStyle.Bold,
                             GraphicsUnit.Point);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround,
                        e.CellBounds);
                    // The corner cell has no column, so there is no header text to read.
                    if (!(z == -1))
                        e.Graphics.DrawString(dataGridView1.Columns[z].HeaderText,
                            columnFont,
                            currentBrush,
                            r, st);
                    e.Graphics.DrawRectangle(pn, x, y, w, h);
                    e.Handled = true;
                    currentBrush.Dispose();
                }
            }
            // Row header cells are those with ColumnIndex -1 and a real row index.
            for (int z = 0; z < dataGridView1.RowCount; z++)
            {
                if (e.RowIndex == z && e.ColumnIndex == -1)
                {
                    Font columnFont = new Font("Times New Roman",
                             11,
                             FontStyle.Bold,
                             GraphicsUnit.Point);
                    SolidBrush cBrush = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround,
                        e.CellBounds);
                    e.Graphics.DrawString((z + 1).ToString(),
                        columnFont,
                        cBrush,
                        e.CellBounds, st);
                    e.Handled = true;
                    cBrush.Dispose();
                }
            }
        }

        private void chkBrunchToCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBrunchToCenter.Checked) txtBrunchTime.Enabled = true;
            else txtBrunchTime.Enabled = false;
        }

        private void chkReadFromBrunch_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReadFromBrunch.Checked) txtCenterTime.Enabled = true;
            else txtCenterTime.Enabled = false;
        }

        private void txtBrunchTime_Leave(object sender, EventArgs e)
        {
            chk_Int(txtBrunchTime);
        }
        /// <summary>
        /// Text that is not a whole number is cleared, and an empty box is accepted as is. A number
        /// below 5, including 0 and negatives, shows a warning, is set to "5" and gets focus back.
        /// For example, "abc" becomes empty and "3" becomes "5". Convert.ToInt32 cannot fail here,
        /// because any remaining text has already parsed.
        /// </summary>
        private void chk_Int(TextBox txt)
        {
            int i;
            bool ch = int.TryParse(txt.Text, out i);
            if (!ch)
                txt.Clear();
            if (txt.Text != string.Empty)
            {
                if (Convert.ToInt32(txt.Text) < 5)
                {
                    frmOK.get_Ok.lblText.Text = "أقل وقت مسموح به للمزامنة الآلية خمسة دقائق";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    txt.Text = "5";
                    txt.Focus();
                }
            }
        }

        private void txtCenterTime_Leave(object sender, EventArgs e)
        {
            chk_Int(txtCenterTime);
        }

        /// <summary>
        /// Opens a column search window bound to this grid for the double-clicked column. It passes
        /// the current row when a cell is selected, and sets enable_replace to 1 for read-only
        /// columns.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch fr = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly) fr.enable_replace = 1;
                fr.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].Name;
                fr.dgv = this.dataGridView1;
                if (dataGridView1.CurrentCell != null) fr.selectedRow = dataGridView1.CurrentCell.RowIndex;
                fr.col = dataGridView1.Columns[e.ColumnIndex].Index;
                // Any open column search window is closed first, so only one stays open; the new
                // one is owned by this form.
                Form frm = Application.OpenForms["frmColumnsSearch"];
                if (frm != null) frm.Close();
                fr.Show(this);
            }
        }

        private void btnDeleteSync_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تفريغ سجلات المزامنة في المركز الحالي";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();

            // Only select == 1 from the confirmation dialog goes on; any other answer does
            // nothing.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                #region حفظ الاعداد
                // The setup form's settings are saved before the records are cleared, and balances
                // are recomputed afterwards.
                frmAltenixSyncSetup.getAltenixSyncSetup.Save();
                #endregion

                syn.deleteAccEntraceAsync();
                gen.update_all_balance();
                Cursor.Current = Cursors.Arrow;
            }
        }

        Gen gen = new Gen();
        /// <summary>
        /// Center mode shows pnl2, the fetch-from-branches options. Otherwise the other radio
        /// button in the panel, branch mode, is on, and pnl1 with the branch-to-center options is
        /// shown.
        /// </summary>
        private void rdbMain_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMain.Checked)
            {
                pnl2.Visible = true;
                pnl1.Visible = false;
            }
            else
            {
                pnl2.Visible = false;
                pnl1.Visible = true;
            }
        }

        private void btnSyncLog_Click(object sender, EventArgs e)
        {
            // Takes the first run of digits in the licence string, so "AB123-45" gives "123". An
            // empty match means no licence was found.
            Match mLic = Regex.Match(don.LicenceNo(), @"\d+");
            if(mLic.Value.ToString() == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                #region عرض سجلات المزامنة
                ALTENIX.PL.RemotLicUpdate.DataAccessLayer dal = new PL.RemotLicUpdate.DataAccessLayer();
                dal.Tryopen();
                // The log is shown only when the remote connection actually opened; otherwise a
                // message is shown instead.
                if (dal.sqlconnection1.State != ConnectionState.Open)
                {
                    frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة النخبة بالوقت الحالي";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {
                    frmSyncLog f = new frmSyncLog();
                    f.LicNo = mLic.Value.ToString();
                    f.ShowDialog();
                }
                #endregion
            }
        }

        /// <summary>
        /// The branch licence number box can only be edited while the restriction checkbox is
        /// checked.
        /// </summary>
        private void chkBrunchLicNo_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBrunchLicNo.Checked) txtBrunchLicNo.Enabled = true;
            else txtBrunchLicNo.Enabled = false;
        }
    }
}
