using System;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut : System.Windows.Forms.Form
    {
        private void txt_enter(System.Object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void txt_leave(System.Object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).BackColor = System.Drawing.Color.White;
        }

        private void cmb_enter(System.Object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.ComboBox)sender).BackColor = System.Drawing.Color.Yellow;
        }
        private void cmb_leave(System.Object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.ComboBox)sender).BackColor = System.Drawing.Color.White;
        }

        int tabxL;
        int tabyL;
        int tabH;
        int tabW;
        string balance;
        double currentBalance;
        int dgvW;
        int dgvH;
        int dgvLocX;
        int dgvLocY;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnDuplicateAll;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtCreditTotal;
        private System.Windows.Forms.TextBox txtDebitTotal;
        private System.Windows.Forms.Button btnAddNewRow;
        private System.Windows.Forms.RadioButton rdbDaman;
        private System.Windows.Forms.RadioButton rdbChecque;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnInertRow;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnDelRow;
        private System.Windows.Forms.TextBox txtdeteles;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl500;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtChecqueNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBankID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label llllll;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.TextBox txtBook;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtEntNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnChkSort;
        private System.Windows.Forms.Button btnUnPostAll;
        private System.Windows.Forms.Button btnPost;
        private System.Windows.Forms.Button btnSort;
        public System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnExportToExel;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnAddAttach;
        public System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEmportFromExel;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.CheckBox chkCost;
        private System.Windows.Forms.CheckBox chkPrj;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtDocName;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.TextBox txtArabicWord;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtLastIntID;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtBookNo;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأسفلToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem حشرسطرعندالمؤشرToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem نقلالسطرإلىأعلىToolStripMenuItem;
        private System.Windows.Forms.Button btnPrintGroup;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.Button btnPrintPreviw;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.CheckBox chkImagePrint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSelectReport;
        private System.Windows.Forms.Button btnPrinChk;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkGetDeteles;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnFreez;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Button btnSelectReport1;
        private System.Windows.Forms.Label label36;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpChecqueDate;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.CheckBox chkExe;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox ChkPeriod;
        private System.Windows.Forms.Button btnInsertOp;
        private System.Windows.Forms.CheckBox chkMultiChic;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnTax;
        public System.Windows.Forms.TextBox txtTaxName;
        public System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox chkAddTax;
        private System.Windows.Forms.CheckBox chkTaxNo;
        private System.Windows.Forms.CheckBox chkLoc;
        private System.Windows.Forms.CheckBox chkPrdType;
        private System.Windows.Forms.CheckBox chkTaxType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnReturnAmount;
        private System.Windows.Forms.Button btnInsertTax;
        private System.Windows.Forms.Button btnIssueMultiChic;
        private System.Windows.Forms.Button btnBookPass;
        public System.Windows.Forms.Panel tabControl2;
        private System.Windows.Forms.ContextMenuStrip contextMenuImprtExel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportTable;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportColumn;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnPrevPrinChk;
        private System.Windows.Forms.CheckBox chkTablePrint;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.Button Beneficiary;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtAccPayOnly;
        private System.Windows.Forms.CheckBox chkAccPayOnly;
        private System.Windows.Forms.Button btnFullSecreen;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblChecked;


        ALTENIX.BL.EinvoiceCls Einvoice = new ALTENIX.BL.EinvoiceCls();
        ALTENIX.BL.crnSetup crn = new ALTENIX.BL.crnSetup();
        bool IsShow = false;
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();

        
        
        bool MultiIssue = false;
        ALTENIX.BL.Tax tax = new ALTENIX.BL.Tax();
        ALTENIX.BL.Tax taxList = new ALTENIX.BL.Tax();
        System.Data.DataTable Point_DT = new System.Data.DataTable();
        string[] ItemType = { "سلعة", "خدمة", "" };
        int type = 0;

        
        ALTENIX.BL.VoucherSetting @set = new ALTENIX.BL.VoucherSetting();
        ALTENIX.BL.ChecqueOut acc = new ALTENIX.BL.ChecqueOut();
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.DataTable dt1 = new System.Data.DataTable();
        ALTENIX.BL.Gen book = new ALTENIX.BL.Gen();
        public int edit = 0;
        ALTENIX.BL.records rec = new ALTENIX.BL.records();
        ALTENIX.BL.Coast cst = new ALTENIX.BL.Coast();
        ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        public int position = 0;
        public int mode = 0;
        ALTENIX.BL.GetAttach att = new ALTENIX.BL.GetAttach();

        string PrintMode = "";
        bool printCheck = false;
        bool printGroup = false;
        int stopCol = 0;
        bool IsFallScreen = false;



        public ChicOut()
        {
            InitializeComponent();
            ALTENIX.BL.ToolTripText toolTip = new ALTENIX.BL.ToolTripText { frm = this, tip = toolTip1 };
            toolTip.Apply_toolTip();
            this.auto();
            
            typeof(System.Windows.Forms.Control)
.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
.SetValue(dataGridView1, true, null);

            var txts = GetAll(this, typeof(System.Windows.Forms.TextBox));
            var cmb = GetAll(this, typeof(System.Windows.Forms.ComboBox));

            foreach (var c in txts)
            {
                if (c is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)c).LostFocus += new System.EventHandler(this.txt_leave);
                    ((System.Windows.Forms.TextBox)c).Enter += new System.EventHandler(this.txt_enter);
                }
            }
            foreach (var c in cmb)
            {
                if (c is System.Windows.Forms.ComboBox)
                {
                    ((System.Windows.Forms.ComboBox)c).LostFocus += new System.EventHandler(this.cmb_leave);
                    ((System.Windows.Forms.ComboBox)c).Enter += new System.EventHandler(this.cmb_enter);
                }
            }

        }
        void auto()
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt4 = new System.Data.DataTable();
            ALTENIX.BL.records acc_start = new ALTENIX.BL.records();
            dt4 = acc_start.get_remarks();
            dt = acc_start.get_acc_name();
            System.Windows.Forms.AutoCompleteStringCollection sug = new System.Windows.Forms.AutoCompleteStringCollection();
            System.Windows.Forms.AutoCompleteStringCollection details_sug = new System.Windows.Forms.AutoCompleteStringCollection();
            foreach (System.Data.DataRow dr in dt4.Rows)
            {
                details_sug.Add(dr[0].ToString());
            }
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                sug.Add(dr[1].ToString());
            }
            txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = details_sug;
            txtdeteles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtdeteles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtdeteles.AutoCompleteCustomSource = details_sug;


            txtBankID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            txtBankID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            txtBankID.AutoCompleteCustomSource = sug;
        }
        void read()
        {

            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
            tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
        }
        void write()
        {
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            dataGridView1.Columns[1].ReadOnly = false;
            dataGridView1.Columns[2].ReadOnly = false;
            dataGridView1.Columns[4].ReadOnly = false;
            dataGridView1.Columns[5].ReadOnly = false;
            dataGridView1.Columns[7].ReadOnly = false;
            dataGridView1.Columns[8].ReadOnly = false;
            dataGridView1.Columns[12].ReadOnly = false;

            this.BackColor = System.Drawing.Color.White;
            tabPage1.BackColor = System.Drawing.Color.White;
            dataGridView1.BackgroundColor = System.Drawing.Color.White;
        }
        void auto_size_col(System.Windows.Forms.DataGridView dgv, int col)
        {
            if (dgv.ColumnCount == 0)
                return;
            //في حالة الشاشة لا تحتوي على اعمدة يخرج

            int count = 0;      //عدد الأعمدة التي سنزيد عرضها
            int weight = 0;     //عرض كل الأعمدة عدا العامود المتروك
            int widthToAdd = 0; //كمية العرض المراد توزيعها
            int x = 0;          //عرض شريط الانتقال العمودي في حالة وجوده

            //ضبط جميع أعمدة الشاشة لتختار حجمها على أساس المحتوى
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].MinimumWidth = 2;
                dgv.Columns[i].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
                int width = dgv.Columns[i].Width;            //تخزين العرض الحالي بعد التعديل
                dgv.Columns[i].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;    //تثبيت العرض
                dgv.Columns[i].Width = width;              //اسناد العرض الجديد الثابت
            }


            //حذف العمود المراد تركه وجمع عرض الأعمدة الأخرى معا
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    weight += dgv.Columns[i].Width;
                    count++;
                }
            }

            //في حالة ظهور شريط رفع لأسفل أو لأعلى
            if (!(dgv.Height < dgv.Rows.GetRowsHeight(System.Windows.Forms.DataGridViewElementStates.Visible)))
            {
                x = 0;
            }
            else
            {
                x = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }


            //بعد حذف عرض العمود المتروك نقسم العرض المتبقي على الأعمدة المتبقية
            widthToAdd = dgv.Width - weight - dgv.Columns[col].Width - x;
            if (widthToAdd < 0)
                return;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible && col != i)
                {
                    dgv.Columns[i].Width += widthToAdd / count;
                    dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
                }
            }

            //ضبط آخر عمود ليأخذ مساحته حسب المحتوى
            dgv.Columns[col].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        }
        void En_colName()
        {

            dataGridView1.Columns[0].HeaderText = "SN";
            dataGridView1.Columns[1].HeaderText = "Amount";
            dataGridView1.Columns[2].HeaderText = "Acc Code";
            dataGridView1.Columns[3].HeaderText = "Acc Name";
            dataGridView1.Columns[4].HeaderText = "Detales";
            dataGridView1.Columns[5].HeaderText = "Cost Code";
            dataGridView1.Columns[6].HeaderText = "Cost Name";
            dataGridView1.Columns[7].HeaderText = "Project";
            dataGridView1.Columns[8].HeaderText = "Doc";
            dataGridView1.Columns[9].HeaderText = "Tax type";
            dataGridView1.Columns[10].HeaderText = "Item type";
            dataGridView1.Columns[11].HeaderText = "Origin";
            dataGridView1.Columns[12].HeaderText = "Tax No";

        }
        void resize_dgv(System.Windows.Forms.DataGridView dgv)
        {
            foreach (System.Windows.Forms.DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }

            read();
            dataGridView1.RowTemplate.Height = 25;
            if (ALTENIX.Properties.Settings.Default.language == "en")
                En_colName();
            read_col_option();
            auto_size_col(dgv, 0);
        }
        void row_num(System.Windows.Forms.DataGridView dgv)
        {
            foreach (System.Windows.Forms.DataGridViewRow item in dgv.Rows)
            {
                item.Cells[0].Value = (item.Index + 1).ToString();
            }
        }
        public void get_last_ent_no()
        {
            txtEntNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtLastIntID.Text = dt.Rows[position][6].ToString();
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0)
                ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());

            if (lblPost.Text == "مرحل") lblPost.BackColor = System.Drawing.Color.LightBlue; else lblPost.BackColor = System.Drawing.Color.Yellow;
            if (lblPost.Text == "مجمّد") lblPost.BackColor = System.Drawing.SystemColors.ControlDark;

            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }


            if (txtLastIntID.Text != string.Empty)
            {
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastIntID.Text, this.Name, txtDoc.Text, txtEntNo.Text, txtBookNo.Text).Rows[0][0].ToString());
            }
        }

        void read_col_option()
        {
            dataGridView1.Columns[7].Visible = !chkPrj.Checked;
            dataGridView1.Columns[5].Visible = !chkCost.Checked;
            dataGridView1.Columns[6].Visible = !chkCost.Checked;
            dataGridView1.Columns[9].Visible = chkTaxType.Checked;
            dataGridView1.Columns[10].Visible = chkPrdType.Checked;
            dataGridView1.Columns[11].Visible = chkLoc.Checked;
            dataGridView1.Columns[12].Visible = chkTaxNo.Checked;
        }
        
        void read_option()
        {
            System.Data.DataTable set_tab = new System.Data.DataTable();
            set_tab = @set.get_checque_Out_option(txtBookNo.Text);
            {
                try
                {
                    chkCost.Checked = Convert.ToBoolean(set_tab.Rows[0][1].ToString());    
                    chkPrj.Checked = Convert.ToBoolean(set_tab.Rows[0][2].ToString());
                    txtDocName.Text = set_tab.Rows[0][0].ToString();
                    chkImagePrint.Checked = Convert.ToBoolean(set_tab.Rows[0][3].ToString());
                    btnSelectReport.Text = set_tab.Rows[0][4].ToString();
                    chkGetDeteles.Checked = Convert.ToBoolean(set_tab.Rows[0][5].ToString());
                    btnSelectReport1.Text = set_tab.Rows[0][6].ToString();
                    chkExe.Checked = Convert.ToBoolean(set_tab.Rows[0][7].ToString());
                    chkMultiChic.Checked = Convert.ToBoolean(set_tab.Rows[0][8].ToString());
                    chkTaxType.Checked = Convert.ToBoolean(set_tab.Rows[0][9].ToString());
                    chkPrdType.Checked = Convert.ToBoolean(set_tab.Rows[0][10].ToString());
                    chkLoc.Checked = Convert.ToBoolean(set_tab.Rows[0][11].ToString());
                    chkTaxNo.Checked = Convert.ToBoolean(set_tab.Rows[0][12].ToString());
                    chkAddTax.Checked = Convert.ToBoolean(set_tab.Rows[0][13].ToString());
                    txtTaxID.Text = set_tab.Rows[0][14].ToString();
                    txtTaxName.Text = set_tab.Rows[0][15].ToString();
                    txtTax.Text = set_tab.Rows[0][16].ToString();
                    chkTablePrint.Checked = Convert.ToBoolean(set_tab.Rows[0][17].ToString());
                    chkEnglish.Checked = Convert.ToBoolean(set_tab.Rows[0][18].ToString());
                    chkAccPayOnly.Checked = Convert.ToBoolean(set_tab.Rows[0][19].ToString());
                    txtAccPayOnly.Text = set_tab.Rows[0][20].ToString();
                }
                catch
                { }
                if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
                {
                    txtDocName.Text = "ش/صرف";
                }
            }
        }
        void set_optons()
        {
            @set.updat_checque_Out_option(txtBookNo.Text, txtDocName.Text, Convert.ToString(chkCost.Checked), Convert.ToString(chkPrj.Checked),chkImagePrint.Checked, btnSelectReport.Text, chkGetDeteles.Checked, btnSelectReport1.Text, chkExe.Checked, chkMultiChic.Checked, txtTaxID.Text, txtTax.Text, chkTaxType.Checked, chkPrdType.Checked, chkLoc.Checked, chkTaxNo.Checked, chkAddTax.Checked,chkTablePrint.Checked,chkEnglish.Checked,chkAccPayOnly.Checked,txtAccPayOnly.Text);
        }


        void load()
        {

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (!Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][6].ToString()))
                chkChecked.Enabled = false;

            this.BringToFront();
            this.Focus();

            this.KeyPreview = true;

            Point_DT = gen.get_owner();

            get_last_checquOut_deteles();

            if (book.get_books("8").Rows[0][1].ToString() == string.Empty || (set1.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty))
            {
                frmChequeOutBook.get_ChequeOutBook.ShowDialog();

                if (frmChequeOutBook.get_ChequeOutBook.select == 1)
                {
                    try
                    {
                        txtBook.Text = "دفتر :" + frmChequeOutBook.get_ChequeOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtBook.Text += " - " + frmChequeOutBook.get_ChequeOutBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        txtBookNo.Text = frmChequeOutBook.get_ChequeOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtStartNo.Text = frmChequeOutBook.get_ChequeOutBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                        txtBookName.Text = frmChequeOutBook.get_ChequeOutBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        btnNew.Enabled = true;
                        btnPrint.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        btnAddAttach.Enabled = true;
                        read_option();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        btnIssueMultiChic.Enabled = false;
                        this.resize_dgv(dataGridView1);
                        return;
                    }
                }
                if (frmChequeOutBook.get_ChequeOutBook.select == 0)
                {
                    frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnAddAttach.Enabled = false;
                    btnIssueMultiChic.Enabled = false;
                    this.resize_dgv(dataGridView1);
                    return;
                }

            }
            else
            {
                if (mode == 0)
                {
                    txtBook.Text = "دفتر :" + book.get_books("8").Rows[0][0].ToString();
                    txtBook.Text += " - " + book.get_books("8").Rows[0][1].ToString();
                    txtBookNo.Text = book.get_books("8").Rows[0][0].ToString();
                    txtStartNo.Text = book.get_books("8").Rows[0][2].ToString();
                    txtBookName.Text = book.get_books("8").Rows[0][1].ToString();
                }
                else
                    txtBook.Text = "دفتر :" + txtBookNo.Text + " - " + txtBookName.Text;

                read_option();
            }

            if (!gen.BookPasswordRequr(txtBookNo.Text, "ChicOut"))
            {
                this.Close();
                return;
            }

            dt = acc.get_last_ChecueOutNo_no(Convert.ToInt32(txtBookNo.Text));
            if (mode == 0)
            {
                position = dt.Rows.Count - 1;
                txtPosition.Text = (position + 1).ToString();
            }
            if (txtPosition.Text == "0")
                txtPosition.Text = "1";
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

            if (dt.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnDuplicatVocher.Enabled = true;
                btnExportToExel.Enabled = true;
                btnAccStatment.Enabled = true;
                btnAddAttach.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnDuplicatVocher.Enabled = false;
                btnExportToExel.Enabled = false;
                btnAccStatment.Enabled = false;
                btnSave.Enabled = false;
                btnAddAttach.Enabled = false;
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            get_last_ent_no();
            get_last_checquOut_deteles();

            this.resize_dgv(dataGridView1);



        }

        void get_last_checquOut_deteles()
        {
            dt1 = acc.get_last_checquOut_deteles(txtLastIntID.Text);
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
            }
            catch
            { }

            if (dt1.Rows.Count == 0)
            {
                dt1.Rows.Add();
                dt1.Rows.Add();
                row_num(dataGridView1);
            }
            dt1.Rows.Add();       // add new Row
            dataGridView1.DataSource = dt1;
            read();
            call_balance();
            this.auto_size_col(dataGridView1, 0);
            try
            {
                txtAmount.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][0].ToString();
                txtBankID.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][1].ToString();
                txtBankName.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][2].ToString();
                txtChecqueNo.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][3].ToString();
                dtpChecqueDate.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][4].ToString();
                txtdeteles.Text = acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][5].ToString();
                if (acc.get_last_checquOut_deteles1(txtLastIntID.Text).Rows[0][6].ToString() == "شيك سداد")
                    rdbChecque.Checked = true; else rdbDaman.Checked = true;
            }
            catch
            {
                txtAmount.Clear();
                txtChecqueNo.Clear();
                txtdeteles.Clear();
            }
           


        }



    }
}
