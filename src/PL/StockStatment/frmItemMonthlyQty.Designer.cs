using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ALTENIX.BL;
using ALTENIX.PL.Stock;
using System.Reflection;

namespace ALTENIX.PL.StockStatment
{
    public class frmItemMonthlyQty : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public static frmItemMonthlyQty frm;
        public System.Windows.Forms.Panel tabControl2;
        public static frmItemMonthlyQty get_statment
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmItemMonthlyQty();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        public frmItemMonthlyQty()
        {
            InitializeComponent();
            if (frm == null) frm = this;
            new ALTENIX.BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }

        #region Code
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Stor str1 = new ALTENIX.BL.Stor();
        bool Tab1Sel = false, Tab2Sel = false, Tab3Sel = false, Tab4Sel = false, Tab5Sel = false;
        ALTENIX.BL.StockStatment str = new ALTENIX.BL.StockStatment();
        frmOK ok = new frmOK();
        bool IsShow = true;
        string select = "0";
         DataTable dt = new DataTable();
        private void resize_dgv(DataGridView dgv)
        {
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            auto_col(dgv);
        }

        void auto_col(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            int colWidth = 0, remainingWidt = 0, num = 0, verticalscrool = 0;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    colWidth = colWidth + dgv.Columns[i].Width;
                    num++;
                }
            }
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                verticalscrool = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                verticalscrool = 0;
            }

            remainingWidt = dgv.Width - colWidth - dgv.RowHeadersWidth - verticalscrool;
            if (remainingWidt < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    dgv.Columns[i].Width = dgv.Columns[i].Width + remainingWidt / num;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }
        }
        #endregion
        #region Hide Tabs
        void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            DataTable dt = new DataTable();
            dt = str1.get_key_name();
            lblTabName1.Text = dt.Rows[0][0].ToString();
            lblTabName2.Text = dt.Rows[0][1].ToString();
            lblTabName3.Text = dt.Rows[0][2].ToString();
            lblTabName4.Text = dt.Rows[0][3].ToString();
            lblTabName5.Text = dt.Rows[0][4].ToString();
            search.TopLevel = false;
            search.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
            search.Dock = System.Windows.Forms.DockStyle.Fill;
            search.btn = button4;
            tabControl2.Controls.Add(search);
            search.Show();
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;

            select = "0";
        }
        #endregion
        #region Buttons


        #region Search Name
        private void btnKey1_Click(object sender, EventArgs e)
        {
            frmKeyCat key = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("1");
            frmKeyCat.get_key.lblTable.Text = frmKeyCat.get_key.lblTable.Text + str1.get_key_name().Rows[0][0].ToString();
            frmKeyCat.get_key.keyNo = "1";
            frmKeyCat.get_key.querey = true;
            key.ShowDialog();

            try
            {
                if (key.select == 1)
                {
                    if (key.chkMultiChk.Checked == false)
                        btnKey1.Text = key.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey1.Text = "تحديد جماعي";
                    Tab1Sel = key.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        private void btnKey2_Click(object sender, EventArgs e)
        {
            frmKeyCat key = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("2");
            frmKeyCat.get_key.lblTable.Text = frmKeyCat.get_key.lblTable.Text + str1.get_key_name().Rows[0][1].ToString();
            frmKeyCat.get_key.keyNo = "2";
            frmKeyCat.get_key.querey = true;
            key.ShowDialog();
            try
            {
                if (key.select == 1)
                {
                    if (key.chkMultiChk.Checked == false)
                        btnKey2.Text = key.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey2.Text = "تحديد جماعي";
                    Tab2Sel = key.chkMultiChk.Checked;
                }

            }
            catch { }

        }

        private void btnKey3_Click(object sender, EventArgs e)
        {
            frmKeyCat key = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("3");
            frmKeyCat.get_key.lblTable.Text = frmKeyCat.get_key.lblTable.Text + str1.get_key_name().Rows[0][2].ToString();
            frmKeyCat.get_key.keyNo = "3";
            frmKeyCat.get_key.querey = true;
            key.ShowDialog();
            try
            {
                if (key.select == 1)
                {
                    if (key.chkMultiChk.Checked == false)
                        btnKey3.Text = key.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey3.Text = "تحديد جماعي";
                    Tab3Sel = key.chkMultiChk.Checked;
                }

            }
            catch { }

        }

        private void btnKey4_Click(object sender, EventArgs e)
        {
            frmKeyCat key = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("4");
            frmKeyCat.get_key.lblTable.Text = frmKeyCat.get_key.lblTable.Text + str1.get_key_name().Rows[0][3].ToString();
            frmKeyCat.get_key.keyNo = "4";
            frmKeyCat.get_key.querey = true;
            key.ShowDialog();
            try
            {
                if (key.select == 1)
                {
                    if (key.chkMultiChk.Checked == false)
                        btnKey4.Text = key.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey4.Text = "تحديد جماعي";
                    Tab4Sel = key.chkMultiChk.Checked;
                }
            }
            catch { }
        }

        private void btnKey5_Click(object sender, EventArgs e)
        {
            frmKeyCat key = new frmKeyCat();
            frmKeyCat.get_key.dataGridView1.DataSource = str1.get_key_cat("5");
            frmKeyCat.get_key.lblTable.Text = frmKeyCat.get_key.lblTable.Text + str1.get_key_name().Rows[0][4].ToString();
            frmKeyCat.get_key.keyNo = "5";
            frmKeyCat.get_key.querey = true;
            key.ShowDialog();
            try
            {
                if (key.select == 1)
                {
                    if (key.chkMultiChk.Checked == false)
                        btnKey5.Text = key.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    else
                        btnKey5.Text = "تحديد جماعي";
                    Tab5Sel = key.chkMultiChk.Checked;
                }
            }
            catch { }
        }
        #endregion
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel frm = new frmExportToExel();
            frm.dgv = dataGridView1;
            frm.titl = this.Text;
            frm.ShowDialog();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView1, this.lblAcc.Text, this.Name);
        }
        #region Acc Statment
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();
            DataTable dt = new DataTable();

            dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][96].ToString()))
            {
                ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            else
            {
                if (dataGridView1.Rows.Count == 0) return;
                dataGridView1.Focus();
                if (frmMain.get_main.prdActoin == null)
                {
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                    frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                    frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.prdActoin.Show();
                }
                else
                {
                    frmMain.get_main.prdActoin.Close();
                    frmMain.get_main.prdActoin = new frmPrdAcion();
                    frmSearchOption.frm = null;
                    frmMain.get_main.prdActoin.stat = 0;
                    frmMain.get_main.prdActoin.PrdID = dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.PrdName = dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                    frmMain.get_main.prdActoin.MdiParent = frmMain.get_main;

                    frmMain.get_main.prdActoin.search.txtAccName.Text = search.txtAccName.Text;
                    frmMain.get_main.prdActoin.search.txtAccID.Text = search.txtAccID.Text;
                    frmMain.get_main.prdActoin.search.txtOpMin.Text = search.txtOpMin.Text;
                    frmMain.get_main.prdActoin.search.txtOpMax.Text = search.txtOpMax.Text;
                    frmMain.get_main.prdActoin.search.chkSp.Checked = search.chkSp.Checked;
                    frmMain.get_main.prdActoin.search.DtpSpFrom.Value = search.DtpSpFrom.Value;
                    frmMain.get_main.prdActoin.search.DtpSpTo.Value = search.DtpSpTo.Value;
                    frmMain.get_main.prdActoin.search.chkDate.Checked = search.chkDate.Checked;
                    frmMain.get_main.prdActoin.search.dtpDate.Value = search.dtpDate.Value;
                    frmMain.get_main.prdActoin.search.txtMonth.Text = search.txtMonth.Text;
                    frmMain.get_main.prdActoin.search.txtDoc.Text = search.txtDoc.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles.Text = search.txtDeteles.Text;
                    frmMain.get_main.prdActoin.search.txtAccBook.Text = search.txtAccBook.Text;
                    frmMain.get_main.prdActoin.search.txtStockBook.Text = search.txtStockBook.Text;
                    frmMain.get_main.prdActoin.search.txtTel.Text = search.txtTel.Text;
                    frmMain.get_main.prdActoin.search.txtDebit.Text = search.txtDebit.Text;
                    frmMain.get_main.prdActoin.search.txtCredit.Text = search.txtCredit.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID.Text = search.txtPrdID.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName.Text = search.txtPrdName.Text;
                    frmMain.get_main.prdActoin.search.txtStor.Text = search.txtStor.Text;
                    frmMain.get_main.prdActoin.search.txtRak.Text = search.txtRak.Text;
                    frmMain.get_main.prdActoin.search.txtPrj.Text = search.txtPrj.Text;
                    frmMain.get_main.prdActoin.search.txtAccID1.Text = search.txtAccID1.Text;
                    frmMain.get_main.prdActoin.search.txtAccName1.Text = search.txtAccName1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdID1.Text = search.txtPrdID1.Text;
                    frmMain.get_main.prdActoin.search.txtPrdName1.Text = search.txtPrdName1.Text;
                    frmMain.get_main.prdActoin.search.txtDeteles1.Text = search.txtDeteles1.Text;
                    frmMain.get_main.prdActoin.Show();
                }
            }
        }
        #endregion
        private void button4_Click(object sender, EventArgs e)
        {
            BL.Gen g = new BL.Gen();
            if (Convert.ToBoolean(g.get_owner().Rows[0][26].ToString()))
            {
                search.txtOpMin.Text = g.get_max_min_op().Rows[0][0].ToString();
                search.txtOpMax.Text = g.get_max_min_op().Rows[0][1].ToString();
            }
            if (search.txtOpMin.Text == g.get_max_min_op().Rows[0][0].ToString() &&
                search.txtOpMax.Text == g.get_max_min_op().Rows[0][1].ToString())
                btnFalg.Visible = false;
            else
                btnFalg.Visible = true;
            if (g.get_owner().Rows[0][11].ToString() == "True" && tabControl2.Visible)
                btnSwtch.PerformClick();
            tabControl1.SelectedIndex = 0;
            call_laod_acc_statment();

        }
        private void call_laod_acc_statment()
        {
            BackgroundWorker bw = null;
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    frmLoading.get_frmLoading.Close();
                    frmOK.get_Ok.lblText.Text = ev.Error.Message;
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            };
            bw.RunWorkerAsync();
            frmLoading.get_frmLoading.ShowDialog();
        }

        ALTENIX.BL.AccStatment acc = new ALTENIX.BL.AccStatment();
        public frmSearchOption search = new frmSearchOption();
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            updat_selected_cost();
            load_acc_statment();
        }
        void updat_selected_cost()
        {
            for (int i = 0; i < search.dataGridView3.RowCount; i++)
            {
                acc.update_selected_cost_list(search.dataGridView3.Rows[i].Cells[0].Value.ToString(), search.dataGridView3.Rows[i].Cells[1].Value.ToString());
            }
        }
        void load_acc_statment()
        {
            dt = str.Item_monthly_movment_qty
                (select, search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtDoc.Text, search.txtDeteles.Text, search.txtAccID1.Text,
                search.txtMonth.Text, search.txtPrdID.Text, search.txtAccBook.Text,
                search.txtPrj.Text, search.dtpDate.Value, search.txtDebit.Text,
                search.txtCredit.Text, search.txtPrdID1.Text, search.txtDeteles1.Text,
                search.txtTel.Text, search.txtOpMin.Text, search.txtOpMax.Text,
                search.txtStor.Text, search.txtRak.Text, btnKey1.Text, btnKey2.Text, btnKey3.Text, btnKey4.Text, btnKey5.Text,
                Tab1Sel, Tab2Sel, Tab3Sel, Tab4Sel, Tab5Sel, search.txtStockBook.Text);

        this.Invoke(new MethodInvoker(() => {
            dataGridView1.DataSource = dt;
            var maximumLengthPerColumn = Enumerable.Range(0, dt.Columns.Count)
                .Select(col =>
                    dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>()
                        .Aggregate("", (output, next) => next.Length > output.Length ? next : output)).ToList();

                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (maximumLengthPerColumn[i].Length != 0 )
                        dataGridView1.Columns[i].MinimumWidth = TextRenderer.MeasureText(maximumLengthPerColumn[i].ToString(), dataGridView1.Font).Width;
                }
                resize_dgv(dataGridView1);
                frmLoading.get_frmLoading.Close();
        }));
       }

        private void btnSwtch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsShow)
            {
                splitContainer1.Panel1Collapsed = true;
                btnSwtch.ToolTipText = "اظهار خيارات البحث";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Show;
                resize_dgv(dataGridView1);
                IsShow = false;
                tabControl2.Visible = false;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
                resize_dgv(dataGridView1);
                IsShow = true;
                btnSwtch.ToolTipText = "اخفاء خيارات البحث";
                btnSwtch.Image = global::ALTENIX.Properties.Resources.Hide;
                tabControl2.Visible = true;

            }
        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            search.expand_all();
        }

        private void btnColleps_Click(object sender, EventArgs e)
        {
            search.eclops_all();
        }

      
          #region Events


        private void frmItemMonthlyQty_Enter(object sender, EventArgs e)
        {
            auto_col(dataGridView1);
        }

        private void frmItemMonthlyQty_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }

        private void frmItemMonthlyQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        private void frmItemMonthlyQty_Shown(object sender, EventArgs e)
        {
            load();
            auto_col(dataGridView1);
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell c = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
            c.ToolTipText = e.Value.ToString();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = System.Drawing.StringTrimming.Word;
            stringFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.LineLimit | System.Drawing.StringFormatFlags.NoClip;

           
            stringFormat.Alignment = StringAlignment.Center;
            System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            int x, y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int Width = e.CellBounds.Width, Height = e.CellBounds.Height;
            System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(x, y + 5, Width, Height);
            Pen p = new Pen(dataGridView1.GridColor, 1);

            for (int col = -1; col < dataGridView1.ColumnCount; col++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == col)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (col != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[col].HeaderText, font, solidBrush, textRect, stringFormat);
                    e.Graphics.DrawRectangle(p, x, y, Width, Height);
                    e.Handled = true;
                    solidBrush.Dispose();
                }
            }

            for (int rows = 0; rows < dataGridView1.RowCount; rows++)
            {
                if (e.RowIndex == rows && e.ColumnIndex == -1)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush s = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((rows + 1).ToString(), font, s, e.CellBounds, stringFormat);
                    e.Handled = true;
                    s.Dispose();
                }
            }
           
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush s = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);

                try
                {
                    e.Graphics.DrawString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString(), font, solidBrush, textRect, stringFormat);
                }
                catch
                {
                }
                e.Graphics.DrawRectangle(p, x, y, Width, Height);
                e.Handled = true;
                s.Dispose();

            }


        }

        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int col = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch se = new frmColumnsSearch();
                if (dataGridView1.Columns[col].ReadOnly)
                    se.enable_replace = 1;
                se.lblColName.Text = dataGridView1.Columns[col].Name;
                se.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) se.selectedRow = dataGridView1.CurrentCell.RowIndex;
                se.col = dataGridView1.Columns[e.ColumnIndex].Index;
                Form openfrds = Application.OpenForms["frmColumnsSearch"];
                if (openfrds != null)
                    openfrds.Close();
                se.Show(this);
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            BL.Gen g = new BL.Gen();
            g.col_sum(dataGridView1);
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void btnShowCurve_Click(object sender, EventArgs e)
        {
            frmCurve curv = new frmCurve();
            int RowCount = dt.Rows.Count, ColCount = dt.Columns.Count;
            curv.TitleText = lblAcc.Text;
            curv.XAxisTitleText = "الكمية";
            curv.YAxisTitleText = "الأشهر";
            curv.isPie = true;
            curv.isPercent = false;
            curv.ArraySize = 0;
            for (int i = 3; i < ColCount; i++)
            {
                if (dt.Rows[RowCount - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[RowCount - 1][i].ToString()) > 0)
                    {
                        curv.Value.Add(Convert.ToDouble(dt.Rows[RowCount - 1][i].ToString()));
                        curv.names.Add(dataGridView1.Columns[i].HeaderText);
                        curv.ArraySize++;
                    }
                }
            }
            curv.Show();
        }

        private void btnDrawPieCurve_Click(object sender, EventArgs e)
        {
            frmCurve curv = new frmCurve();
            int RowCount = dt.Rows.Count, ColCount = dt.Columns.Count;
            curv.TitleText = lblAcc.Text;
            curv.XAxisTitleText = "الكمية";
            curv.YAxisTitleText = "الأشهر";
            curv.isPie = false;
            curv.isPercent = false;
            curv.ArraySize = 0;
            for (int i = 3; i < ColCount; i++)
            {
                if (dt.Rows[RowCount - 1][i].ToString() != string.Empty)
                {
                    if (Convert.ToDouble(dt.Rows[RowCount - 1][i].ToString()) > 0)
                    {
                        curv.Value.Add(Convert.ToDouble(dt.Rows[RowCount - 1][i].ToString()));
                        curv.names.Add(dataGridView1.Columns[i].HeaderText);
                        curv.ArraySize++;
                    }
                }
            }
        curv.Show();
        }


        #endregion
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemMonthlyQty));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.lblAcc = new System.Windows.Forms.Label();
            this.btnExportToExel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTabName5 = new System.Windows.Forms.Label();
            this.lblTabName4 = new System.Windows.Forms.Label();
            this.lblTabName3 = new System.Windows.Forms.Label();
            this.lblTabName2 = new System.Windows.Forms.Label();
            this.lblTabName1 = new System.Windows.Forms.Label();
            this.btnKey1 = new System.Windows.Forms.Button();
            this.btnKey2 = new System.Windows.Forms.Button();
            this.btnKey3 = new System.Windows.Forms.Button();
            this.btnKey4 = new System.Windows.Forms.Button();
            this.btnKey5 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.btnFalg = new System.Windows.Forms.Button();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnColleps = new System.Windows.Forms.ToolStripButton();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDrawPieCurve = new System.Windows.Forms.Button();
            this.btnShowCurve = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.AutoScroll = true;
            this.tabControl2.AutoSize = true;
            this.tabControl2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.tabControl2.Size = new System.Drawing.Size(280, 490);
            this.tabControl2.TabIndex = 129;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 37);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(832, 17);
            this.lblAcc.TabIndex = 123;
            this.lblAcc.Text = "مبيعات المواد الكمّية الشهرية";
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnExportToExel
            // 
            this.btnExportToExel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExportToExel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportToExel.BackgroundImage")));
            this.btnExportToExel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExportToExel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExel.Location = new System.Drawing.Point(1, 0);
            this.btnExportToExel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExportToExel.Name = "btnExportToExel";
            this.btnExportToExel.Size = new System.Drawing.Size(39, 35);
            this.btnExportToExel.TabIndex = 126;
            this.btnExportToExel.TabStop = false;
            this.btnExportToExel.Tag = "";
            this.toolTip1.SetToolTip(this.btnExportToExel, "تصدير الى ملف اكسل");
            this.btnExportToExel.UseVisualStyleBackColor = false;
            this.btnExportToExel.Click += new System.EventHandler(this.btnExportToExel_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(229, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(39, 35);
            this.btnExit.TabIndex = 127;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(77, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(39, 35);
            this.button4.TabIndex = 124;
            this.button4.Tag = "";
            this.toolTip1.SetToolTip(this.button4, "اعادة تحميل");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(39, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(39, 35);
            this.btnPrint.TabIndex = 125;
            this.btnPrint.Tag = "طباعة";
            this.toolTip1.SetToolTip(this.btnPrint, "طباعة");
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.lblTabName5);
            this.tabPage6.Controls.Add(this.lblTabName4);
            this.tabPage6.Controls.Add(this.lblTabName3);
            this.tabPage6.Controls.Add(this.lblTabName2);
            this.tabPage6.Controls.Add(this.lblTabName1);
            this.tabPage6.Controls.Add(this.btnKey1);
            this.tabPage6.Controls.Add(this.btnKey2);
            this.tabPage6.Controls.Add(this.btnKey3);
            this.tabPage6.Controls.Add(this.btnKey4);
            this.tabPage6.Controls.Add(this.btnKey5);
            this.tabPage6.Controls.Add(this.panel4);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage6.Size = new System.Drawing.Size(286, 91);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "خيارات";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 20);
            this.label2.TabIndex = 130;
            this.label2.Text = "التبويبات";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTabName5
            // 
            this.lblTabName5.Location = new System.Drawing.Point(207, 218);
            this.lblTabName5.Name = "lblTabName5";
            this.lblTabName5.Size = new System.Drawing.Size(106, 21);
            this.lblTabName5.TabIndex = 140;
            this.lblTabName5.Text = "label1";
            // 
            // lblTabName4
            // 
            this.lblTabName4.Location = new System.Drawing.Point(207, 178);
            this.lblTabName4.Name = "lblTabName4";
            this.lblTabName4.Size = new System.Drawing.Size(106, 21);
            this.lblTabName4.TabIndex = 139;
            this.lblTabName4.Text = "label1";
            // 
            // lblTabName3
            // 
            this.lblTabName3.Location = new System.Drawing.Point(207, 132);
            this.lblTabName3.Name = "lblTabName3";
            this.lblTabName3.Size = new System.Drawing.Size(106, 21);
            this.lblTabName3.TabIndex = 138;
            this.lblTabName3.Text = "label1";
            // 
            // lblTabName2
            // 
            this.lblTabName2.Location = new System.Drawing.Point(207, 91);
            this.lblTabName2.Name = "lblTabName2";
            this.lblTabName2.Size = new System.Drawing.Size(106, 21);
            this.lblTabName2.TabIndex = 137;
            this.lblTabName2.Text = "label1";
            // 
            // lblTabName1
            // 
            this.lblTabName1.Location = new System.Drawing.Point(207, 50);
            this.lblTabName1.Name = "lblTabName1";
            this.lblTabName1.Size = new System.Drawing.Size(106, 21);
            this.lblTabName1.TabIndex = 136;
            this.lblTabName1.Text = "label1";
            // 
            // btnKey1
            // 
            this.btnKey1.Location = new System.Drawing.Point(38, 50);
            this.btnKey1.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(161, 23);
            this.btnKey1.TabIndex = 135;
            this.btnKey1.UseVisualStyleBackColor = true;
            this.btnKey1.Click += new System.EventHandler(this.btnKey1_Click);
            // 
            // btnKey2
            // 
            this.btnKey2.Location = new System.Drawing.Point(38, 92);
            this.btnKey2.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(161, 23);
            this.btnKey2.TabIndex = 131;
            this.btnKey2.UseVisualStyleBackColor = true;
            this.btnKey2.Click += new System.EventHandler(this.btnKey2_Click);
            // 
            // btnKey3
            // 
            this.btnKey3.Location = new System.Drawing.Point(38, 134);
            this.btnKey3.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(161, 23);
            this.btnKey3.TabIndex = 132;
            this.btnKey3.UseVisualStyleBackColor = true;
            this.btnKey3.Click += new System.EventHandler(this.btnKey3_Click);
            // 
            // btnKey4
            // 
            this.btnKey4.Location = new System.Drawing.Point(38, 176);
            this.btnKey4.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(161, 23);
            this.btnKey4.TabIndex = 133;
            this.btnKey4.UseVisualStyleBackColor = true;
            this.btnKey4.Click += new System.EventHandler(this.btnKey4_Click);
            // 
            // btnKey5
            // 
            this.btnKey5.Location = new System.Drawing.Point(38, 218);
            this.btnKey5.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(161, 23);
            this.btnKey5.TabIndex = 134;
            this.btnKey5.UseVisualStyleBackColor = true;
            this.btnKey5.Click += new System.EventHandler(this.btnKey5_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(16, 34);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(307, 221);
            this.panel4.TabIndex = 141;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(1, 3);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(823, 393);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabPage1.Size = new System.Drawing.Size(825, 399);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الكشف";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 61);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(833, 429);
            this.tabControl1.TabIndex = 122;
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandAll.Image")));
            this.btnExpandAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(34, 36);
            this.btnExpandAll.Text = "toolStripButton1";
            this.btnExpandAll.ToolTipText = "توسيع كافة خيارات البحث";
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnSwtch
            // 
            this.btnSwtch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwtch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwtch.Image = ((System.Drawing.Image)(resources.GetObject("btnSwtch.Image")));
            this.btnSwtch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSwtch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwtch.Name = "btnSwtch";
            this.btnSwtch.Size = new System.Drawing.Size(34, 36);
            this.btnSwtch.Text = "<<";
            this.btnSwtch.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.btnSwtch.ToolTipText = "اخفاء خبارات البحث";
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            // 
            // btnFalg
            // 
            this.btnFalg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFalg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFalg.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFalg.Image = ((System.Drawing.Image)(resources.GetObject("btnFalg.Image")));
            this.btnFalg.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFalg.Location = new System.Drawing.Point(272, 4);
            this.btnFalg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalg.Name = "btnFalg";
            this.btnFalg.Size = new System.Drawing.Size(283, 31);
            this.btnFalg.TabIndex = 130;
            this.btnFalg.TabStop = false;
            this.btnFalg.Tag = "";
            this.btnFalg.Text = "مجال العمليات لا يتضمن كافة الحركات في اليومية";
            this.btnFalg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFalg.UseVisualStyleBackColor = true;
            this.btnFalg.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(207)))), ((int)(((byte)(245)))));
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSwtch,
            this.btnExpandAll,
            this.btnColleps});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(37, 490);
            this.toolStrip2.TabIndex = 128;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnColleps
            // 
            this.btnColleps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColleps.Image = ((System.Drawing.Image)(resources.GetObject("btnColleps.Image")));
            this.btnColleps.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnColleps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColleps.Name = "btnColleps";
            this.btnColleps.Size = new System.Drawing.Size(34, 36);
            this.btnColleps.Text = "toolStripButton1";
            this.btnColleps.ToolTipText = "تجميع خيارات البحث";
            this.btnColleps.Click += new System.EventHandler(this.btnColleps_Click);
            // 
            // btnAccStatment
            // 
            this.btnAccStatment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccStatment.Image = ((System.Drawing.Image)(resources.GetObject("btnAccStatment.Image")));
            this.btnAccStatment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAccStatment.Location = new System.Drawing.Point(115, 0);
            this.btnAccStatment.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.Size = new System.Drawing.Size(39, 35);
            this.btnAccStatment.TabIndex = 131;
            this.btnAccStatment.TabStop = false;
            this.btnAccStatment.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnAccStatment, "حركة المادة");
            this.btnAccStatment.UseVisualStyleBackColor = true;
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            // 
            // btnDrawPieCurve
            // 
            this.btnDrawPieCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrawPieCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawPieCurve.Image")));
            this.btnDrawPieCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDrawPieCurve.Location = new System.Drawing.Point(191, 0);
            this.btnDrawPieCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnDrawPieCurve.Name = "btnDrawPieCurve";
            this.btnDrawPieCurve.Size = new System.Drawing.Size(39, 35);
            this.btnDrawPieCurve.TabIndex = 133;
            this.btnDrawPieCurve.TabStop = false;
            this.btnDrawPieCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnDrawPieCurve, "رسم مخطط بياني غرافيتي");
            this.btnDrawPieCurve.UseVisualStyleBackColor = true;
            this.btnDrawPieCurve.Click += new System.EventHandler(this.btnDrawPieCurve_Click);
            // 
            // btnShowCurve
            // 
            this.btnShowCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCurve.Image")));
            this.btnShowCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowCurve.Location = new System.Drawing.Point(153, 0);
            this.btnShowCurve.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.btnShowCurve.Name = "btnShowCurve";
            this.btnShowCurve.Size = new System.Drawing.Size(39, 35);
            this.btnShowCurve.TabIndex = 132;
            this.btnShowCurve.TabStop = false;
            this.btnShowCurve.Tag = "كشف حساب";
            this.toolTip1.SetToolTip(this.btnShowCurve, "رسم مخطط بياني باي");
            this.btnShowCurve.UseVisualStyleBackColor = true;
            this.btnShowCurve.Click += new System.EventHandler(this.btnShowCurve_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip2.Size = new System.Drawing.Size(306, 26);
            // 
            // btnSumCol
            // 
            this.btnSumCol.Image = ((System.Drawing.Image)(resources.GetObject("btnSumCol.Image")));
            this.btnSumCol.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Size = new System.Drawing.Size(305, 22);
            this.btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
            this.btnSumCol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExportToExel);
            this.panel1.Controls.Add(this.btnAccStatment);
            this.panel1.Controls.Add(this.btnDrawPieCurve);
            this.panel1.Controls.Add(this.btnFalg);
            this.panel1.Controls.Add(this.btnShowCurve);
            this.panel1.Controls.Add(this.lblAcc);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(833, 61);
            this.panel1.TabIndex = 134;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(37, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(1114, 490);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 135;
            // 
            // frmItemMonthlyQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 490);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmItemMonthlyQty";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "مبيعات المواد الكمّية الشهرية";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemMonthlyQty_FormClosing);
            this.Shown += new System.EventHandler(this.frmItemMonthlyQty_Shown);
            this.Enter += new System.EventHandler(this.frmItemMonthlyQty_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemMonthlyQty_KeyDown);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Button btnExportToExel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTabName5;
        private System.Windows.Forms.Label lblTabName4;
        private System.Windows.Forms.Label lblTabName3;
        private System.Windows.Forms.Label lblTabName2;
        private System.Windows.Forms.Label lblTabName1;
        private System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.Button btnKey2;
        private System.Windows.Forms.Button btnKey3;
        private System.Windows.Forms.Button btnKey4;
        private System.Windows.Forms.Button btnKey5;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripButton btnExpandAll;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnFalg;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnColleps;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnDrawPieCurve;
        private System.Windows.Forms.Button btnShowCurve;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
