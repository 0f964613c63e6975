/*
 * Lets the user pick how many attached images go on each printed page (one, two, four or nine) and
 * then prints them. Choosing a layout lays the file paths of the items in List into the off-screen
 * grid dataGridView2, with one, two or three slots per row. The OK button asks for confirmation
 * and, when network sharing is on, first downloads the selected attachments into the
 * SharingOverNet folder. It then asks for a printer and calls callPrint. callPrint either feeds
 * the grid rows into a FastReport template, or writes them into the Print table and prints an
 * Access report picked by imgCount, while a modal loading form shows progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace ALTENIX.PL
{
    public partial class frmGetAttach : Form
    {
         /// <summary>
         /// Business helper that supplies the FastReport switch, the owner and logo tables, and the
         /// report and template names used by the print paths.
         /// </summary>
         BL.Gen gen = new BL.Gen();
        /// <summary>
        /// Used only by load_attach_over_net to fetch each attachment's bytes before they are
        /// written into the SharingOverNet folder.
        /// </summary>
        BL.GetAttach att = new BL.GetAttach();
        public int columnIndex;
        public int rowIndex;
        /// <summary>
        /// Reset to 0 on load and set to 1 only after the user confirms printing in btnOk_Click.
        /// Closing with Escape or Cancel leaves it at 0.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// The chosen layout (1, 2, 4 or 9 per page). It starts at 1 to match the layout that the
        /// Load handler builds, and it picks the print method, the image columns and the report
        /// template.
        /// </summary>
        int imgCount = 1;
        /// <summary>
        /// Each item's Text is treated as a file name and joined to SharingFolder or SharingOverNet
        /// to form the path stored in the grid.
        /// </summary>
        public ListView List = new ListView();
        /// <summary>
        /// The number of attachments. It sets how many grid rows are prepared: all of them for one
        /// or two per page, divided by 2 or 3 and rounded up for the other layouts. It is also
        /// shown in the confirmation text.
        /// </summary>
        public int imageCount = 0;
        /// <summary>
        /// Copied unchanged into the Document column of every row that PrintFastReport produces.
        /// </summary>
        public string Doc = "";
        /// <summary>
        /// This grid is never added to the form's Controls. It works only as an in-memory table of
        /// image slots, which the fill methods write and the print methods read row by row.
        /// </summary>
        DataGridView dataGridView2 = new DataGridView();
        public frmGetAttach()
        {
            InitializeComponent();
            //============

            BL.ToolTripText tooltip = new BL.ToolTripText();
            // Hands this form and its ToolTip to BL.ToolTripText before Apply_toolTip runs.
            tooltip.frm = this;
            tooltip.tip = toolTip1;
            tooltip.Apply_toolTip();
        }


       

        /// <summary>
        /// Starts the form in the one-per-page layout, so that the grid is filled even if the user
        /// presses OK without choosing a layout.
        /// </summary>
        private void frmGetAttach_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // With KeyPreview on, the form's KeyDown handler sees Escape and Enter before the
            // focused button does.
            KeyPreview = true;
            select = 0;
            // Without this, the grid keeps a trailing new-row placeholder. That row counts in
            // Rows.Count, so the print loops would emit an extra empty row.
            dataGridView2.AllowUserToAddRows = false;
            one();
        }
        /// <summary>
        /// Doubles each single quote, so that a file name such as O'Neil.jpg becomes O''Neil.jpg
        /// inside the quoted literals of the INSERT statements.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Builds the one-per-page slot table: a single column with imageCount rows, each holding
        /// one path. The label behind the matching button is highlighted and the other three are
        /// set to white.
        /// </summary>
        private void one()
        {
            lblOne.BackColor = SystemColors.MenuHighlight;
            lblFour.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = Color.White;
            //==========
            try
            {
                // Clearing is wrapped in a try, and any failure is ignored so the rebuild goes
                // ahead.
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
            }
            catch { }
            int colIndex = 0;
            // This local hides the public rowIndex field, so the field is left untouched by the
            // fill.
            int rowIndex = 0;
            //===================
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(col1);
            //==========
            for (int j = 0; j < (imageCount); j++)
            {
                // One row per attachment. Items beyond imageCount make the Rows indexer throw, and
                // the per-item catch skips them.
                dataGridView2.Rows.Add();
            }
            //==========
             foreach (ListViewItem item in List.Items)
                {
                    // A failure on one item is swallowed and leaves colIndex where it was, so the
                    // next item tries the same slot.
                    try
                    {
                        // In local mode a path is stored only if the file exists under
                        // SharingFolder. A missing file leaves its slot empty, but the slot is
                        // still used up by the advance below.
                        if (!Properties.Settings.Default.ActiveNetShare)
                        {
                            if (System.IO.File.Exists(Properties.Settings.Default.SharingFolder + "\\" + item.Text))
                            {
                                dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                                  Properties.Settings.Default.SharingFolder + "\\" + item.Text;
                            }
                        }
                        //============
                        if (Properties.Settings.Default.ActiveNetShare)
                        {
                            // In network mode the path points at the SharingOverNet copy without
                            // checking that it exists. btnOk_Click downloads those copies before
                            // any print runs.
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                               Properties.Settings.Default.SharingOverNet + "\\" + item.Text;
                        }
                        // Moves to the next slot and wraps to a new row when the column count is
                        // reached. With one column, every item starts a new row.
                        colIndex += 1;
                        if (colIndex >= dataGridView2.Columns.Count)
                        {
                            colIndex = 0;
                            rowIndex += 1;
                        }
                    }
                    catch {  }


        }
        }
         /// <summary>
         /// Builds the same single-column, imageCount-row table as one() and highlights only the
         /// two-per-page label. Only imgCount and the report chosen later tell the two layouts
         /// apart.
         /// </summary>
         private void tow()
        {
            lblTow.BackColor = SystemColors.MenuHighlight;
            lblOne.BackColor = Color.White;
            lblFour.BackColor = Color.White;
            lblNine.BackColor = Color.White;
            //==========
            try
            {
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
            }
            catch { }
            int colIndex = 0;
            int rowIndex = 0;
            //===================
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(col1);
            //==========
            for (int j = 0; j < (imageCount); j++)
            {
                dataGridView2.Rows.Add();
            }
            //==========
             foreach (ListViewItem item in List.Items)
                {
                    try
                    {
                        if (!Properties.Settings.Default.ActiveNetShare)
                        {
                            if (System.IO.File.Exists(Properties.Settings.Default.SharingFolder + "\\" + item.Text))
                            {
                                dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                                  Properties.Settings.Default.SharingFolder + "\\" + item.Text;
                            }
                        }
                        // Same network-mode rule as in one(): SharingOverNet path, no existence
                        // check.
                        if (Properties.Settings.Default.ActiveNetShare)
                        {
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                               Properties.Settings.Default.SharingOverNet + "\\" + item.Text;
                        }
                        //============
                        colIndex += 1;
                        if (colIndex >= dataGridView2.Columns.Count)
                        {
                            colIndex = 0;
                            rowIndex += 1;
                        }
                    }
             catch { }
        }
        }
        /// <summary>
        /// Builds the four-per-page table: two columns and half of imageCount rows, rounded up.
        /// Unlike one() and tow(), clearing here is not wrapped in a try.
        /// </summary>
        private void four()
        {
            lblFour.BackColor = SystemColors.MenuHighlight;
            lblOne.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = Color.White;
            //==========
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            int colIndex = 0;
            int rowIndex = 0;
            //===================
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(col1);
            dataGridView2.Columns.Add(col2);
            //==========
            for (int j = 0; j < Math.Ceiling((double)(imageCount) / 2); j++)
            {
                // Example: imageCount 5 gives ceil(5 / 2.0) = 3 rows. The items fill (0,0), (0,1),
                // (1,0), (1,1) and (2,0), and (2,1) stays empty.
                dataGridView2.Rows.Add();
            }
            //==========
             foreach (ListViewItem item in List.Items)
                {
                    try
                    {
                        if (!Properties.Settings.Default.ActiveNetShare)
                        {
                            if (System.IO.File.Exists(Properties.Settings.Default.SharingFolder + "\\" + item.Text))
                            {
                                dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                                  Properties.Settings.Default.SharingFolder + "\\" + item.Text;
                            }
                        }
                        //============
                        if (Properties.Settings.Default.ActiveNetShare)
                        {
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                               Properties.Settings.Default.SharingOverNet + "\\" + item.Text;
                        }
                        // With two columns, every second item wraps to the next row.
                        colIndex += 1;
                        if (colIndex >= dataGridView2.Columns.Count)
                        {
                            colIndex = 0;
                            rowIndex += 1;
                        }
                    }
                    catch { }
        }
        }
        /// <summary>
        /// Builds the nine-per-page table: three columns and imageCount divided by 3, rounded up,
        /// rows. Only the nine-per-page label is highlighted.
        /// </summary>
        private void Nine()
        {
            lblFour.BackColor = Color.White;
            lblOne.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = SystemColors.MenuHighlight;
            //==========
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            int colIndex = 0;
            int rowIndex = 0;
            //===================
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(col1);
            dataGridView2.Columns.Add(col2);
            dataGridView2.Columns.Add(col3);
            //==========
            for (int j = 0; j < Math.Ceiling((double)(imageCount)/3); j++)
            {
                // Example: imageCount 7 gives ceil(7 / 3.0) = 3 rows. The items take the slots
                // (0,0) through (2,0), which leaves (2,1) and (2,2) empty.
                dataGridView2.Rows.Add();
            }
            //==========
             foreach (ListViewItem item in List.Items)
                {
                    try
                    {
                        if (!Properties.Settings.Default.ActiveNetShare)
                        {
                            if (System.IO.File.Exists(Properties.Settings.Default.SharingFolder + "\\" + item.Text))
                            {
                                dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                                  Properties.Settings.Default.SharingFolder + "\\" + item.Text;
                            }
                        }
                        //============
                        if (Properties.Settings.Default.ActiveNetShare)
                        {
                            dataGridView2.Rows[rowIndex].Cells[colIndex].Value =
                               Properties.Settings.Default.SharingOverNet + "\\" + item.Text;
                        }
                        colIndex += 1;
                        if (colIndex >= dataGridView2.Columns.Count)
                        {
                            colIndex = 0;
                            rowIndex += 1;
                        }
                    }
                    catch { }
        }
        }
        /// <summary>
        /// Each layout button records its count in imgCount before rebuilding the grid. callPrint
        /// and the print methods read that value later.
        /// </summary>
        private void btnFour_Click(object sender, EventArgs e)
        {
            imgCount = 4;
            four();
        }

        private void btnOne_Click(object sender, EventArgs e)
        {
            imgCount = 1;
            one();
        }

        private void btnTow_Click(object sender, EventArgs e)
        {
            imgCount = 2;
            tow();
        }

        private void btnNine_Click(object sender, EventArgs e)
        {
            imgCount = 9;
            Nine();
        }
       

        /// <summary>
        /// Runs on the BackgroundWorker thread, but it sends the whole job back to the UI thread
        /// through Invoke. The reason is that the print methods touch the grid, the loading form
        /// and other forms.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks this worker thread until the lambda finishes. The lambda runs when the
            // UI thread's modal loop, started by ShowDialog in callPrint, processes it.
            this.Invoke(new MethodInvoker(() =>
            {
                //=============
                frmLoading1.get_loading.Update();
                //=============
                try
                {
                    // Exactly one print method runs, chosen by imgCount. The buttons only ever set
                    // 1, 2, 4 or 9.
                    if (imgCount == 1)
                        printOne();
                    if (imgCount == 2)
                        printTow();
                    if (imgCount == 4)
                        printFour();
                    if (imgCount == 9)
                        printNine();
                }
                catch
                {
                    // Any exception from a print method lands here and shows an error message in
                    // the OK form. The loading form is still closed below, which ends the modal
                    // wait in callPrint.
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                //=============
                frmLoading1.get_loading.Close();
                //=============
            }));
        }
        /// <summary>
        /// Chooses the print engine from the first cell of getFastReportRpt. If that value converts
        /// to false, the Access path runs through a worker behind a loading dialog. If it is true,
        /// PrintFastReport runs directly on the UI thread.
        /// </summary>
        public void callPrint()
        {
            // Convert.ToBoolean parses the cell's text, so a value other than True or False throws
            // here, outside both catch blocks.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                //=============
                BackgroundWorker worker = null;
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(Print_DoWork);
                // The worker starts first. Its Invoke waits until ShowDialog below starts pumping
                // messages, and the lambda closes the loading form when it is done.
                worker.RunWorkerAsync();
                //=============
                frmLoading1.get_loading.Visible = false;
                // Visible is forced to false just above because ShowDialog refuses a form that is
                // already visible.
                frmLoading1.get_loading.ShowDialog();
                frmLoading1.get_loading.Update();
            }
            else
            {
                try
                {
                    // A failure anywhere in PrintFastReport, including a non-numeric copies value,
                    // shows the same error message as the Access path.
                    PrintFastReport();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Turns the slot grid into a DataTable with one row per grid row. Each row repeats the
        /// company details, the logo path, the current user and Doc, and adds one to three image
        /// path columns that match the layout. That table is registered with a FastReport template
        /// chosen by imgCount and printed without a dialog.
        /// </summary>
        private void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            //=============
            DataTable _owner = new DataTable();
            // Only row 0 is read below, at columns 0 to 6 and 15.
            _owner = gen.get_owner();
            //====================
            FastReport.Report rep = new FastReport.Report();
            DataTable _d3 = new DataTable();
            //=============
            DataTable _logo = new DataTable();
            _logo = gen.get_logo();
            string _image = "";
            //===================
            // Delete the file if it exists.
            try
            {  
               // Removes any logo.png left from an earlier run in the current directory. When the
               // logo cell is DBNull or missing, no new file is written afterwards.
               if (File.Exists("logo.png"))
                File.Delete("logo.png");
            }
            catch { }
            //==============
            try
            {
                // If the logo table has no rows, indexing row 0 throws and the catch skips writing
                // the file. _image still receives the path below.
                if (!(_logo.Rows[0][0] == System.DBNull.Value))
                {
                    Byte[] byteBLOBData = (new Byte[0]);
                    byteBLOBData = (Byte[])(_logo.Rows[0][0]);
                    System.IO.MemoryStream stmBLOBData = new System.IO.MemoryStream(byteBLOBData);
                    System.IO.FileStream jpegData = new System.IO.FileStream("logo.png", FileMode.Create,
                    System.IO.FileAccess.Write
                    );
                    stmBLOBData.WriteTo(jpegData);
                    jpegData.Close();
                    stmBLOBData.Close();
                    //=============
                }
            }
            catch { }
            //=============
            try
            {
            // The report gets a file path, not image bytes, so the template must load the logo
            // from disk.
            _image = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            //==================
            _d3.Rows.Clear();
            // Both the rows and the columns are reset here, after which the company columns are
            // always added first and the image columns depend on the layout.
            _d3.Columns.Clear();
            //===================
            _d3.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            _d3.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            _d3.Columns.Add("التلفون Tel", typeof(string));
            _d3.Columns.Add("الفاكس Fax", typeof(string));
            _d3.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            _d3.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            _d3.Columns.Add("صندوق البريد PoBox", typeof(string));
            _d3.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            _d3.Columns.Add("شعار المنشأة Logo", typeof(string));
            _d3.Columns.Add("المستخدم الحالي Current user", typeof(string));
            _d3.Columns.Add("المستند Document", typeof(string));
            ///////////////////
            if (imgCount == 1 || imgCount == 2)
            {
                // One or two per page both use a single image column, because the grid has one
                // column in both layouts.
                _d3.Columns.Add("صورة1 Image1", typeof(string));
            }
            if (imgCount == 4)
            {
                _d3.Columns.Add("صورة1 Image1", typeof(string));
                _d3.Columns.Add("صورة2 Image2", typeof(string));
            }
            if (imgCount == 9)
            {
                _d3.Columns.Add("صورة1 Image1", typeof(string));
                _d3.Columns.Add("صورة2 Image2", typeof(string));
                _d3.Columns.Add("صورة3 Image3", typeof(string));
            }
            //=================
            for (int r = 0; r < dataGridView2.Rows.Count; r++)
            {
                // Row r of the DataTable mirrors row r of the grid, so a grid with three rows
                // yields three report rows.
                _d3.Rows.Add();
                //=====================
                _d3.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = _owner.Rows[0][0].ToString();
                _d3.Rows[r]["اسم المنشأة انجليزي Company Name English"] = _owner.Rows[0][1].ToString();
                _d3.Rows[r]["التلفون Tel"] = _owner.Rows[0][2].ToString();
                _d3.Rows[r]["الفاكس Fax"] = _owner.Rows[0][3].ToString();
                _d3.Rows[r]["العنوان عربي Adress Arabic"] = _owner.Rows[0][4].ToString();
                _d3.Rows[r]["العنوان انجليزي Adress Engilish"] = _owner.Rows[0][5].ToString();
                _d3.Rows[r]["صندوق البريد PoBox"] = _owner.Rows[0][6].ToString();
                // The tax number comes from owner column 15, not from the next column in sequence.
                _d3.Rows[r]["الرقم الضريبي Tax No"] = _owner.Rows[0][15].ToString();
                _d3.Rows[r]["شعار المنشأة Logo"] = _image;
                _d3.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                ///////////////////
                if (imgCount == 1 || imgCount == 2)
                {
                    // Each image cell is filled from the grid cell's FormattedValue converted to
                    // text, so slots the fill left empty become empty or placeholder strings
                    // rather than file paths.
                    _d3.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[r].Cells[0].FormattedValue.ToString();
                    _d3.Rows[r]["المستند Document"] = Doc;
                }
                if (imgCount == 4)
                {
                    _d3.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[r].Cells[0].FormattedValue.ToString();
                    _d3.Rows[r]["صورة2 Image2"] = dataGridView2.Rows[r].Cells[1].FormattedValue.ToString();
                    _d3.Rows[r]["المستند Document"] = Doc;
                }
                if (imgCount == 9)
                {
                    _d3.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[r].Cells[0].FormattedValue.ToString();
                    _d3.Rows[r]["صورة2 Image2"] = dataGridView2.Rows[r].Cells[1].FormattedValue.ToString();
                    _d3.Rows[r]["صورة3 Image3"] = dataGridView2.Rows[r].Cells[2].FormattedValue.ToString();
                    _d3.Rows[r]["المستند Document"] = Doc;
                }

            }
            // The template file name is read per layout, for the keys Attach1 to Attach4 with "1",
            // and is loaded from the FastReport folder under the application directory.
            if (imgCount == 1)
                rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                    gen.getFastReportVoucher("Attach1", "1").Rows[0][0].ToString());

            if (imgCount == 2)
                rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                    gen.getFastReportVoucher("Attach2", "1").Rows[0][0].ToString());
            if (imgCount == 4)
                rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                    gen.getFastReportVoucher("Attach3", "1").Rows[0][0].ToString());
            if (imgCount == 9)
                rep.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" +
                    gen.getFastReportVoucher("Attach4", "1").Rows[0][0].ToString());
            //=============
            rep.RegisterData(_d3, "ALTENIX");
            //=============
            rep.PrintSettings.ShowDialog = false;
            // Registering under the name ALTENIX ties the table to the data source the template
            // refers to. The print dialog is suppressed, and the copy count is parsed from the
            // printer selection form, where non-numeric text throws.
            rep.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
            rep.Print();
        
        }
        //Print One
        private void printOne()
        {
            //=============
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView2.Rows.Count;
            // Access path for one per page. Progress is scaled to the grid's row count, the report
            // name is read from row 8 of get_report, the Print table is refilled with one path per
            // row, and Access is started hidden to print the report once per copy.
            frmLoading1.get_loading.progressBar1.Value = 0;
            //=============
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = dataGridView2.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            //=============

            BL.Gen gen = new BL.Gen();
            // Row index 8 is fixed. The other layouts use rows 9, 10 and 11 of the same table.
            string rep = gen.get_report().Rows[8][1].ToString();
            //=============
            DAL.DataAccessLayer1 _d = new DAL.DataAccessLayer1();
            gen.add_owner_to_rep();
            //=============
            Microsoft.Office.Interop.Access.Application wapp = new
           Microsoft.Office.Interop.Access.Application();
            try
            {
                // If the data connection cannot open, the Access instance that was already created
                // is closed and quit before returning. No rows are written and nothing is printed.
                _d.open();
            }
            catch
            {
                wapp.CloseCurrentDatabase();
                wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                wapp = null;
                return;
            }
            // The Print table is emptied first, so the report sees only this run's rows.
            _d.ExecuteCommand("DELETE FROM Print");
            //=============
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                //============
                _d.ExecuteCommand("INSERT INTO Print(Pic1)VALUES('" + sqlValue(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "')");
                //============
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                // Progress moves one step per inserted row and reaches the maximum set above when
                // the loop ends.
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            // The connection is closed before Access opens the database named by reportDir.
            _d.close();
            //=============
            wapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            // The report is opened in preview and the window is then hidden. PrintOut below prints
            // the open report.
            wapp.DoCmd.OpenReport(rep,
             Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing,
             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

            wapp.Visible = false;
            //=============
            try
            {
                // PrintOut runs once per copy. A bad copy count or a printing error is swallowed,
                // and Access is still shut down afterwards.
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    wapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }
            // Quitting without saving leaves the report database unchanged.
            wapp.CloseCurrentDatabase();
            wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            wapp = null;
        }
        //Tow
        private void printTow()
        {
            //=============
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView2.Rows.Count;
            // Same Access flow as printOne with the same single-column rows. Only the report name
            // differs, taken from row 9.
            frmLoading1.get_loading.progressBar1.Value = 0;
            //=============
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = dataGridView2.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            //=============

            BL.Gen gen = new BL.Gen();
            // Row 9 of get_report holds the two-per-page report name.
            string rep = gen.get_report().Rows[9][1].ToString();
            //=============
            DAL.DataAccessLayer1 _d = new DAL.DataAccessLayer1();
            //=============
            gen.add_owner_to_rep();
            //=============
            Microsoft.Office.Interop.Access.Application wapp = new
          Microsoft.Office.Interop.Access.Application();
            try
            {
                _d.open();
            }
            catch
            {
                wapp.CloseCurrentDatabase();
                wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                wapp = null;
                return;
            }
            // The Print table is cleared before one path per grid row is inserted into Pic1.
            _d.ExecuteCommand("DELETE FROM Print");
            //=============
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                //=============
                _d.ExecuteCommand("INSERT INTO Print(Pic1)VALUES('" + sqlValue(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "')");
                //============
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            _d.close();
            //=============
            wapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            wapp.DoCmd.OpenReport(rep,
             Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing,
             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

            wapp.Visible = false;
            //=============
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    wapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }
            wapp.CloseCurrentDatabase();
            wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            wapp = null;
        }
        //Four
        private void printFour()
        {
            //=============
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView2.Rows.Count;
            // Access flow for four per page. Each grid row becomes one Print row with two paths,
            // one in each picture column, and the report name comes from row 10.
            frmLoading1.get_loading.progressBar1.Value = 0;
            //=============
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = dataGridView2.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            //=============

            BL.Gen gen = new BL.Gen();
            // Row 10 of get_report holds the four-per-page report name.
            string rep = gen.get_report().Rows[10][1].ToString();
            //=============
            DAL.DataAccessLayer1 _d = new DAL.DataAccessLayer1();
            //=============
            gen.add_owner_to_rep();
            //=============
            Microsoft.Office.Interop.Access.Application wapp = new
          Microsoft.Office.Interop.Access.Application();
            try
            {
                _d.open();
            }
            catch
            {
                wapp.CloseCurrentDatabase();
                wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                wapp = null;
                return;
            }
            _d.ExecuteCommand("DELETE FROM Print");
            //=============
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                //============
                 _d.ExecuteCommand("INSERT INTO Print(Pic1,PIc2)VALUES('" + sqlValue(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sqlValue(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "')");
                
                //============
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                // The count follows grid rows, not images. With five images, three rows are
                // inserted and the counter ends at 3.
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            _d.close();
            //=============
            wapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            wapp.DoCmd.OpenReport(rep,
             Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing,
             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

            wapp.Visible = false;
            //=============
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    wapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }
            wapp.CloseCurrentDatabase();
            wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            wapp = null;

        }
        //Nine
        private void printNine()
        {
            //=============
            frmLoading1.get_loading.progressBar1.Maximum = dataGridView2.Rows.Count;
            // Access flow for nine per page. Each grid row carries three paths into the three
            // picture columns, and the report name comes from row 11.
            frmLoading1.get_loading.progressBar1.Value = 0;
            //=============
            frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
            frmLoading1.get_loading.lblMax.Text = dataGridView2.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
            //=============

            BL.Gen gen = new BL.Gen();
            // Row 11 of get_report holds the nine-per-page report name.
            string rep = gen.get_report().Rows[11][1].ToString();
            //=============
            DAL.DataAccessLayer1 _d = new DAL.DataAccessLayer1();
            //=============
            gen.add_owner_to_rep();
            //=============
            Microsoft.Office.Interop.Access.Application wapp = new
          Microsoft.Office.Interop.Access.Application();
            try
            {
                _d.open();
            }
            catch
            {
                wapp.CloseCurrentDatabase();
                wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                wapp = null;
                return;
            }
            // The Print table is cleared before each grid row is inserted with its three slot
            // values.
            _d.ExecuteCommand("DELETE FROM Print");
            //=============
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                //============
                _d.ExecuteCommand("INSERT INTO Print(Pic1,PIc2,PIc3)VALUES('" + sqlValue(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sqlValue(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "','" + sqlValue(dataGridView2.Rows[i].Cells[2].FormattedValue.ToString()) + "')");
                
                //============
                frmLoading1.get_loading.progressBar1.Value = i + 1;
                frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
                frmLoading1.get_loading.Update();
            }
            _d.close();
            //=============
            wapp.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            wapp.DoCmd.OpenReport(rep,
             Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing,
             Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);

            wapp.Visible = false;
            //=============
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    wapp.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }
            wapp.CloseCurrentDatabase();
            wapp.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            wapp = null;
        }
        /// <summary>
        /// Same worker-plus-modal-dialog pattern as callPrint. The download runs on the UI thread
        /// through worker_DoWork's Invoke, and it closes the loading form when it finishes.
        /// </summary>
        public void call_load_attach_over_net()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
             worker.RunWorkerAsync();
            //=============
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }

        /// <summary>
        /// All work is sent to the UI thread because load_attach_over_net reads another form's
        /// ListView and updates the loading form.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            //============
            this.Invoke(new MethodInvoker(() =>
            {
                //=============
                frmLoading1.get_loading.Update();
                //=============
               
                load_attach_over_net();
               //=============
                frmLoading1.get_loading.Close();
                //=============
            }));
            
            

        }

        /// <summary>
        /// Downloads each selected attachment through GetAttach and writes it under SharingOverNet
        /// with the same file name. The network-mode paths already placed in the grid point at
        /// these files.
        /// </summary>
        private void load_attach_over_net()
        {

            int counter = 0;
            // The source is the selected items of frmGetAttachVoucher's list, not this form's
            // List. Progress is sized to that selection.
            frmLoading1.get_loading.progressBar1.Maximum = frmGetAttachVoucher.get_acc.listView1.SelectedItems.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
         
            frmLoading1.get_loading.lblProcess.Text = "جار تحميل المرفقات عبر الانترنت";
            frmLoading1.get_loading.lblMax.Text = frmGetAttachVoucher.get_acc.listView1.SelectedItems.Count.ToString();
            frmLoading1.get_loading.Update();



            foreach (ListViewItem item in frmGetAttachVoucher.get_acc.listView1.SelectedItems)
            {
                try
                {
                    Byte[] byteBLOBData = null;
                    // The bytes are looked up by the SharingFolder path and read from row 0,
                    // column 0 of the returned table.
                    byteBLOBData = (Byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + item.Text).Rows[0][0];
                    MemoryStream stream = new MemoryStream();
                    stream.Write(byteBLOBData, 0, byteBLOBData.Length);
                    stream.Seek(0, SeekOrigin.Begin);
                    // FileMode.Create overwrites an existing copy, so a repeated download replaces
                    // the earlier file.
                    using (var output = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + item.Text, FileMode.Create))
                    {
                        stream.CopyTo(output);
                        output.Flush();
                    }
                    stream.Close();
                }
                catch { }
                // The counter advances even when an item fails, so the progress bar always reaches
                // its maximum.
                counter += 1;
                frmLoading1.get_loading.progressBar1.Value = counter;
                frmLoading1.get_loading.lblCounter.Text = counter.ToString();
                frmLoading1.get_loading.Update();
            }
        }
        
        /// <summary>
        /// Asks for confirmation with the attachment count. On Yes it downloads the files if
        /// network sharing is on, shows printer selection and prints only if a printer was chosen.
        /// The form then sets select to 1 and closes, whether or not anything was printed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            frmTowBtn.get_TowBtn.lblText.Text = "طباعة عدد " + imageCount.ToString() + " مرفق؟";
            frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
            frmTowBtn.get_TowBtn.ShowDialog();
            // Any answer other than 1 leaves the form open with select still 0.
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                //===========
                if (Properties.Settings.Default.ActiveNetShare)
                     call_load_attach_over_net();
                // The download has finished before printer selection opens, because
                // call_load_attach_over_net blocks on its modal loading form.
                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select == 1)
                    callPrint();

                // select becomes 1 even when printer selection was cancelled, because it records
                // only that printing was confirmed.
                select = 1;
                Close();
            }
        }

        /// <summary>
        /// Escape closes the form without printing, and Enter goes through the same confirmation
        /// path as clicking OK.
        /// </summary>
        private void frmGetAttach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
              
                Close();
            }

            if (e.KeyCode == Keys.Enter)
            {
               
                btnOk.PerformClick();
            }
        }

        /// <summary>
        /// Closes the form and leaves select at the 0 set on load.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
       
    }
}
