/*
 * Shows the cheques returned by checque_alarm in a read-only grid and lets the user act on the
 * selected row's document number, which is always read from the column named "المستند".
 * btnReload_Click fills the grid and sizes its columns. Every other action (execute, cancel
 * execution, extend the alarm date, update the bank) ends by clicking btnReload again, so the grid
 * is rebuilt after each change. Execute, cancel and bank update also call update_all_balance after
 * that reload. Group printing of attachments runs through the shared dgvDocAttAch, SelectedRow,
 * att and loding fields, so btnPrintGroup_Click must set them before call_AddDocToPrint runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.Properties;
using ALTENIX.BL;
using System.Security.Principal;

namespace ALTENIX.PL.Account.AccStatment
{
    public partial class frmChequeAlarm : Form
    {
        /// <summary>
        /// Builds the designer controls first, because the tooltip helper and the double-buffer
        /// switch below both act on controls that InitializeComponent creates.
        /// </summary>
        public frmChequeAlarm()
        {
            InitializeComponent();
            // ToolTripText is handed this form and toolTip1, and Apply_toolTip is run once over
            // the form's controls.
            ToolTripText _tripText = new ToolTripText();
            _tripText.frm = this;
            _tripText.tip = toolTip1;
            _tripText.Apply_toolTip();
            // DoubleBuffered is a protected Control property, so it is set through reflection.
            // Double buffering the grid cuts flicker from the custom drawing in
            // dataGridView2_CellPainting.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance |
System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView2, true, null);
        }
        /// <summary>
        /// Grid that AddDocToPrint reads; btnPrintGroup_Click sets it to dataGridView2 just before
        /// call_AddDocToPrint.
        /// </summary>
        private DataGridView dgvDocAttAch;
        /// <summary>
        /// Collects the documents chosen for group printing; AddDocToPrint clears it before each
        /// run.
        /// </summary>
        GetAttach att = new GetAttach();
        /// <summary>
        /// Progress dialog shared by call_AddDocToPrint, which shows it modally, and AddDocToPrint,
        /// which updates and closes it.
        /// </summary>
        frmLoading1 loding = new frmLoading1();
        Gen acc = new Gen();
        records rec = new records();
        Gen gen = new Gen();


        #region الدوال
        /// <summary>
        /// When true, AddDocToPrint takes every grid row; when false, it takes only the selected
        /// rows. It is set from rdbAll in btnPrintGroup_Click.
        /// </summary>
        bool SelectedRow = false;
        #region auto_col

        /// <summary>
        /// Spreads the grid's unused width evenly over the visible columns. It then locks each
        /// column at its new width through MinimumWidth.
        /// </summary>
        void auto_col(DataGridView dgv)
        {
            // With no columns there is nothing to size, and the split below would divide by zero
            // visible columns.
            if (dgv.ColumnCount == 0) return;

            int colsWidth = 0;
            int Area_rec = 0;
            int vis_cols = 0;
            int vertical_width = 0;

            // Turning off auto-size would let a column snap back, so each current width is saved
            // and written back after the mode change. MinimumWidth drops to 2 so the width write
            // is not clamped by an earlier minimum.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                int tmp_Col_width = dgv.Columns[i].Width;
                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgv.Columns[i].Width = tmp_Col_width;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible)
                {
                    colsWidth += dgv.Columns[i].Width;
                    vis_cols++;
                }
            }
            // The vertical scroll bar only takes room when the visible rows are taller than the
            // grid, so only then is its width held back.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
            {
                vertical_width = SystemInformation.VerticalScrollBarWidth;
            
            }
            else
            {
                vertical_width = 0;
            
            }
            
            
            // Example: grid 1142 wide, visible columns summing to 800, row header 41, no scroll
            // bar gives 1142 - 800 - 41 - 0 = 301 spare pixels.
            Area_rec = dgv.Width - colsWidth - dgv.RowHeadersWidth - vertical_width;
            

            // When the columns already overflow, widths are left as they are and nothing is
            // shrunk.
            if (Area_rec < 0) return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {

                if (dgv.Columns[i].Visible)
                {
                    // Integer division: 301 spare pixels over 5 visible columns adds 60 to each,
                    // and the 1 pixel left over stays unused.
                    dgv.Columns[i].Width += (Area_rec / vis_cols);
                    // Raising MinimumWidth to the new width stops the user from dragging a column
                    // narrower than this even share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
               

            }
        }
        #endregion
        #region  resize_dgv(DataGridView dgv)
        /// <summary>
        /// Makes every column non-sortable, then spreads spare width across dataGridView2 through
        /// auto_col.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Sorting is turned off; with it, a header click would reorder the rows, and the
                // appended blank row would no longer be the last one that CellPainting draws as
                // plain background.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            auto_col(dataGridView2);

        }
        #endregion
        /// <summary>
        /// Runs from the Shown event so the form is on screen before the first data load.
        /// </summary>
        void load()
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview lets frmChequeAlarm_KeyDown see Escape even while the grid has focus.
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            // The first load goes through the same reload button that the action handlers use to
            // refresh.
            btnReload.PerformClick();
        }
        #endregion

        #region الأحداث

        private void btnExit_Click(object sender, EventArgs e)
        {

            this.Close();
        }
        /// <summary>
        /// Opens the document of the double-clicked row through searchDoc, with this form passed
        /// in.
        /// </summary>
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has row index -1 and is left to
            // dataGridView2_ColumnHeaderMouseDoubleClick.
            if (e.RowIndex == -1) return;
            int rowIndex = dataGridView2.CurrentCell.RowIndex;
            int colIndex = dataGridView2.CurrentCell.ColumnIndex;
            for (int i = 0; i < dataGridView2.Columns.Count; i++)
            {
                // When several columns share the name, the last one wins. When none matches, the
                // current cell's column is used.
                if (dataGridView2.Columns[i].Name == "المستند") colIndex = i;
            }
            searchDoc obj = new searchDoc();
            obj.search_doc(dataGridView2.Rows[rowIndex].Cells[colIndex].Value.ToString(), this);
        }
        /// <summary>
        /// Opens a column search form for the double-clicked header, bound to this grid, that
        /// column and the current row.
        /// </summary>
        private void dataGridView2_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int colIndex = dataGridView2.Columns[e.ColumnIndex].Index;

                frmColumnsSearch frmC = new frmColumnsSearch();
                // enable_replace is set to 1 only when the column reports ReadOnly.
                if (dataGridView2.Columns[colIndex].ReadOnly) frmC.enable_replace = 1; ;

                frmC.lblColName.Text = dataGridView2.Columns[e.ColumnIndex].Name;
                frmC.dgv = dataGridView2;
                if (dataGridView2.CurrentCell != null) frmC.selectedRow = dataGridView2.CurrentCell.RowIndex;
                frmC.col = dataGridView2.Columns[e.ColumnIndex].Index;


                // Any frmColumnsSearch already open is closed first, so only one is open at a
                // time. The new instance is not yet in OpenForms, so it is not the one closed.
                Form fc = Application.OpenForms["frmColumnsSearch"];
                if (fc != null) fc.Close();

                // Shown modeless and owned by this form, so the grid stays usable while searching.
                frmC.Show(this);


            }
        }
        /// <summary>
        /// Draws headers, row numbers and the final row itself and sets Handled. Default painting
        /// then runs only for ordinary data cells.
        /// </summary>
        private void dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView2 == null) return;


            StringFormat stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.Word;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            stringFormat.Alignment = StringAlignment.Center;
            SolidBrush gridBrush = new SolidBrush(Color.Black);
            #region X,Y,Width,Heigth
            float cellXpos;

            int Y = e.CellBounds.Y;
            cellXpos = e.CellBounds.X;
            int Width = e.CellBounds.Width;
            int Heigth = e.CellBounds.Height;
            // Header text is drawn 5 pixels below the cell top; the height is not reduced, so the
            // text may run past the bottom edge.
            RectangleF cellTextBounds = new RectangleF((float)cellXpos, Y + 5, Width, Heigth);
            // Border pen in the grid's own line colour, used for the header and last-row outlines.
            Pen p = new Pen(this.dataGridView2.GridColor);
            p.Width = 1;
            #endregion
            #region header_Text
            // Index -1 covers the top-left corner cell, which gets the background image and border
            // but no text.
            for (int i = -1; i < dataGridView2.ColumnCount; i++)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);


                    if (i != -1) e.Graphics.DrawString(dataGridView2.Columns[i].HeaderText, font, gridBrush, cellTextBounds, stringFormat);

                    e.Graphics.DrawRectangle(p, cellXpos, Y, Width, Heigth);

                    // Handled stops the grid from drawing its default header over the image.
                    e.Handled = true;
                    gridBrush.Dispose();

                }
            }
            #endregion
            #region rows_Number
            // Row headers show 1-based numbers: row index 0 is drawn as "1", whatever the
            // underlying data holds.
            for (int i = 0; i < dataGridView2.RowCount; i++)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {

                    Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush gridBrush2 = new SolidBrush(Color.Black);

                    e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), font, gridBrush2, e.CellBounds, stringFormat);

                    e.Handled = true;
                    gridBrush2.Dispose();


                }
            }
            #endregion

            // The last row is the blank row btnReload_Click appends. Each of its cells is drawn as
            // background with a border and no value.
            if (e.RowIndex == dataGridView2.Rows.Count - 1)
            {
                Font font = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush gridBrush2 = new SolidBrush(Color.Black);

                e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
                e.Graphics.DrawRectangle(p, cellXpos, Y, Width, Heigth);

                e.Handled = true;
                gridBrush2.Dispose();



            }
        }
        /// <summary>
        /// Executes the current row's cheque, setting its status to "حصّل" with a date chosen by
        /// the user. It passes several permission, status and date checks first, and any refusal or
        /// cancel leaves the data unchanged.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            // Column 4 of the user's chech_admin_user row is a read-only flag; when it is true,
            // nothing further is checked.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                

                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();

            }
            else
            {

                // Column 5 must be true for the user to be allowed to execute.
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()) == false)
                {

                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();


                }
                else
                {


                    if (dataGridView2.Rows.Count == 0) return;
                    this.dataGridView2.Focus();
                    ALTENIX.PL.frmSelectDate frm = new ALTENIX.PL.frmSelectDate();
                    bool ok = false, ok1 = false;

                    ALTENIX.BL.Gen coGen = new ALTENIX.BL.Gen();
                    int colIndex = 0;
                    for (int i = 0; i < dataGridView2.Columns.Count; i++)
                    {
                        if (dataGridView2.Columns[i].Name == "المستند") colIndex = i;
                    }
                    // The document must be known to getCheqToExcute. Each later check runs the
                    // lookup again and reads a field of its first row.
                    if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows.Count == 0) return;
                    // Field 2 of the lookup is the status; a cheque already at "حصّل" is not
                    // executed twice.
                    if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows[0][2].ToString() == "حصّل")
                    {
                        frmOK.get_Ok.lblText.Text = "الشيك منفذ حالياً" + "\n" + "Cheque Exeucted Currently";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    // Field 3 is the cheque type; "شيك ضمان" needs an extra confirmation before
                    // the normal one.
                    if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows[0][3].ToString() == "شيك ضمان")
                    {

                        frmTowBtn.get_TowBtn.lblText.Text = "الشيك المحدد من نوع شيك ضمان متابعة ؟" + "\n" + " The Cheque Type is Guarantee Continue";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        // The dialogs in this handler treat select == 1 as "continue"; any other
                        // value ends the handler.
                        if (frmTowBtn.get_TowBtn.select != 1) return;

                    }

                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تنفيذ الشيك ؟" + "\n" + "Do you really to execute Cheque";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();

                    if (frmTowBtn.get_TowBtn.select == 1)
                    {

                        frm.lblDate.Text = "تاريخ تنفيذ الدفعة" + "\n" + "Payment execution date";
                        // The proposed date comes from cell 6 of the current row by position, not
                        // by column name, so it depends on checque_alarm's column order.
                        frm.dtpDate.Value = Convert.ToDateTime(dataGridView2.CurrentRow.Cells[6].FormattedValue.ToString());
                        frm.ShowDialog();
                        if (frm.select == 1)
                        {
                            // Today is rebuilt from the short date string, which gives midnight.
                            // Any time on the current day therefore does not count as back-dated.
                            if (frm.dtpDate.Value < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                            {
                                ok = true;
                                frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟" + "\n" + "Insert Operation in A Previous Date";

                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) return;

                            }
                            // Columns 1 and 2 of get_co_name's first row bound the financial
                            // period. The start is compared against the full value and the end
                            // against the date only, so a time on the last day still passes.
                            if ((frm.dtpDate.Value < Convert.ToDateTime(coGen.get_co_name().Rows[0][1].ToString())) || (frm.dtpDate.Value.Date > Convert.ToDateTime(coGen.get_co_name().Rows[0][2].ToString())) )
                            {
                                ok1 = false;
                                frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟" + "\n" + "Date Outside Actual Financial Period , Are You Sure";

                                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                                frmTowBtn.get_TowBtn.ShowDialog();
                                if (frmTowBtn.get_TowBtn.select != 1) return;

                            }
                            
                            
                            // When column 1 of get_admin_option's first row is false, a back-dated
                            // execution flagged above is refused, even after the user confirmed
                            // it.
                            if (Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) == false)
                                if (ok == true || ok1 == true)
                                {
                                    frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق" + "\n" + "Security Error Unauthorized operation";
                                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    frmOK.get_Ok.ShowDialog();
                                    return;
                            }

                            // The document number, new status and chosen date are passed to
                            // execute_cheq. The success message follows without checking a result.
                            rec.execute_cheq(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString(), "حصّل", frm.dtpDate.Value);
                            frmOK.get_Ok.lblText.Text = "تم تنفيذ الشيك بنجاح";
                            frmOK.get_Ok.lblText.ForeColor = Color.Black;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                            frmOK.get_Ok.ShowDialog();

                            // The grid is reloaded before update_all_balance runs.
                            btnReload.PerformClick();

                            gen.update_all_balance();
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Cancels the execution of the current row's cheque by setting it back to "معلق". It needs
        /// the user's column 3 cancel permission and a cheque that is not already in that status.
        /// </summary>
        private void btnUnPostAll_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                // Column 3 of the chech_admin_user row gates cancelling, as column 5 gates
                // executing in btnPost_Click.
                if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()) == false)
                {

                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else
                {

                    if (dataGridView2.Rows.Count == 0) return;
                    this.dataGridView2.Focus();
                    int colIndex = 0;
                    for (int i = 0; i < dataGridView2.Columns.Count; i++)
                    {
                        if (dataGridView2.Columns[i].Name == "المستند") colIndex = i;
                    }
                    if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows.Count == 0) return;
                    // A cheque already at "معلق" has nothing to cancel, so the handler stops.
                    if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows[0][2].ToString() == "معلق")
                    {
                        frmOK.get_Ok.lblText.Text = "الشيك معلق حالياً";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تنفيذ الشيك ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {

                        // The third argument is an empty string; the grid is refreshed and
                        // balances recomputed afterwards, as after execution.
                        rec.cancel_cheq(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString(), "معلق", "");
                        btnReload.PerformClick();

                        gen.update_all_balance();

                    }
                }
            }

        }
        /// <summary>
        /// Refreshes the grid from checque_alarm and sizes each column to its longest text. Every
        /// action on this form ends by calling this handler through PerformClick.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
                // Field 7 of get_owner's first row is the only argument passed to checque_alarm.
                DataTable dt = acc.checque_alarm(acc.get_owner().Rows[0][7].ToString());
                // Appends one empty row after the data; CellPainting draws it as plain background.
                dt.Rows.Add();

                dataGridView2.DataSource = dt;
                // For each column, keeps the longest string over all rows, starting from "". On a
                // tie the earlier value stays. Example: "12", "1500", "" gives "1500".
                var maxLength = from col in Enumerable.Range(0, dt.Columns.Count)
                                select dt.AsEnumerable().Select(row => row[col].ToString()).OfType<string>().Aggregate("", (output, next) => next.Length > output.Length ? next : output);
                // Grid columns are matched to table columns by index. A column whose longest text
                // is "" keeps its minimum width, and the others get the measured pixel width of
                // that text in the grid font.
                for (int i = 0; i < dataGridView2.Columns.Count; i++)
                    if (!maxLength.ToList()[i].Equals(""))
                        dataGridView2.Columns[i].MinimumWidth =
                            TextRenderer.MeasureText(maxLength.ToList()[i].ToString(), dataGridView2.Font).Width;
                // With minimums set from the data, resize_dgv shares out any remaining width.
                resize_dgv(dataGridView2);
                
        }
        /// <summary>
        /// Passes the grid and the window title to frmExportToExel, which does the export in its
        /// own modal dialog.
        /// </summary>
        private void btnExportToExel_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            frmExportToExel _frmExportToExel = new frmExportToExel();
            _frmExportToExel.dgv = dataGridView2;
            _frmExportToExel.titl = this.Text;
            _frmExportToExel.ShowDialog();

        }
        /// <summary>
        /// Escape closes the form; KeyPreview, set in load, makes this work from any control.
        /// </summary>
        private void frmChequeAlarm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Opens frmDocNovigate for the current row's document. The ID it receives depends on which
        /// attachment lookup finds the document.
        /// </summary>
        private void btnShowAttach_Click(object sender, EventArgs e)
        {
            dataGridView2.Focus();
            if (dataGridView2.Rows.Count == 0) return;
            ALTENIX.BL.Gen g = new Gen();
            int index_R = dataGridView2.CurrentCell.RowIndex;
            int index_C = dataGridView2.CurrentCell.ColumnIndex;
            frmDocNovigate frmD = new frmDocNovigate();
            for (int col = 0; col < dataGridView2.Columns.Count; col++)
            {
                // The document column replaces the current column; if none is named "المستند", the
                // current cell's column is used.
                if (dataGridView2.Columns[col].Name == "المستند") index_C = col;
            }
            // A match in get_cash_Attach supplies the ID from field 0 of its first row and sets
            // IsCash.
            if (g.get_cash_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows.Count > 0)
            {
                frmD.ID = g.get_cash_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows[0][0].ToString();
                frmD.IsCash = true;

            }
            // A match in get_open_chic_Attach also overwrites the ID and sets IsChic, so when both
            // match the cheque lookup's ID is used with both flags set.
            if (g.get_open_chic_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows.Count > 0)
            {
                frmD.ID = g.get_open_chic_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows[0][0].ToString();
                frmD.IsChic = true;
            }
            // With no match in either lookup, the document number itself is passed as the ID.
            if (g.get_cash_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows.Count == 0 && g.get_open_chic_Attach(dataGridView2.Rows[index_R].Cells[index_C].Value.ToString()).Rows.Count == 0)
                frmD.ID = dataGridView2.Rows[index_R].Cells[index_C].Value.ToString();
            frmD.ShowDialog();
        }
        private void frmChequeAlarm_Shown(object sender, EventArgs e)
        {
            load();
            // auto_col runs again after load; the extra pass works on columns already locked by
            // MinimumWidth.
            auto_col(dataGridView2);

        }
        /// <summary>
        /// Prints the grid with the label text as title and the form's Name passed along.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            PrintDGV.Print_DataGridView(dataGridView2, lblTitle.Text, this.Name);
        }
        /// <summary>
        /// col_sum works on the grid's current selection and column, as the context menu entry
        /// offers.
        /// </summary>
        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen gen = new Gen();

            gen.col_sum(dataGridView2);
        }
        /// <summary>
        /// Right-click shows the context menu at the cursor, but only when the grid has rows.
        /// </summary>
        private void dataGridView2_MouseClick(object sender, MouseEventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Cursor.Position);
            }
        }
        /// <summary>
        /// Copies each formatted cell's value text into its tooltip, so truncated text can be read
        /// on hover.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cel = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cel.ToolTipText = e.Value.ToString();
        }
        /// <summary>
        /// Fills att with the documents to print for each chosen row of dgvDocAttAch, updating the
        /// shared progress dialog as it goes. It must run on the UI thread because it touches
        /// controls.
        /// </summary>
        private void AddDocToPrint()
        {
            // Clears the previous run's list so documents are not printed twice.
            att.RemoveDocAttach();
            loding.progressBar1.Maximum = dgvDocAttAch.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار جلب المرفقات";
            loding.lblMax.Text = dgvDocAttAch.Rows.Count.ToString();
            loding.Update();
            for (var i = 0; i < dgvDocAttAch.Rows.Count; i++)
            {
                // A row is skipped only when it is not selected and SelectedRow (all rows) is
                // false.
                if (dgvDocAttAch.Rows[i].Selected == false && SelectedRow == false)
                { }

                else
                {
                    // A row matching neither attachment lookup is added by its own document number
                    // with both flags false. A cash match is added with (false, true) and a cheque
                    // match with (true, false). A row matching both adds two entries.
                    if (gen.get_cash_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count == 0 && gen.get_open_chic_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count == 0)
                        att.Add_DocToPrint(dgvDocAttAch.Rows[i].Cells["المستند"].FormattedValue.ToString(), false, false);

                    if (gen.get_cash_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count > 0)
                    {
                        att.Add_DocToPrint(gen.get_cash_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows[0][0].ToString(), false, true);
                    }
                    if (gen.get_open_chic_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows.Count > 0)
                    {
                        att.Add_DocToPrint(gen.get_open_chic_Attach(dgvDocAttAch.Rows[i].Cells["المستند"].Value.ToString()).Rows[0][0].ToString(), true, false);
                    }
                    // Progress follows the row index, not a count of processed rows. With rows 2
                    // and 7 selected, the bar jumps to 3 and then to 8.
                    loding.progressBar1.Value = i + 1;
                    loding.lblCounter.Text = (i + 1).ToString();
                    loding.Update();
                }
            }

        }
        /// <summary>
        /// Starts the background worker, then blocks on the modal progress dialog until the work
        /// closes it, and then opens the print form.
        /// </summary>
        public void call_AddDocToPrint()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork_Add_Doc);
            worker.RunWorkerAsync();
            // The worker's Invoke can only run once the UI thread pumps messages, which happens
            // inside this ShowDialog. AddDocToPrint therefore runs while the dialog is open, and
            // its Close ends this call.
            loding.ShowDialog();
            loding.Update();
            // Opened only after the list in att is complete.
            frmPrintAttachInReport.get_PrintAttachInReport.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread but immediately marshals the whole job onto the UI thread
        /// through Invoke.
        /// </summary>
        public void worker_DoWork_Add_Doc(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks the worker until the delegate finishes, so the worker ends only after
            // the dialog is closed.
            this.Invoke((MethodInvoker)delegate
            {
                loding.Update();

                AddDocToPrint();
                loding.Close();

            });
        }
        /// <summary>
        /// Asks whether to print attachments for all rows or only the selected ones, then starts
        /// the collection over dataGridView2.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            frmSelectRowPrintAttach.get_SelectRowPrintAttach.ShowDialog();
            // select == 1 confirms the dialog; rdbAll checked means every row.
            if (frmSelectRowPrintAttach.get_SelectRowPrintAttach.select == 1)
                SelectedRow = frmSelectRowPrintAttach.get_SelectRowPrintAttach.rdbAll.Checked;

            else
                return;
            // dgvDocAttAch must be set here, because AddDocToPrint reads only that field.
            dgvDocAttAch = this.dataGridView2;
            if (dgvDocAttAch == null) return;
            call_AddDocToPrint();
        }

        /// <summary>
        /// Moves the current cheque's alarm date. Only the read-only flag is checked; no extra
        /// permission column is used.
        /// </summary>
        private void btnDateExtend_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count == 0) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {

                if (dataGridView2.Rows.Count == 0) return;
                this.dataGridView2.Focus();
                frmExtenChekDate frmEx = new frmExtenChekDate();
                int colIndex = 0;
                for (int i = 0; i < dataGridView2.Columns.Count; i++)
                {
                    if (dataGridView2.Columns[i].Name == "المستند") colIndex = i;
                }
                if (rec.getCheqToExcute(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows.Count == 0) return;
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تمديد تاريخ التنبيه على الشيك ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // The new date and remarks come from frmExtenChekDate and are saved only when
                    // its select is 1.
                    frmEx.ShowDialog();
                    if (frmEx.select == 1)
                    {
                        // Saves the date, remarks and document number, then reloads; balances are
                        // not recomputed because no posting changes.
                        gen.ExtendChkDate(frmEx.dtpDate.Value, frmEx.textRemarks.Text, dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString());
                        btnReload.PerformClick();
                    }

                }
            }
        }

        /// <summary>
        /// Opens frmUpdateBankAcc for the current cheque and, when it reports success, reloads the
        /// grid and recomputes balances.
        /// </summary>
        private void btnUpdateBank_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.AccStatment accountaccs = new ALTENIX.BL.AccStatment();
            if (dataGridView2.Rows.Count == 0) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()) == true)
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                this.dataGridView2.Focus();

                int colIndex = 0;
                for (int i = 0; i < dataGridView2.Columns.Count; i++)
                {
                    if (dataGridView2.Columns[i].Name == "المستند") colIndex = i;
                }
                frmUpdateBankAcc fr = new frmUpdateBankAcc();
                // Only documents that get_Acc_chic_update_bank returns rows for can be updated;
                // others return silently.
                if (accountaccs.get_Acc_chic_update_bank(dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString()).Rows.Count == 0)
                    return;

                fr.Doc = dataGridView2.CurrentRow.Cells[colIndex].FormattedValue.ToString();

                fr.ShowDialog();

                // select == 1 from the dialog means a change was saved, so the grid and balances
                // are refreshed in the same order as after execution.
                if (fr.select == 1)
                {
                    this.btnReload.PerformClick();
                    gen.update_all_balance();
                }

            }
        }
        #endregion
    }
}
