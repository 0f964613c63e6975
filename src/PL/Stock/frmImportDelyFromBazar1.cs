/*
 * Imports delivery vouchers from an Excel workbook into a chosen voucher book. The user first
 * picks a book, which fixes the book number, starting number and document prefix. Next the user
 * loads a sheet, whose rows are shown in the grid. Starting the import then validates every row
 * and writes the vouchers only when no row fails. A row with a date in its first column opens a
 * voucher, and every row with the same account code and notes becomes one of its lines; the fields
 * error and select and the tables dt1 and dt2 carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    public class frmImportDelyFromBazar1 : Form
    {
        #region MyRegion

        /// <summary>
        /// Rows of the loaded sheet whose date cell is filled; each becomes one voucher header
        /// during import.
        /// </summary>
        DataTable dt1;
        OleDbDataAdapter da1;
        OleDbDataAdapter da2;

        /// <summary>
        /// Adds the ten expected columns, headed in the same order as col, plus size empty rows, so
        /// the grid shows the layout the sheet must follow before a file is loaded.
        /// </summary>
        private void createDataTable(int size, DataGridView dgv)
        {

            DataGridViewColumn name1 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name2 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name3 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name4 = new DataGridViewTextBoxColumn();
            DataGridViewColumn nam5 = new DataGridViewTextBoxColumn();
            DataGridViewColumn n1 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name6 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name7 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name8 = new DataGridViewTextBoxColumn();
            DataGridViewColumn name9 = new DataGridViewTextBoxColumn();


            name1.HeaderText = "التاريخ";
            name2.HeaderText = "رمز حـ/العميل";
            name3.HeaderText = "المستودع";
            name4.HeaderText = "رمز المادة";
            nam5.HeaderText = "اسم المادة";
            n1.HeaderText = "الكمية";
            name6.HeaderText = "الكمية 2";
            name7.HeaderText = "السعر";
            name8.HeaderText = "المشروع";
            name9.HeaderText = "ملاحظات";


            dgv.Columns.AddRange(new DataGridViewColumn[] {name1,name2,name3,name4, nam5,n1,name6,name7,name8,name9 });
            dgv.Rows.Add(size);
        }

        #endregion

        public frmImportDelyFromBazar1()
        {
            InitializeComponent();

            ToolTripText tp = new ToolTripText();
            tp.frm = this;
            tp.tip = toolTip1;
            tp.Apply_toolTip();
        
        }


        /// <summary>
        /// Book state filled by btnBook_Click: an empty BookNo means no book was chosen, which
        /// btnInvoice_Click refuses; Doc1 is the document prefix, while EntNo and LastIntID are
        /// refreshed for each voucher in Import.
        /// </summary>
        string Book = "";
        string BookNo = "";
        string StartNo = "";
        string BookName = "";
        string Doc = "";
        string Doc1 = "";
        string LastIntID = "";
        string EntNo = "";


        DelyOrder acc = new DelyOrder();
        frmDelyBook frmBook = new frmDelyBook();
        Stor str = new Stor();
        VoucherSetting set = new VoucherSetting();
        DataTable dt2 = new DataTable();
        /// <summary>
        /// Dialogs kept for the form's lifetime and reused; Close hides a form shown with
        /// ShowDialog rather than disposing it, so each can be shown again.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        frmOK ok = new frmOK();
        frmLoading1 loading1 = new frmLoading1();
        frmLoading loading = new frmLoading();
        /// <summary>
        /// error is set to 1 by any failed check or load and reset only at the start of chk_error;
        /// select becomes 1 once a sheet has been filled into dt2.
        /// </summary>
        int error = 0;
        int select = 0;
        /// <summary>
        /// Captions in the order the sheet's columns are read; loaded columns are relabelled by
        /// position, so sheet column i is treated as col[i] whatever its own heading.
        /// </summary>
        public string[] col = new string[10] { "التاريخ", "رمز حـ/العميل", "المستودع", "رمز المادة", "اسم المادة", "الكمية", "الكمية 2", "السعر", "المشروع","ملاحظات" };
        
       


        private void btnBook_Click(object sender, EventArgs e)
        {
           
            frmBook.ShowDialog();  /// to select book of stock
            // select is 1 only when a row was chosen in the book dialog; otherwise the previous
            // book stays in effect. Cells 0, 1 and 2 of that row give the book number, name and
            // starting entry number.
            if (frmBook.select == 1)
            {
                Book = "دفتر :" + frmBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                Book = Book + " - " + frmBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                BookNo = frmBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                StartNo = frmBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                BookName = frmBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // The book's stored prefix is used in document numbers; an empty one falls back to
                // the default delivery prefix.
                Doc1 = set.get_dely_option(BookNo).Rows[0][0].ToString();
                if (Doc1 == string.Empty) Doc1 = "س/تسليم";
            
            }
        }

        private void btnEmport_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            // Reset first so a failed or cancelled load leaves the table marked empty for
            // btnInvoice_Click.
            select = 0;
            string sheet1;                /// the name of worksheet excel
            OpenFileDialog openfile1 = new OpenFileDialog();

            try
            {


                openfile1.Filter = " ملفات اكسل|*.xlsx;*.xls";

                if (openfile1.ShowDialog() == DialogResult.OK)
                {
                    // HDR=YES turns the first sheet row into column names, which is why the filter
                    // below can name the date column by its heading.
                    OleDbConnection cn1 = ALTENIX.DAL.DataAccessLayer1.NewConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + openfile1.FileName + ";Extended Properties='Excel 12.0 xml;HDR=YES;'");
                    cn1.Open();
                    DataTable book1 = cn1.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                    // Each table in the workbook overwrites both adapters, so only the last one
                    // listed by the schema is read.
                    foreach (DataRow drsheet in book1.Rows)
                    {
                        sheet1 = drsheet[2].ToString().Replace("'", "");


                        // da1 keeps only rows with a date, the voucher headers; da2 keeps every
                        // row, headers and lines alike.
                        da1 = new OleDbDataAdapter("select * from [" + sheet1 + "]where التاريخ is not null", cn1);
                      
                        da2 = new OleDbDataAdapter("select * from [" + sheet1 + "]", cn1);
                
                    }

                    dt1 = new DataTable();
                    da1.Fill(dt1);
                    dt2 = new DataTable();
                    da2.Fill(dt2);

                    try
                    {

                        // Removes the placeholder columns from createDataTable before binding; any
                        // exception here is swallowed so binding still goes ahead.
                        dataGridView2.Columns.Clear();
                        dataGridView2.Rows.Clear();
                    }
                    catch { }
                    dataGridView2.DataSource = dt2;
                    dataGridView2.Refresh();

                    cn1.Close();
                    select = 1;

                }

                // Also runs when the dialog was cancelled, re-numbering whatever the grid holds;
                // numbers are 1-based to match the row numbers in error messages.
                foreach (DataGridViewRow rw in dataGridView2.Rows)
                {
                    rw.HeaderCell.Value = (rw.Index + 1).ToString();
                }
                foreach (DataGridViewColumn column in dataGridView2.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dataGridView2.RowHeadersWidth = 60;
                // A sheet with more than ten columns runs past the end of col and ends in the
                // catch below as a load failure.
                for (int i = 0; i < dataGridView2.Columns.Count; i++)
                {
                    dataGridView2.Columns[i].HeaderText = col[i];
                }
            }
            catch 
            { 
                error = 1;
                listView1.Items.Clear();
                listView1.Items.Add("فشل في عملية تحميل الجدول يرجى المحاولة من جديد مع مراعاة شروط النقل من ملف اكسل");
            }

        }



       

        /// <summary>
        /// Validates every row of dt2, the full sheet, adding one message per problem to listView1.
        /// Account codes in column 1 and product codes in column 3 must be found by the lookups on
        /// set; columns 5 to 7 must be numeric or empty.
        /// </summary>
        private void chk_error()
        {
            loading1.Update();
            loading1.progressBar1.Maximum = dataGridView2.Rows.Count;
            loading1.progressBar1.Value = 0;
            loading1.lblMax.Text = (dataGridView2.Rows.Count).ToString();
            loading1.Update();
            error = 0;
            listView1.Items.Clear();
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                loading1.lblProcess.Text = "جار فحص الجدول";
                loading1.progressBar1.Value =( i + 1);
                loading1.lblCounter.Text = (i + 1).ToString();
                loading1.Update();
                chk_Acc_ID(i, 1, dt2);
                chk_Prd_ID(i, 3, dt2);
                chk_numiric(i, 5, dt2);
                chk_numiric(i, 6, dt2);
                chk_numiric(i, 7, dt2);
            }
        }

        private void chk_numiric(int row, int col, DataTable dt)
        {
            decimal value;
            // An empty cell, including a DBNull one whose text is empty, passes; for example
            // "12.5" and "" pass while "abc" is reported.
            if (!decimal.TryParse(dt.Rows[row][col].ToString(), out value) && dt.Rows[row][col].ToString() != string.Empty)
            {
                error = 1;
                // Each message ends with "-" and the 1-based row, which listView1_MouseDoubleClick
                // parses to jump back to that row.
                listView1.Items.Add("القيمة المدخلة في العامود " + dt.Columns[col].ColumnName.ToString() + " غير صالحة عند السطر-" + (row + 1).ToString());
            }
        }

        private void chk_Acc_ID(int row, int col, DataTable dt)
        {
            if (set.chek_Acc_to_import_voucher(dt.Rows[row][col].ToString()).Rows.Count == 0)
            {
                error = 1;
                listView1.Items.Add("رمز بطاقة الحساب " + dt.Rows[row][col].ToString() + " غير معرفة عند السطر-" + (row + 1).ToString());

            }
        }

        private void chk_Prd_ID(int row, int col, DataTable dt)
        {
            if (set.chek_Prd_to_import_voucher(dt.Rows[row][col].ToString()).Rows.Count == 0)
            {
                error = 1;
                listView1.Items.Add("رمز بطاقة المادة " + dt.Rows[row][col].ToString() + " غير معرفة عند السطر-" + (row + 1).ToString());

            }
        }
        /// <summary>
        /// Creates one voucher per dt1 row and attaches its lines from dt2; it relies on BookNo,
        /// StartNo, BookName and Doc1 set by btnBook_Click.
        /// </summary>
        private void Import()
        {
            loading1.Update();
            int counter = 0;
            loading1.progressBar1.Maximum = dt1.Rows.Count;
            loading1.progressBar1.Value = 0;
            loading1.lblMax.Text = (dt1.Rows.Count).ToString();
            loading1.Update();
            for (int i = 0; i < dt1.Rows.Count; i++)
            {

                loading1.lblProcess.Text = dt1.Rows[i][1].ToString();
                loading1.progressBar1.Value = (i + 1);
                loading1.lblCounter.Text = (i + 1).ToString();
                loading1.Update();

                LastIntID = acc.get_last_dely_ID().Rows[0][0].ToString();

                // A next number of 1 is taken to mean the book has no entries yet, so StartNo is
                // used; with StartNo 100, a result of 1 gives entry 100 and a result of 57 gives
                // 57.
                if (Convert.ToInt32(acc.get_Dely_no(Convert.ToInt32(BookNo)).Rows[0][0]) != 1) EntNo = acc.get_Dely_no(Convert.ToInt32(BookNo)).Rows[0][0].ToString();
                else EntNo = StartNo;

                // Prefix, book and entry joined: prefix X, book 3 and entry 57 give X3/57.
                Doc = Doc1 + BookNo + "/" + EntNo;
                // Creates the voucher header, then fills it: column 0 gives the date, column 9 the
                // notes, column 2 the warehouse and column 1 the account.
                acc.add_dely_no(Convert.ToInt32(EntNo), Convert.ToDateTime(dt1.Rows[i][0].ToString()), "", Doc, Convert.ToInt32(BookNo), "no", Convert.ToInt32(LastIntID), BookName, StartNo);
                acc.update_dely_no(Convert.ToInt32(EntNo), Convert.ToDateTime(dt1.Rows[i][0].ToString()),
                      "", "",
                      Doc, Convert.ToInt32(BookNo),
                      dt1.Rows[i][9].ToString(), dt1.Rows[i][2].ToString(),
                      dt1.Rows[i][1].ToString(), "0", "1",
                      "", "");

                // A sheet row is a line of this voucher when its account code and notes match the
                // header's; the header row is itself in dt2, so it always becomes one of its own
                // lines, using product, quantities and price from columns 3, 5, 6 and 7.
                for (int n = 0; n < dt2.Rows.Count; n++)
                {
                    if (dt1.Rows[i][1].ToString() == dt2.Rows[n][1].ToString() && dt1.Rows[i][9].ToString() == dt2.Rows[n][9].ToString())// معرف 
                        acc.add_dely_deteles(dt2.Rows[n][3].ToString(), "", dt1.Rows[i][2].ToString(),
                              dt2.Rows[n][5].ToString(), dt2.Rows[n][6].ToString(), dt2.Rows[n][7].ToString(), "0",
                              BookNo, "", Convert.ToDateTime(dt1.Rows[i][0].ToString()),
                              EntNo, LastIntID, Doc, "", "تم التسليم في "+Convert.ToDateTime(dt1.Rows[i][0].ToString()).ToShortDateString(),"false" ,"1");
                }
                // Counts vouchers, not lines.
                counter++;
            }

            // Closing the progress form ends the ShowDialog wait in call_Import.
            loading1.Close();
            ok.lblText.Text = "تم جلب " + counter.ToString() + " سند";
            ok.lblText.ForeColor = Color.Black;
            ok.lblText.BackColor = SystemColors.ButtonFace;
            ok.ShowDialog();
        }


        /// <summary>
        /// The BackgroundWorker thread marshals straight back with Invoke, so Import runs on the UI
        /// thread inside the message loop of the progress dialog opened by call_Import; any
        /// exception closes that dialog and shows its message instead.
        /// </summary>
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(
           delegate ()
           {
               try
               {
                   Import();
               }
               catch (Exception ex)
               {
                   loading1.Close();
                   ok.lblText.Text = ex.Message;
                   ok.lblText.ForeColor = Color.Red;
                   ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                   ok.ShowDialog();
               }
           }));
        }

        /// <summary>
        /// Runs chk_error on the UI thread, then closes the progress form, which lets
        /// call_Chk_Error return.
        /// </summary>
        public void worker_Chk_Error(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(
           delegate ()
           {
               chk_error();
               loading1.Close();
           }));
        }


        private void call_Import()
        {
            // The worker's Invoke waits until this thread pumps messages, which begins when
            // ShowDialog below opens; ShowDialog returns only after Import closes loading1.
            System.ComponentModel.BackgroundWorker oWorker = null;
            oWorker = new System.ComponentModel.BackgroundWorker();
            oWorker.WorkerSupportsCancellation = true;
            oWorker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            oWorker.RunWorkerAsync();
            // Makes sure the form is hidden, as ShowDialog requires.
            loading1.Visible = false;
            loading1.ShowDialog();
        }

        private void call_Chk_Error()
        {
            System.ComponentModel.BackgroundWorker oWorker = null;
            oWorker = new System.ComponentModel.BackgroundWorker();
            oWorker.WorkerSupportsCancellation = true;
            oWorker.DoWork += new DoWorkEventHandler(worker_Chk_Error);
            oWorker.RunWorkerAsync();
            // Blocks until worker_Chk_Error closes the form, so error is final when
            // btnInvoice_Click reads it.
            loading1.ShowDialog();
        }
        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // A book must be chosen, a sheet loaded and exactly ten columns present before rows
            // are validated and imported.
            if (BookNo == string.Empty)
            {
                ok.lblText.Text = "لم يتم تحديد دفتر سندات التسليم";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else if (select == 0)
            {
                ok.lblText.Text = "الجدول فارغ";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }

            else if (dataGridView2.Columns.Count != 10)
            {
                ok.lblText.Text = "عدد الأعمدة في جدول ملف اكسل لا يتطابق مع عدد الاعمدة في جدول الهدف";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }
            else
            {
                call_Chk_Error();
                // One failed row blocks the whole import; the messages stay in listView1 for
                // correction.
                if (error == 1)
                {
                    ok.lblText.Text = "الجدول غير مقبول يرجى تصحيح الأخطاء";
                    ok.lblText.ForeColor = Color.Red;
                    ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                }
                else
                call_Import();
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                int row_count = 0;
                string str = listView1.SelectedItem.ToString();
                // Takes the text after the last "-": a message ending in "-7" selects grid row
                // index 6. A message without a number fails the conversion, and the catch ignores
                // it.
                string str2 = str.Substring(str.LastIndexOf('-') + 1);
                row_count = Convert.ToInt32(str2);

                dataGridView2.CurrentCell = dataGridView2[0, (row_count - 1)];

            }
            catch
            {
            }

        }

        private void frmImportDelyFromBazar1_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets the form see Escape before the focused control does.
            KeyPreview = true;
            // Shows two empty rows under the expected headers until a file is loaded.
            createDataTable(2, dataGridView2);
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            btn.lblText.Text = "الغاء سطر /اسطر ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            // select 0 means the user declined, and nothing is removed.
            if (btn.select == 0)
            { }
            else
            {

                try
                {
                    foreach (DataGridViewRow row in dataGridView2.SelectedRows)
                    {
                        dataGridView2.Rows.Remove(row);
                        // Removing a bound grid row marks its DataRow deleted; accepting changes
                        // drops it from dt2.Rows, keeping dt2 indexes in step with grid rows for
                        // chk_error and the numbers in messages.
                        dt2.AcceptChanges();
                    }
                    foreach (DataGridViewRow row in dataGridView2.Rows)
                    {
                        row.HeaderCell.Value = (row.Index + 1).ToString();
                    }
                }
                catch { }

                // Offers to re-run the check, since earlier messages may refer to rows that have
                // since moved.
                btn.lblText.Text = "اعادة فحص الجدول ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select == 1) call_Chk_Error();
            }
        
        }

        private void dataGridView2_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Blocks the Delete key so rows are removed only through btnDel_Click and its
            // confirmation.
            e.Cancel = true;
        }

        private void frmImportDelyFromBazar1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button btnInvoice;
        public System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Button btnEmport;
        public System.Windows.Forms.DataGridView dataGridView2;
        public System.Windows.Forms.ListBox listView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, with full-row selection and no user-added rows, and the form is
        /// laid out right to left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportDelyFromBazar1));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnInvoice = new System.Windows.Forms.Button();
            this.btnBook = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEmport = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.listView1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInvoice
            // 
            this.btnInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnInvoice.Image")));
            this.btnInvoice.Location = new System.Drawing.Point(12, 11);
            this.btnInvoice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(39, 35);
            this.btnInvoice.TabIndex = 150;
            this.btnInvoice.TabStop = false;
            this.toolTip1.SetToolTip(this.btnInvoice, "مباشرة الجلب");
            this.btnInvoice.UseVisualStyleBackColor = true;
            this.btnInvoice.Click += new System.EventHandler(this.btnInvoice_Click);
            // 
            // btnBook
            // 
            this.btnBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
            this.btnBook.Location = new System.Drawing.Point(58, 11);
            this.btnBook.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(39, 35);
            this.btnBook.TabIndex = 149;
            this.btnBook.TabStop = false;
            this.toolTip1.SetToolTip(this.btnBook, "دفاتر سندات التسليم");
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDel.Location = new System.Drawing.Point(861, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(39, 31);
            this.btnDel.TabIndex = 160;
            this.toolTip1.SetToolTip(this.btnDel, "حذف السطر المشار");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEmport
            // 
            this.btnEmport.Image = ((System.Drawing.Image)(resources.GetObject("btnEmport.Image")));
            this.btnEmport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmport.Location = new System.Drawing.Point(103, 11);
            this.btnEmport.Name = "btnEmport";
            this.btnEmport.Size = new System.Drawing.Size(125, 35);
            this.btnEmport.TabIndex = 151;
            this.btnEmport.Text = "تحميل ملف اكسل";
            this.btnEmport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmport.UseVisualStyleBackColor = true;
            this.btnEmport.Click += new System.EventHandler(this.btnEmport_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(12, 135);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(887, 333);
            this.dataGridView2.TabIndex = 153;
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            this.dataGridView2.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView2_UserDeletingRow);
            // 
            // listView1
            // 
            this.listView1.FormattingEnabled = true;
            this.listView1.ItemHeight = 17;
            this.listView1.Location = new System.Drawing.Point(12, 505);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(888, 106);
            this.listView1.TabIndex = 154;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 486);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 17);
            this.label1.TabIndex = 155;
            this.label1.Text = "قائمة الأخطاء في عملية الاستيراد من ملف اكسل";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(361, 17);
            this.label2.TabIndex = 156;
            this.label2.Text = "يسمح البرنامج بعملية الاستيراد من ملف اكسل مع مراعاة الشروط التالية";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 17);
            this.label4.TabIndex = 158;
            this.label4.Text = "اغلق ملف اكسل المصدر";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(325, 17);
            this.label5.TabIndex = 159;
            this.label5.Text = "مراعاة أخطاء النقل ان وجدت في مربع الحوار بأسفل هذه النافذه";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 17);
            this.label3.TabIndex = 165;
            this.label3.Text = "ان يكون ترتيب الأعمدة كما في الجدول أدناه";
            // 
            // frmImportDelyFromBazar1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 622);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btnEmport);
            this.Controls.Add(this.btnInvoice);
            this.Controls.Add(this.btnBook);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportDelyFromBazar1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "استيراد سندات التسليم";
            this.Load += new System.EventHandler(this.frmImportDelyFromBazar1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImportDelyFromBazar1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
