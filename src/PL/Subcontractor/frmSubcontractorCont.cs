/*
 * Shows and edits a subcontractor contract: header fields for contract number, dates, project,
 * contractor and retention accounts, print fields, licence details and rich-text terms, plus a
 * grid of detail lines. The constructor builds the controls, gives account, remarks and project
 * boxes autocomplete lists from tables cached on frmMain.get_main, and adds yellow/white focus
 * colouring to the TextBoxes. load reads owner settings and the contract list from
 * BL.SubContractor, sets the navigation position, fills the settings fields and either shows the
 * last contract or an empty two-row grid. Disable_btn and enable_btn switch the form between
 * viewing and editing and tell BL.Gen.DocRes whether the current contract is reserved; read and
 * write do the same for the grid alone.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Data;

using System.Drawing;

using System.Windows.Forms;

using System.Data.SqlClient;



using System.Linq;



namespace ALTENIX.PL.Subcontractor

{
    public partial class frmSubcontractorCont : Form

    {

        /// <summary>
        /// Designer-created controls. The public ones (date pickers, contract number and ID,
        /// position button, navigation buttons, account boxes, the panel named tabControl2) can be
        /// read or set from outside this class.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtContractorName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPrj;
        private System.Windows.Forms.Button btnSearchPrj;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtWorType;
        private System.Windows.Forms.Label label8;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpPrjEndDate;
        private System.Windows.Forms.Label label9;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpPrjStartDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpContEndDate;
        private System.Windows.Forms.Label label6;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpContStartDate;
        private System.Windows.Forms.Label label5;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpContDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtContNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbValue;
        private System.Windows.Forms.RadioButton rdbQty;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtHajezPercent;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkAmtIncTax;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnDuplicatVocher;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button txtPosition;
        public System.Windows.Forms.TextBox txtContID;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TextBox txtMainHajezAccName;
        public System.Windows.Forms.TextBox txtMainHajezAccID;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnSearchAcc4;
        public System.Windows.Forms.TextBox txtMainSubAccName;
        public System.Windows.Forms.TextBox txtMainSubAccID;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkCreateHajezAcc;
        public System.Windows.Forms.TextBox txtHajezAccID;
        private System.Windows.Forms.Button btnSearchHajez;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtHajezAccName;
        public System.Windows.Forms.TextBox txtContractorID;
        private System.Windows.Forms.Button btnSearchContractor;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtPrintfieled5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtPrintfieled4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtPrintfieled3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtPrintfieled2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtPrintfieled1;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox chkErasCon;
        private System.Windows.Forms.RichTextBox rtbMainForm1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRight;
        private System.Windows.Forms.ToolStripButton btnLeft;
        private System.Windows.Forms.ToolStripButton btnCenter;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton btnFont;
        private System.Windows.Forms.ColorDialog cdwt;
        private System.Windows.Forms.ToolStripButton btnClolor;
        private System.Windows.Forms.ToolStripButton btnBulleted;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton btnSaveFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel6;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpOwnerLicExpire;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtOwnerLabNo;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtOnerFacilityNo;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtOwnerLicNo;
        private System.Windows.Forms.RichTextBox rtbDifCond;
        private System.Windows.Forms.Button btnSaveDefCon;
        private System.Windows.Forms.Button btnDelDefCon;
        private System.Windows.Forms.Button btnSelectDefCon;
        private System.Windows.Forms.Label label29;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpContLicExpire;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtContLabNo;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtContFacilityNo;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtContLicNo;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtContActive;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtOwnerActive;
        private System.Windows.Forms.Button btnFullSecreen;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before auto attaches
        /// autocomplete sources to them and before GetAll walks the control tree.
        /// </summary>
        public frmSubcontractorCont()
        {

            InitializeComponent();

            auto();

            // BL.ToolTripText gets this form and toolTip1, and its Apply_toolTip assigns the tool
            // tips.
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();

            // GetAll searches recursively, so TextBoxes inside panels and tab pages are found as
            // well as direct children.
            IEnumerable<Control> textBoxes = GetAll(this, typeof(TextBox));

            foreach (Control tb in textBoxes)
            {

                if (tb is TextBox)
                {

                    // A TextBox named txtCond gets no highlight handlers; every other TextBox
                    // turns yellow on Enter and white on LostFocus.
                    if (tb.Name != "txtCond")
                    {

                        ((TextBox)tb).LostFocus += new System.EventHandler(this.txt_leave);

                        ((TextBox)tb).Enter += new System.EventHandler(this.txt_enter);

                    }

                }

            }

            // DoubleBuffered is a protected property of Control, so it can only be reached from
            // here by reflection with NonPublic | Instance. Setting it on the grid makes it paint
            // through an off-screen buffer, which reduces flicker while it redraws.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dataGridView1, true, null);

        }

        private string PrintMode = "";
        private bool IsShow = false;
        /// <summary>
        /// Builds three autocomplete lists from tables cached on the main form and attaches them to
        /// six text boxes. Suggestions are fixed when the form is built, so later changes to those
        /// cached tables do not reach an open form.
        /// </summary>
        private void auto()

        {

            BL.records rcd = new BL.records();


            DataTable RemarksDT = new DataTable();

            DataTable AccDT = new DataTable();

            DataTable PrjDT = new DataTable();



            AccDT = frmMain.get_main.AccCard;

            RemarksDT = frmMain.get_main.Remarks;

            PrjDT = frmMain.get_main.prjCard;





            AutoCompleteStringCollection AccSC = new AutoCompleteStringCollection();

            AutoCompleteStringCollection RemarksSC = new AutoCompleteStringCollection();

            AutoCompleteStringCollection PrjSC = new AutoCompleteStringCollection();





            // Remarks suggestions come from column 0 of each row.
            foreach (DataRow rw in RemarksDT.Rows)

            {

                RemarksSC.Add(rw[0].ToString());

            }







            foreach (DataRow rw in AccDT.Rows)

            {

                // Account suggestions come from column 1, not column 0 as the remarks and project
                // lists do.
                AccSC.Add(rw[1].ToString());

            }



            foreach (DataRow rw in PrjDT.Rows)

            {

                PrjSC.Add(rw[0].ToString());

            }





            // SuggestAppend with CustomSource shows a drop-down and completes inline, drawing only
            // on the given collection.
            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtRemarks.AutoCompleteCustomSource = RemarksSC;



            // The contractor, retention, main subcontractor and main retention account boxes all
            // share the one AccSC collection.
            txtContractorID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtContractorID.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtContractorID.AutoCompleteCustomSource = AccSC;



            txtHajezAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtHajezAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtHajezAccID.AutoCompleteCustomSource = AccSC;



            txtMainSubAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtMainSubAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtMainSubAccID.AutoCompleteCustomSource = AccSC;



            txtMainHajezAccID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtMainHajezAccID.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtMainHajezAccID.AutoCompleteCustomSource = AccSC;



            txtPrj.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

            txtPrj.AutoCompleteSource = AutoCompleteSource.CustomSource;

            txtPrj.AutoCompleteCustomSource = PrjSC;

        }

        /// <summary>
        /// Returns every control below the given one whose runtime type equals the given type
        /// exactly, so a control of a derived type does not match. Each child's own descendants
        /// come first, then the direct children. For example, a form holding a panel that holds a
        /// TextBox yields the TextBox from the panel's recursion, while the panel itself is
        /// filtered out. The query is deferred, so the tree is walked each time the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {

            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))

                                      .Concat(controls)

                                      .Where(c => c.GetType() == type);

        }

        private void txt_enter(object sender, EventArgs e)
        {

            ((TextBox)sender).BackColor = Color.Yellow;

        }



        private void txt_leave(object sender, EventArgs e)
        {

            ((TextBox)sender).BackColor = Color.White;

        }


        private int tabxL, tabyL, tabH, tabW, dgvW, dgvH, dgvLocX, dgvLocY;
        private ALTENIX.PL.frmUnit Unit = new ALTENIX.PL.frmUnit();




        #region



        /// <summary>
        /// Fits every column to its displayed cells, then shares any spare grid width evenly among
        /// the visible columns other than col. col then gets DisplayedCells mode, so it keeps
        /// following its content.
        /// </summary>
        private void auto_size_col(DataGridView dgv, int col)

        {

            if (dgv.ColumnCount == 0) return;



            int hght = 0, wdth = 0, sum_c = 0, sum_w = 0, frm_wdth = 0;



            // Turning on DisplayedCells makes the grid measure the column. Reading Width at that
            // point and writing it back after AutoSizeMode is None keeps the measured width as a
            // fixed width.
            for (int i = 0; i < dgv.Columns.Count; i++)

            {

                dgv.Columns[i].MinimumWidth = 2;

                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                int wdth2 = dgv.Columns[i].Width;

                dgv.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                dgv.Columns[i].Width = wdth2;

            }



            // sum_w and sum_c count only visible columns other than col, so hidden columns neither
            // take space nor get a share.
            for (int i = 0; i < dgv.Columns.Count; i++)

            {

                if (dgv.Columns[i].Visible && col != i)

                {

                    sum_w += dgv.Columns[i].Width;

                    sum_c++;

                }

            }



            // When the visible rows are taller than the grid, nothing is reserved here; otherwise
            // a scrollbar's width is held back from the spare width.
            if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))    // There is a vertical scrollbar



                hght = 0;



            else

                hght = SystemInformation.VerticalScrollBarWidth;





            // Example: grid width 800, other visible columns 4 with widths summing to 500, col
            // width 40 and 17 held back gives 243 spare pixels. Each of the four columns then
            // grows by 243 / 4 = 60, and the 3-pixel remainder from integer division is not used.
            wdth = dgv.Width - sum_w - dgv.Columns[col].Width - hght;



            // If the fitted columns are already wider than the grid, widths stay as measured and
            // col stays in fixed mode.
            if (wdth < 0) return;





            for (int i = 0; i < dgv.Columns.Count; i++)

            {

                if (dgv.Columns[i].Visible && col != i)

                {

                    dgv.Columns[i].Width += wdth / sum_c;

                    // Raising MinimumWidth to the new width stops the user from narrowing a column
                    // below its share.
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;

                }

            }



            dgv.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }


        /// <summary>
        /// Prepares the grid for display: turns off header sorting on dataGridView1's columns so
        /// rows stay in their stored order and match the numbers row_num writes, puts the grid into
        /// read-only view, styles column 0 as the row-number column, then sizes the columns around
        /// column 0.
        /// </summary>
        private void resize_dgv(DataGridView dgv)
        {

            foreach (DataGridViewColumn dgvcol in dataGridView1.Columns)
            {

                dgvcol.SortMode = DataGridViewColumnSortMode.NotSortable;

            }

            read();

            dgv.Columns[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;

            dgv.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;



            auto_size_col(dgv, 0);

        }



        /// <summary>
        /// View mode for the grid alone: whole rows are selected and every column is read-only,
        /// with the grey ButtonFace background.
        /// </summary>
        private void read()
        {

            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            for (int x = 0; x < dataGridView1.Columns.Count; x++)
            {

                dataGridView1.Columns[x].ReadOnly = true;

            }



            tabPage1.BackColor = SystemColors.ButtonFace;

            BackColor = SystemColors.ButtonFace;

            dataGridView1.BackgroundColor = SystemColors.ButtonFace;

        }



        /// <summary>
        /// Edit mode for the grid alone: only columns 1 to 4 become editable, so the row-number
        /// column 0 and any column after 4 stay read-only as read left them. The grid must have at
        /// least five columns, or indexing Columns[4] throws.
        /// </summary>
        private void write()
        {

            dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

            dataGridView1.Columns[1].ReadOnly = false;

            dataGridView1.Columns[2].ReadOnly = false;

            dataGridView1.Columns[3].ReadOnly = false;

            dataGridView1.Columns[4].ReadOnly = false;

            BackColor = Color.White;

            tabPage1.BackColor = Color.White;

            dataGridView1.BackgroundColor = Color.White;

        }



        /// <summary>
        /// Puts the whole form in view mode: header fields read-only, pickers and lookup buttons
        /// disabled, row buttons off, and new, edit, delete, print and reload on. The navigation
        /// buttons and btnAddAttach are not changed here, so they keep whatever state they had.
        /// </summary>
        private void Disable_btn()
        {
            BL.Gen gen = new BL.Gen();
            btnDuplicatVocher.Enabled = true;
            lblRes.Visible = false;
            // Calls DocRes with false for this contract ID under the "subCont" type, the
            // counterpart of the true call in enable_btn, and hides the reservation label.
            gen.DocRes(txtContID.Text, "subCont", false);
            btnDuplicateAll.Enabled = false;



            btnReload.Enabled = true;

            btnSave.Enabled = false;

            btnNew.Enabled = true;

            btnDelete.Enabled = true;

            txtPosition.Enabled = true;

            btnEdit.Enabled = true;



            btnDelRow.Enabled = false;

            btnDuplicate.Enabled = false;

            btnInertRow.Enabled = false;

            btnPrint.Enabled = true;



            btnMoveUp.Enabled = false;

            btnMoveDown.Enabled = false;

            btnAddNewRow.Enabled = false;



            tabPage1.BackColor = SystemColors.ButtonFace;

            tabPage2.BackColor = SystemColors.ButtonFace;

            BackColor = SystemColors.ButtonFace;

            dataGridView1.BackgroundColor = SystemColors.ButtonFace;





            txtPrj.ReadOnly = true;

            txtWorType.ReadOnly = true;

            txtRemarks.ReadOnly = true;

            txtHajezPercent.ReadOnly = true;







            btnSearchPrj.Enabled = false;

            dtpContDate.Enabled = false;

            dtpContStartDate.Enabled = false;

            dtpPrjStartDate.Enabled = false;

            dtpContEndDate.Enabled = false;

            dtpPrjEndDate.Enabled = false;

            rdbQty.Enabled = false;

            rdbValue.Enabled = false;

            chkAmtIncTax.Enabled = false;



            txtContractorID.ReadOnly = true;

            txtHajezAccID.ReadOnly = true;



            btnSearchContractor.Enabled = false;

            btnSearchHajez.Enabled = false;





            txtPrintfieled1.ReadOnly = true;

            txtPrintfieled2.ReadOnly = true;

            txtPrintfieled3.ReadOnly = true;

            txtPrintfieled4.ReadOnly = true;

            txtPrintfieled5.ReadOnly = true;



            rtbMainForm1.ReadOnly = true;



            txtContLicNo.ReadOnly = true;

            txtContFacilityNo.ReadOnly = true;

            txtContLabNo.ReadOnly = true;

            dtpContLicExpire.Enabled = false;

            txtContActive.ReadOnly = true;

        }



        /// <summary>
        /// Puts the whole form in edit mode, the mirror image of Disable_btn. It also disables the
        /// four navigation buttons, so the shown contract cannot change while it is being edited.
        /// </summary>
        private void enable_btn()
        {
            BL.Gen gen = new BL.Gen();
            btnDuplicatVocher.Enabled = false;
            // Marks the contract reserved through DocRes with true, and the label shows a fixed
            // text followed by this computer's name.
            gen.DocRes(txtContID.Text, "subCont", true);
            lblRes.Visible = true;
            lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
            btnDuplicateAll.Enabled = true;



            btnSave.Enabled = true;

            btnNew.Enabled = false;

            btnDelete.Enabled = false;

            txtPosition.Enabled = false;

            btnEdit.Enabled = false;



            btnDelRow.Enabled = true;

            btnDuplicate.Enabled = true;

            btnInertRow.Enabled = true;

            btnPrint.Enabled = false;



            btnMoveUp.Enabled = true;

            btnMoveDown.Enabled = true;

            btnAddNewRow.Enabled = true;





            tabPage1.BackColor = Color.White;

            tabPage2.BackColor = Color.White;

            BackColor = Color.White;

            dataGridView1.BackgroundColor = Color.White;



            txtPrj.ReadOnly = false;

            txtWorType.ReadOnly = false;

            txtRemarks.ReadOnly = false;

            txtHajezPercent.ReadOnly = false;



            btnSearchPrj.Enabled = true;

            dtpContDate.Enabled = true;

            dtpContStartDate.Enabled = true;

            dtpPrjStartDate.Enabled = true;

            dtpContEndDate.Enabled = true;

            dtpPrjEndDate.Enabled = true;

            rdbQty.Enabled = true;

            rdbValue.Enabled = true;

            chkAmtIncTax.Enabled = true;



            btnLastest.Enabled = false;

            btnfirstest.Enabled = false;

            btnNext.Enabled = false;

            btnBack.Enabled = false;



            txtContractorID.ReadOnly = false;

            txtHajezAccID.ReadOnly = false;



            btnSearchContractor.Enabled = true;

            btnSearchHajez.Enabled = true;



            txtPrintfieled1.ReadOnly = false;

            txtPrintfieled2.ReadOnly = false;

            txtPrintfieled3.ReadOnly = false;

            txtPrintfieled4.ReadOnly = false;

            txtPrintfieled5.ReadOnly = false;



            btnAddAttach.Enabled = true;

            rtbMainForm1.ReadOnly = false;



            txtContLicNo.ReadOnly = false;

            txtContFacilityNo.ReadOnly = false;

            txtContLabNo.ReadOnly = false;

            dtpContLicExpire.Enabled = true;

            txtContActive.ReadOnly = false;



            // Focus goes to the contractor account box, the first field a user fills in.
            txtContractorID.Focus();

        }






        #endregion

        private ALTENIX.BL.records rec = new ALTENIX.BL.records();
        /// <summary>
        /// Owner settings from gen.get_owner, read in load; Decimal_Point takes its decimal-places
        /// pattern from row 0, column 18.
        /// </summary>
        private DataTable Point_DT = new DataTable();
        private BL.Gen gen = new BL.Gen();
        private frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();

        private string ContractorID = "";
        private string HajezID = "";

        #region load

        private ALTENIX.BL.SubContractor Sub = new ALTENIX.BL.SubContractor();

        /// <summary>
        /// Zero-based index of the shown contract within dt; txtPosition shows position + 1.
        /// </summary>
        public int position = 0;

        /// <summary>
        /// When mode is 0, load jumps to the last contract; any other value keeps the position
        /// already in txtPosition.
        /// </summary>
        public int mode = 0;

        private int stopCol = 0;

        /// <summary>
        /// The grid event handlers treat the value 1 as edit mode.
        /// </summary>
        public int edit = 0;



        #endregion



        /// <summary>
        /// dt holds the contract list from getLastSubContractorNo; dt1 holds detail rows for one
        /// contract.
        /// </summary>
        DataTable dt = new DataTable();

        DataTable dt1 = new DataTable();



        /// <summary>
        /// Loads settings and the contract list, sets navigation, then shows either the last
        /// contract or an empty form. Owner settings must load before any Decimal_Point call, and
        /// the date pickers are given valid dates before getSeting may overwrite one of them.
        /// </summary>
        private void load()
        {

            Cursor.Current = Cursors.WaitCursor;

            Point_DT = gen.get_owner();

            // KeyPreview lets the form see key presses before the focused control does.
            BringToFront(); Focus(); KeyPreview = true; WindowState = FormWindowState.Maximized;

            dateTextValidate(dtpContDate);

            dateTextValidate(dtpContEndDate);

            dateTextValidate(dtpContStartDate);

            dateTextValidate(dtpPrjEndDate);

            dateTextValidate(dtpPrjStartDate);

            dateTextValidate(dtpOwnerLicExpire);

            dateTextValidate(dtpContLicExpire);



            Cursor.Current = Cursors.WaitCursor;

            getSeting();

            dt = Sub.getLastSubContractorNo();

            if (mode == 0)
            {

                // Example: with 5 contracts, position becomes 4 and the box shows "5". With no
                // contracts, position is -1 and the box shows "0", which the next check turns into
                // "1".
                position = dt.Rows.Count - 1;

                txtPosition.Text = (position + 1).ToString();

            }



            if (txtPosition.Text == "0")

                txtPosition.Text = "1";

            // These checks only enable buttons and never disable them. With position "5" of 5,
            // next and last stay as they were, while back and first are enabled because 5 > 1.
            if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
            {

                btnNext.Enabled = true;

                btnLastest.Enabled = true;

            }



            if (Convert.ToInt32(txtPosition.Text) > 1)
            {

                btnBack.Enabled = true;

                btnfirstest.Enabled = true;

            }



            // With no contracts at all, the record buttons are disabled and the fields cleared. If
            // no details exist, two blank rows are added so there is a grid to type into. The
            // return then skips loading the last contract.
            if (dt.Rows.Count > 0)
            {

                btnEdit.Enabled = true;

                btnPrint.Enabled = true;
                btnDelete.Enabled = true;

                btnAddAttach.Enabled = true;

            }

            else
            {

                btnEdit.Enabled = false;

                btnPrint.Enabled = false;
                btnDelete.Enabled = false;

                btnAddAttach.Enabled = false;

                btnDuplicatVocher.Enabled = false;

                dataGridView1.DataSource = null;

                clearText();

                dt1 = Sub.getSupContractorDetales(txtContID.Text);

                if (dt1.Rows.Count == 0)
                {

                    dt1.Rows.Add();

                    dt1.Rows.Add();

                    dataGridView1.DataSource = dt1;

                    row_num(dataGridView1);

                    resize_dgv(dataGridView1);

                }


                return;

            }

            getLastSubContcractorNo();



            get_last_Subcontractor_deteles();

            resize_dgv(dataGridView1);

        }
        /// <summary>
        /// Writes each row's 1-based index into column 0 as text, so rows 0 and 1 show "1" and "2".
        /// It is rerun after edits so the numbers follow the rows' current order.
        /// </summary>
        private void row_num(DataGridView dgv)
        {
            foreach (DataGridViewRow rw in dgv.Rows)
            {
                rw.Cells[0].Value = (rw.Index + 1).ToString();
            }

        }

        private void call_balance()
        {

        }

        /// <summary>
        /// In edit mode, clicking column 0 switches to whole-row selection for row operations, and
        /// clicking any other column switches back so single cells can be edited. If there is no
        /// current cell, the exception is swallowed and cel stays 0, which is treated as a click on
        /// column 0.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int cel = 0;
            try
            {
                cel = dataGridView1.CurrentCell.ColumnIndex;
            }
            catch { }

            if (cel == 0 && edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (edit == 1)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            row_num(dataGridView1);
            call_balance();
        }



        /// <summary>
        /// In edit mode, highlights the entered cell and its column header, except for the
        /// row-number column 0.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            int col = dataGridView1.CurrentCell.ColumnIndex;

            int row = dataGridView1.CurrentCell.RowIndex;

            if (col != 0 && edit == 1)
            {

                DataGridViewColumn wd1 = dataGridView1.Columns[col];

                wd1.HeaderCell.Style.BackColor = Color.Orange;

                wd1.HeaderCell.Style.ForeColor = Color.Blue;

                dataGridView1.CurrentCell.Style.BackColor = System.Drawing.Color.Yellow;

                dataGridView1.CurrentCell.Style.ForeColor = Color.Blue;

            }

        }

        /// <summary>
        /// Shows each cell's full text as its tool tip, so truncated values can be read. A null
        /// value or a header index of -1 throws inside the try and is silently skipped.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];

                cell.ToolTipText = e.Value.ToString();
            }
            catch { }

        }



        /// <summary>
        /// Commits the pending edit, then clears the given cell in the current row if its text does
        /// not parse as a decimal in the current culture. For example, "12a" becomes "".
        /// </summary>
        private void chk_numiric(int cell)
        {
            dataGridView1.EndEdit();

            decimal KQty;

            bool sQty = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out KQty);

            if (!sQty)
                dataGridView1.CurrentRow.Cells[cell].Value = "";

        }

        /// <summary>
        /// Commits the pending edit, then rewrites a numeric cell with thousands separators and the
        /// decimal-places pattern stored in the owner settings. For example, if that column holds
        /// "00", 1234.5 becomes "1,234.50". Text that does not parse is left as it is.
        /// </summary>
        private void Decimal_Point(int cell)
        {
            dataGridView1.EndEdit();

            decimal KQty;

            bool sQty = Decimal.TryParse(dataGridView1.CurrentRow.Cells[cell].FormattedValue.ToString(), out KQty);

            if (sQty)

                dataGridView1.CurrentRow.Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(dataGridView1.CurrentRow.Cells[cell].Value.ToString())));

        }



        private System.Windows.Forms.CheckBox cbMainFormBold = new CheckBox();

        private System.Windows.Forms.CheckBox cbmainFormItalic = new CheckBox();

        private System.Windows.Forms.CheckBox cb2MainFormUnderline = new CheckBox();

        private System.Windows.Forms.RadioButton rbMainFormRight = new RadioButton();

        private System.Windows.Forms.RadioButton rbMainFormLeft = new RadioButton();

        private System.Windows.Forms.RadioButton rbMainFormCenter = new RadioButton();

        private System.Windows.Forms.RadioButton rbMainFormBullets = new RadioButton();

        private bool BulletFlag = false;

        private int BulletIndentSize = 20;



        private bool IsFallScreen = false;



        /// <summary>
        /// Pickers showing the placeholder "00/00/0000" or no text are set to the current date and
        /// time. The single | evaluates both sides, but the result is the same as ||.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {

            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)

                dtp.Value = DateTime.Now;

        }



        /// <summary>
        /// Copies columns 5 to 16 of the first subcontract settings row into the account, licence
        /// and terms fields. The table must have a row, or Rows[0] throws. Columns 9 and 10 must
        /// hold text that Convert.ToBoolean accepts, such as "True" or "False".
        /// </summary>
        private void getSeting()
        {
            DataTable dtExtr = new DataTable();

            dtExtr = Sub.getSubContractExtractSetting();
            txtMainSubAccID.Text = dtExtr.Rows[0][5].ToString();
            txtMainSubAccName.Text = dtExtr.Rows[0][6].ToString();

            txtMainHajezAccID.Text = dtExtr.Rows[0][7].ToString();
            txtMainHajezAccName.Text = dtExtr.Rows[0][8].ToString();

            chkCreateHajezAcc.Checked = Convert.ToBoolean(dtExtr.Rows[0][9].ToString());
            chkErasCon.Checked = Convert.ToBoolean(dtExtr.Rows[0][10].ToString());


            txtOwnerLicNo.Text = dtExtr.Rows[0][11].ToString();
            txtOnerFacilityNo.Text = dtExtr.Rows[0][12].ToString();
            txtOwnerLabNo.Text = dtExtr.Rows[0][13].ToString();
            // An empty expiry leaves the picker at the date dateTextValidate gave it in load.
            if (dtExtr.Rows[0][14].ToString() != string.Empty)
                dtpOwnerLicExpire.Text = dtExtr.Rows[0][14].ToString();
            // Assigning to Rtf requires valid RTF text; RichTextBox throws ArgumentException for
            // anything else.
            rtbDifCond.Rtf = dtExtr.Rows[0][15].ToString();
            txtOwnerActive.Text = dtExtr.Rows[0][16].ToString();

        }
    }
}
