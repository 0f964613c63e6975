/*
 * Splits a quantity of material into parts and spreads its value over the product rows of a grid.
 * The user enters parts per unit in txtPart. txtPart_Leave then derives a part price and a part
 * total from the read-only boxes txtQty and txtPrice, which this class reads but never sets.
 * callBalance recomputes each row's price, value and part count and sums them into the strings
 * amt2, amt4 and amt5, which CellPainting draws on the last grid row, kept as a totals row. btnOK
 * checks those totals against the header boxes, asks for confirmation, lets adjustPrice absorb any
 * value gap into one row's price, and sets select to 1 before closing. Every number is formatted
 * with a decimal-place string read from the first row of Point_DT.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Cancel, Escape and the exit button all close the form with select still 0; only a confirmed
    /// adjustment in btnOK_Click sets it to 1.
    /// </summary>
    public class frmProdectionPross : Form
    {
        private Label lbl1;
        private Label label1;
        private Label label2;
        public TextBox txtQty;
        public TextBox txtPrice;
        /// <summary>
        /// The only editable header box and first in tab order; its Leave handler keeps
        /// txtPartPrice and txtPartTotal in step with it.
        /// </summary>
        public TextBox txtPart;
        public TextBox txtPartPrice;
        private Label label3;
        protected Button btnOK;
        protected Button btnCancel;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Columns by index: 0 product, 1 parts per product unit, 2 quantity, 3 price (column 1 ×
        /// part price), 4 value (quantity × price), 5 total parts (quantity × column 1); only 1 and
        /// 2 stay editable after Load, and the last row carries totals.
        /// </summary>
        public DataGridView dataGridView1;
        public TextBox txtPartTotal;
        private Label label4;
        private Button btnExit;
        private ToolTip toolTip1;
        public Label lblTitle;
        /// <summary>
        /// Target value of the material; btnOK_Click and adjustPrice compare it with amt4.
        /// </summary>
        public TextBox txtTotal;
        private Label label5;
        public Label label6;

        /// <summary>
        /// Set by adjustPrice and never reset; once true, callBalance stops rewriting column 3 from
        /// the part price, so adjusted prices survive later recalculation.
        /// </summary>
        bool AutoPrice = false;
        /// <summary>
        /// amt2, amt4 and amt5 hold the formatted sums of quantity, value and total parts from
        /// callBalance; they are painted on the totals row and parsed back for the OK checks.
        /// </summary>
        string amt2 = "";
        string amt4 = "";
        string amt5 = "";
        /// <summary>
        /// Public result flag read after the form closes.
        /// </summary>
        public int select = 0;       
        /// <summary>
        /// Filled when the dialog is made and again by Load. Every format string reads Rows[0]; under
        /// Mono the grid leaves its current cell while the dialog is shown, before Load, and
        /// dataGridView1_CellLeave runs callBalance then.
        /// </summary>
        DataTable Point_DT = new DataTable();
        Gen gen = new Gen();
        /// <summary>
        /// txtTotal minus amt4, recomputed in btnOK_Click and adjustPrice before each use.
        /// </summary>
        double Diff = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting SelectionMode here overrides the FullRowSelect set in InitializeComponent, so a
        /// click on a cell selects that cell, not its row.
        /// </summary>
        public frmProdectionPross()
        {
            InitializeComponent();
            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            Point_DT = gen.get_owner();
        }
        /// <summary>
        /// Worked example: txtPrice 10, txtQty 4 and txtPart 5 give a part price of 10 / 5 = 2 and
        /// a part total of 4 × 5 = 20, each then formatted with its decimal places.
        /// </summary>
        private void txtPart_Leave(object sender, EventArgs e)
        {
            // A count that does not parse as a decimal is cleared, as chk_numiric clears a cell,
            // and so is 0, which the price is divided by.
            Decimal d;
            if (!Decimal.TryParse(txtPart.Text, out d) || d == 0)
                txtPart.Clear();

            // If either input is empty the derived box is cleared, so no stale value survives.
            if (txtPrice.Text != string.Empty && txtPart.Text != string.Empty)
            {
                txtPartPrice.Text = (Convert.ToDouble(txtPrice.Text) / Convert.ToDouble(txtPart.Text)).ToString();
                // The format is "#,0." followed by the column 18 string; with "00" there, 2 would
                // show as "2.00".
                txtPartPrice.Text = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPartPrice.Text)));
            }
            else
                txtPartPrice.Clear();

            if (txtQty.Text != string.Empty && txtPart.Text != string.Empty)
            {
                txtPartTotal.Text = (Convert.ToDouble(txtQty.Text) * Convert.ToDouble(txtPart.Text)).ToString();
                txtPartTotal.Text = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(txtPartTotal.Text)));
            }
            else
                txtPartTotal.Clear();
            

            if (txtPart.Text != string.Empty)
                txtPart.Text = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(txtPart.Text)));
        }
        /// <summary>
        /// Validates in order: parts per unit set, then part totals equal, then value; only the
        /// last path can adjust prices and close.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Recomputes first, so amt4 and amt5 reflect the grid as currently edited.
            callBalance();

            Diff = Convert.ToDouble(txtTotal.Text) - Convert.ToDouble(amt4);

            if (txtPart.Text == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "عدد الاجزاء للكمية الواحدة غير محدد";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (Convert.ToDouble(txtPartTotal.Text) != Convert.ToDouble(amt5))
            {
                frmOK.get_Ok.lblText.Text = "اجمالي عدد الاجزاء لا يساوي عدد الأجزاء الكلي";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
               // A value mismatch only shows a notice; the flow goes on to the confirmation, where
               // accepting lets adjustPrice close the gap.
               if (Diff != 0)
               {
                    frmOK.get_Ok.lblText.Text = "اجمالي قيمة المادة لا يساوي قيمة المنتجات";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog(); 
                }

                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "سأوقوم بمعايرة سعر المنتجات";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.ShowDialog();

                // The two-button dialog leaves select at 0 when the user declines, and this form
                // then stays open for further edits.
                if (frmTowBtn.get_TowBtn.select == 0)
                    return;
                else
                {
                    adjustPrice();
                    select = 1;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Runs on Load, on every cell leave or end of edit, and before OK. It reads
        /// FormattedValue, so it parses text that is already grouped and rounded. Rows with an
        /// empty product cell get empty computed cells and add nothing to the totals.
        /// </summary>
        private void callBalance()
        {            
            double amt1 = 0;
            double amt3 = 0;
            double s5 = 0;
               
            chk_numiric(1);
            chk_numiric(2);

            // Stops before the last row, which holds totals, not data.
            for (int  i = 0; i < this.dataGridView1.Rows.Count - 1; i++)
            {
                if (!AutoPrice)
                {
                    // Price = parts per unit × part price; e.g. 3 parts at 2 each gives 6.
                    if (this.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty && this.txtPartPrice.Text != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    {
                        this.dataGridView1.Rows[i].Cells[3].Value = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString()) * Convert.ToDouble(txtPartPrice.Text);
                        this.dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[3].Value.ToString())));
                    }
                    else
                        this.dataGridView1.Rows[i].Cells[3].Value = "";
                }
                // Value uses the price just written above, so the order of these blocks matters.
                if (this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                {
                    this.dataGridView1.Rows[i].Cells[4].Value = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString()) * Convert.ToDouble(this.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString());
                    this.dataGridView1.Rows[i].Cells[4].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[4].Value.ToString())));
                }
                else
                    this.dataGridView1.Rows[i].Cells[4].Value = "";

                if (this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                {
                    this.dataGridView1.Rows[i].Cells[5].Value = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString()) * Convert.ToDouble(this.dataGridView1.Rows[i].Cells[1].FormattedValue.ToString());
                    this.dataGridView1.Rows[i].Cells[5].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[5].Value.ToString())));
                }
                else
                    this.dataGridView1.Rows[i].Cells[5].Value = "";



                // Totals count only rows that name a product and have the cell filled.
                if (this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    amt1 = amt1 + Convert.ToDouble(this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString());
               

                if (this.dataGridView1.Rows[i].Cells[4].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    amt3 = amt3 + Convert.ToDouble(this.dataGridView1.Rows[i].Cells[4].FormattedValue.ToString());
             
              
               if (this.dataGridView1.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    s5 = s5 + Convert.ToDouble(this.dataGridView1.Rows[i].Cells[5].FormattedValue.ToString());
              
            }

            // Quantities and part counts use the column 19 places; money uses the column 18
            // places.
            amt2 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", amt1);
            amt4 = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", amt3);
            amt5 = string.Format("{0:#,0." + Point_DT.Rows[0][19].ToString() + "}", s5);
            // Repaints so CellPainting draws the new totals strings.
            dataGridView1.Refresh();
        }
        /// <summary>
        /// Acts on the current row only; EndEdit first commits any typed text so FormattedValue
        /// sees it.
        /// </summary>
        private void chk_numiric(int cell)
        {
            this.dataGridView1.EndEdit();
            Decimal d;
            bool result = Decimal.TryParse(this.dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);
            if (!result)
                this.dataGridView1.CurrentRow.Cells[cell].Value = "";
        }
        /// <summary>
        /// Focusing the grid while a cell is in edit mode, then calling EndEdit, commits the
        /// editor's text before the checks and the recalculation.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.IsCurrentCellInEditMode)
            {
                dataGridView1.Focus();
            }
            this.dataGridView1.EndEdit();
            chk_numiric(1);
            chk_numiric(2);
            callBalance();

            // Reformats the current row: quantity with the column 19 places, price and value with
            // the column 18 places.
            Decimal_Point(2, 19, dataGridView1);
            Decimal_Point(3, 18, dataGridView1);
            Decimal_Point(4, 18, dataGridView1);
        }
        /// <summary>
        /// Empty or non-numeric cells are left unchanged; only parseable values get grouping and
        /// fixed decimals.
        /// </summary>
        private void Decimal_Point(int cell, int col, DataGridView dgv)
        {
            dgv.EndEdit();
            
            if (dgv.CurrentRow.Cells[cell].FormattedValue.ToString() == string.Empty)
                return;

            Decimal d;
            bool result = Decimal.TryParse(dgv.CurrentRow.Cells[cell].FormattedValue.ToString(), out d);

            if (result)
                dgv.CurrentRow.Cells[cell].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(dgv.CurrentRow.Cells[cell].Value.ToString())));

        }



        private void frmProdectionPross_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets frmProdectionPross_KeyDown see Enter and Escape before the focused control
            // does.
            KeyPreview = true;

            // Reloads the table first filled in the constructor.
            Point_DT = gen.get_owner();

            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Every column is locked and unsortable; then only the parts and quantity columns
                // are reopened for typing.
                column.ReadOnly = true;
            }

            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;

            // Fills the computed cells and totals before the first paint.
            callBalance();            
        }
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            callBalance();
            Decimal_Point(2, 19, dataGridView1);
            Decimal_Point(3, 18, dataGridView1);
            Decimal_Point(4, 18, dataGridView1);
        }
        /// <summary>
        /// Custom-draws header cells, row headers and the whole last row. Setting e.Handled skips
        /// default painting for those cells, so the last row shows only the totals in columns 2, 4
        /// and 5 and hides whatever its cells hold.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView1 == null) return;
            int iRows, jCols;
            StringFormat strFormat = new StringFormat();

            strFormat.Trimming = StringTrimming.Word;
            strFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            strFormat.Alignment = StringAlignment.Center;
            SolidBrush blackBrush = new SolidBrush(Color.Black);

            iRows = e.CellBounds.Y;
            jCols = e.CellBounds.X;
            int W_Col = e.CellBounds.Width;
            int H_Col = e.CellBounds.Height;
            RectangleF rectHr = new RectangleF(jCols + 0, iRows + 5, W_Col, H_Col);
            Pen blackPen = new Pen(dataGridView1.GridColor, 1);

            // i starts at -1, so the top-left corner cell gets the background and border but no
            // text.
            for (int i = -1; i < dataGridView1.ColumnCount; ++i)
            {
                if (e.RowIndex < 0 && e.ColumnIndex == i)//For coloums
                {
                    Font euroFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, euroFont, blackBrush, rectHr, strFormat);
                    e.Graphics.DrawRectangle(blackPen, jCols, iRows, W_Col, H_Col);
                    e.Handled = true;
                    blackBrush.Dispose();
                }
            }

            // Data rows get a 1-based number in the row header; the totals row is excluded here
            // and drawn below.
            for (int i = 0; i < dataGridView1.RowCount - 1; ++i)
            {
                if (e.RowIndex == i && e.ColumnIndex == -1)//For Rows
                {
                    Font euroFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    SolidBrush euroBrush = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    e.Graphics.DrawString((i + 1).ToString(), euroFont, euroBrush, e.CellBounds, strFormat);
                    e.Handled = true;
                    euroBrush.Dispose();
                }
            }

            if (e.RowIndex == dataGridView1.Rows.Count - 1)//For Rows
            {
                Font euroFont = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush euroBrush = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);


                if (e.ColumnIndex == 2)
                    e.Graphics.DrawString(amt2, euroFont, euroBrush, rectHr, strFormat);
              
                if (e.ColumnIndex == 4)
                    e.Graphics.DrawString(amt4, euroFont, euroBrush, rectHr, strFormat);


                if (e.ColumnIndex == 5)
                    e.Graphics.DrawString(amt5, euroFont, euroBrush, rectHr, strFormat);
                
                e.Graphics.DrawRectangle(blackPen, jCols, iRows, W_Col, H_Col);
                e.Handled = true;
                euroBrush.Dispose();

            }
        }
        /// <summary>
        /// Enter moves to the next visible column and wraps from the last column to column 0 of the
        /// next row; e.g. Enter in column 5 of row 2 goes to row 3, column 0. Enter on the totals
        /// row does nothing.
        /// </summary>
        private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (e.KeyData == Keys.Return && dataGridView1.CurrentCell.RowIndex != dataGridView1.Rows.Count - 1)
            {
                dataGridView1.EndEdit();
                int ccount = 0;
                ccount = dataGridView1.ColumnCount;

                int cCell = dataGridView1.CurrentCell.ColumnIndex;
                int cRow = dataGridView1.CurrentCell.RowIndex;
                int cRow2 = dataGridView1.CurrentCell.RowIndex;
                if (cCell < ccount - 1)
                {
                    // Steps past hidden columns so the cursor lands on a visible one.
                    for (int i = cCell; i < dataGridView1.ColumnCount - 1; i++)
                    {
                        if (dataGridView1.Columns[cCell + 1].Visible == false)
                        {
                            cCell++;
                        }
                    }
                    cCell++;
                }
                else
                {
                    cCell = 0;
                    cRow++;
                }
                // If setting the target cell throws, the cursor goes to column 1 of the row after
                // cRow.
                try
                {
                    dataGridView1.CurrentCell = dataGridView1[cCell, cRow];
                }
                catch
                {
                    dataGridView1.CurrentCell = dataGridView1[1, cRow + 1];
                }
            }
        }
        /// <summary>
        /// With KeyPreview on, Enter outside the grid moves to the next control in tab order and is
        /// swallowed; inside the grid it is swallowed so only the PreviewKeyDown move happens.
        /// </summary>
        private void frmProdectionPross_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return && !dataGridView1.Focused)
            {
                GetNextControl(ActiveControl, true)?.Focus();
                e.SuppressKeyPress = true;
            }
            if (e.KeyData == Keys.Return && dataGridView1.Focused)
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Hooks the same Enter handling to the cell editor; removing before adding keeps one
        /// subscription when the editor control is handed back again.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                tb.PreviewKeyDown -= new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(dataGridView1_PreviewKeyDown);
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Puts the whole value gap into a single row's price. Example: txtTotal 100 and amt4 99.97
        /// give Diff 0.03; a row with quantity 3 and price 10 becomes 10 + 0.03 / 3 = 10.01, its
        /// value 30.03, so amt4 reaches 100.00 and the method returns.
        /// </summary>
        private void adjustPrice()
        {
            // Must be set before callBalance runs below, or the adjusted price would be recomputed
            // from the part price.
            AutoPrice = true;
            Diff = 0;

            
                Diff = Convert.ToDouble(txtTotal.Text) - Convert.ToDouble(amt4);
                
            if (Diff != 0)
            {
                double tempPrice;

                // Tries rows in order and stops at the first one that makes the totals match.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString() != string.Empty && this.dataGridView1.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                    { 
                        //---- كمية المنتج و سعره --
                        tempPrice = Convert.ToDouble(this.dataGridView1.Rows[i].Cells[3].FormattedValue.ToString()) ;
                        this.dataGridView1.Rows[i].Cells[3].Value = tempPrice + (Diff / Convert.ToDouble(this.dataGridView1.Rows[i].Cells[2].FormattedValue.ToString()));
                        this.dataGridView1.Rows[i].Cells[3].Value = Convert.ToString(String.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(this.dataGridView1.Rows[i].Cells[3].Value.ToString())));
                        callBalance();

                        // amt4 is rounded to the money places, so the sums can still differ after
                        // the change; then this row gets its old price back and the next row is tried.
                        if (Convert.ToDouble(txtTotal.Text) == Convert.ToDouble(amt4))
                            return;
                        else
                            this.dataGridView1.Rows[i].Cells[3].Value = tempPrice;
                    }
                }
            }
        }

        /// <summary>
        /// Opens frmColumnsSearch for the double-clicked column, marking columns 1 and 2 as numeric
        /// and read-only columns with enable_replace.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                int colID = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch sf = new frmColumnsSearch();

                if (colID == 1 || colID == 2)
                    sf.isNum = true;
    
                if (dataGridView1.Columns[colID].ReadOnly)
                    sf.enable_replace = 1;
                    
                sf.lblColName.Text = dataGridView1.Columns[colID].HeaderText;
                sf.dgv = dataGridView1;
                if (dataGridView1.CurrentCell != null) sf.selectedRow = dataGridView1.CurrentCell.RowIndex;
                sf.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Keeps a single search window: an open one is closed before the new one is shown,
                // owned by this form.
                Form frm = Application.OpenForms["frmColumnsSearch"];
                if (frm != null)
                    frm.Close();

                sf.Show(this);
            }
        }

        /// <summary>
        /// components holds the tooltip created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every handler above; btnCancel's DialogResult.Cancel ends
        /// a ShowDialog call without touching select.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProdectionPross));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.lbl1 = new Label();
            this.txtQty = new TextBox();
            this.txtPrice = new TextBox();
            this.label1 = new Label();
            this.txtPart = new TextBox();
            this.label2 = new Label();
            this.txtPartPrice = new TextBox();
            this.label3 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.txtPartTotal = new TextBox();
            this.label4 = new Label();
            this.lblTitle = new Label();
            this.btnExit = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.txtTotal = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new Point(75, 42);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(37, 17);
            this.lbl1.TabIndex = 100;
            this.lbl1.Text = "الكمية";
            // 
            // txtQty
            // 
            this.txtQty.BackColor = Color.White;
            this.txtQty.Location = new Point(118, 39);
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new Size(100, 25);
            this.txtQty.TabIndex = 3;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = HorizontalAlignment.Center;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = Color.White;
            this.txtPrice.Location = new Point(118, 70);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new Size(100, 25);
            this.txtPrice.TabIndex = 5;
            this.txtPrice.TabStop = false;
            this.txtPrice.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(43, 73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 17);
            this.label1.TabIndex = 101;
            this.label1.Text = "سعر الواحدة";
            // 
            // txtPart
            // 
            this.txtPart.Location = new Point(381, 39);
            this.txtPart.Name = "txtPart";
            this.txtPart.Size = new Size(100, 25);
            this.txtPart.TabIndex = 0;
            this.txtPart.TextAlign = HorizontalAlignment.Center;
            this.txtPart.Leave += new EventHandler(this.txtPart_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(235, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(140, 17);
            this.label2.TabIndex = 102;
            this.label2.Text = "عدد الاجزاء للكمية الواحدة";
            // 
            // txtPartPrice
            // 
            this.txtPartPrice.BackColor = Color.White;
            this.txtPartPrice.Location = new Point(599, 39);
            this.txtPartPrice.Name = "txtPartPrice";
            this.txtPartPrice.ReadOnly = true;
            this.txtPartPrice.Size = new Size(100, 25);
            this.txtPartPrice.TabIndex = 58;
            this.txtPartPrice.TabStop = false;
            this.txtPartPrice.TextAlign = HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(496, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(97, 17);
            this.label3.TabIndex = 103;
            this.label3.Text = "سعر الجزء الواحد";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.Control;
            this.btnOK.BackgroundImage = Properties.Resources.yes3;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.Cursor = Cursors.Default;
            this.btnOK.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            this.btnOK.ForeColor = SystemColors.ControlText;
            this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new Point(285, 448);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = RightToLeft.No;
            this.btnOK.Size = new Size(125, 44);
            this.btnOK.TabIndex = 59;
            this.btnOK.Text = "مباشرة المعالجة";
            this.btnOK.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.BackgroundImage = Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.Cursor = Cursors.Default;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold);
            this.btnCancel.ForeColor = SystemColors.ControlText;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(566, 448);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = RightToLeft.No;
            this.btnCancel.Size = new Size(133, 44);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "الـغــــــــــــاء";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.LemonChiffon;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SunkenVertical;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(166, 202, 240);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.GridColor = Color.Silver;
            this.dataGridView1.Location = new Point(25, 101);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(929, 304);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridView1_PreviewKeyDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "المنتج";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "عدد الاجزاء من المادة";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "الكمية";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "السعر";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "القيمة";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "عدد الاجزاء الكلي";
            this.Column6.Name = "Column6";
            // 
            // txtPartTotal
            // 
            this.txtPartTotal.BackColor = Color.White;
            this.txtPartTotal.Location = new Point(381, 70);
            this.txtPartTotal.Name = "txtPartTotal";
            this.txtPartTotal.ReadOnly = true;
            this.txtPartTotal.Size = new Size(100, 25);
            this.txtPartTotal.TabIndex = 63;
            this.txtPartTotal.TabStop = false;
            this.txtPartTotal.TextAlign = HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(257, 73);
            this.label4.Name = "label4";
            this.label4.Size = new Size(105, 17);
            this.label4.TabIndex = 105;
            this.label4.Text = "اجمالي عدد الاجزاء";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.BackColor = Color.Aqua;
            this.lblTitle.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(1, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(965, 18);
            this.lblTitle.TabIndex = 110;
            this.lblTitle.Text = "المواد";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Image = ((Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new Point(924, 22);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(39, 35);
            this.btnExit.TabIndex = 394;
            this.btnExit.TabStop = false;
            this.btnExit.Tag = "أغلاق";
            this.toolTip1.SetToolTip(this.btnExit, "خروج");
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = Color.White;
            this.txtTotal.Location = new Point(599, 73);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new Size(100, 25);
            this.txtTotal.TabIndex = 395;
            this.txtTotal.TabStop = false;
            this.txtTotal.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(496, 76);
            this.label5.Name = "label5";
            this.label5.Size = new Size(76, 17);
            this.label5.TabIndex = 396;
            this.label5.Text = "اجمالي القيمة";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label6.BackColor = Color.Yellow;
            this.label6.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(-2, 426);
            this.label6.Name = "label6";
            this.label6.Size = new Size(965, 18);
            this.label6.TabIndex = 397;
            this.label6.Text = "سيتم معالجة فقط الاسطر التي لا تحوي كمية أو سعر";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmProdectionPross
            // 
            this.AutoScaleDimensions = new SizeF(9F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(966, 497);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtPartTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtPartPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lbl1);
            this.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProdectionPross";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "معالج تجزيئ المنتجات";
            this.Load += new EventHandler(this.frmProdectionPross_Load);
            this.KeyDown += new KeyEventHandler(this.frmProdectionPross_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
