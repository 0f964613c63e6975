/*
 * Lets the user choose how many attachment images go on each printed page (1, 2, 4 or 9) and
 * prints a report's attachments in that layout. Load fetches the attachment names into DtAtt and
 * builds the default one-column layout. Each layout button sets imgCount and rebuilds
 * dataGridView2 as a grid of full image paths with one, two or three columns. On OK the user
 * confirms, and attachments may be copied from the network share to a local folder. A printer form
 * then supplies the copy count, and callPrint sends the grid either to a FastReport template or to
 * an Access report through its Print table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.DAL;
using Microsoft.Office.Interop.Access;
using ALTENIX.Properties;

namespace ALTENIX.PL
{
    public partial class frmPrintAttachInReport : Form
    {
        #region Defintion

        public int columnIndex, rowIndex;
        Gen gen = new Gen();
        /// <summary>
        /// Attachments of the current report. Column 0 holds a file name that is appended to
        /// SharingFolder or SharingOverNet to form a full path. The table is empty until Load runs.
        /// </summary>
        DataTable DtAtt = new System.Data.DataTable();
        /// <summary>
        /// Confirmation dialog; its select field is read after ShowDialog returns to decide whether
        /// to go on.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Shared loading dialog with a progress bar, used both for the download and for the Access
        /// print. Closing a form shown with ShowDialog hides it without disposing it, which lets
        /// this same instance be shown again for each step.
        /// </summary>
        frmLoading1 loding = new ALTENIX.PL.frmLoading1();
        frmOK ok = new ALTENIX.PL.frmOK();
        GetAttach att = new GetAttach();
        /// <summary>
        /// Set to 1 by btnOk_Click once the user confirms the bulk print, even if the printer
        /// dialog is then cancelled. Load resets it to 0.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// Images per page: 1, 2, 4 or 9. It chooses both the grid shape and which report is
        /// printed. It starts at 1 to match the layout that Load builds.
        /// </summary>
        int imgCount = 1;
        frmGetAttachVoucher attach = new frmGetAttachVoucher();
        /// <summary>
        /// In-memory table of image paths laid out as they will be printed: one grid row per report
        /// row, one column per image in that row.
        /// </summary>
        DataGridView dataGridView2 = new DataGridView();
        /// <summary>
        /// The single live instance, or null after it has closed.
        /// </summary>
        public static frmPrintAttachInReport frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference lets the next get_PrintAttachInReport build a fresh form
            // instead of returning a closed one.
            frm = null;
        }

        public static frmPrintAttachInReport get_PrintAttachInReport
        {
            get
            {
                // Lazily creates the instance and hooks FormClosed, so the static reference is
                // dropped when the user closes the form.
                if (frm == null)
                {
                    frm = new frmPrintAttachInReport();
                    frm.FormClosed += new FormClosedEventHandler(frm_closed);
                }
                return frm;
            }
        }


        #endregion
        public frmPrintAttachInReport()
        {
            InitializeComponent();

            // A form created directly with new also registers itself as the shared instance if
            // none exists, so both ways of creating it share one reference.
            if (frm == null)
            {
                frm = this;
                this.FormClosed += new FormClosedEventHandler(frm_closed);
            }
            new ToolTripText { frm = this, tip = toolTip1 }.Apply_toolTip();
        }

        private void frmPrintAttachInReport_Load(object sender, EventArgs e)
        {

            this.BringToFront();
            this.Focus();
            // KeyPreview lets the form's KeyDown handler see Escape and Enter even while a button
            // has focus.
            this.KeyPreview = true;
            select = 0;

            // Attachments are read once per load; the layout buttons only rearrange this table.
            DtAtt = att.get_attach_from_report();

            // Builds the default layout so that OK works without any layout button being pressed.
            one();
        }



        #region functions



        /// <summary>
        /// Single-column layout, highlighting lblOne and clearing the other highlight labels. Each
        /// attachment fills the next cell from left to right and wraps to the next row when x
        /// reaches the column count. With one column, every attachment gets its own row.
        /// </summary>
        void one()
        {
            lblOne.BackColor = SystemColors.MenuHighlight;
            lblFour.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = Color.White;
            try
            {
                // Clearing inside try lets the rebuild continue even if clearing throws.
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();

            }
            catch { }
            int x = 0, h = 0;
            DataGridViewTextBoxColumn MyTxt = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(MyTxt);

            // Rows are added before filling, so the fill loop can address Rows[h] directly.
            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                dataGridView2.Rows.Add();
            }



            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                try
                {
                    // In local mode the path is stored only if the file exists. A missing file
                    // leaves its cell empty, but the position still advances, so later images keep
                    // their places.
                    if (!Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString();
                        }

                    }

                    // In network mode the path points at the local copy under SharingOverNet and
                    // is not checked here. load_attach_over_net writes those files only after OK
                    // is pressed.
                    if (Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingOverNet + "\\" + DtAtt.Rows[i][0].ToString();
                    }


                    // If an exception is thrown above, the catch skips this advance, and the next
                    // attachment lands in the same cell.
                    x += 1;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        h += 1;
                    }


                }
                catch { }
            }
        }

        /// <summary>
        /// Builds the same single-column grid as one(). Only imgCount differs; btnTow_Click sets
        /// it, and it selects the two-per-page report.
        /// </summary>
        void tow()
        {
            lblTow.BackColor = SystemColors.MenuHighlight;
            lblOne.BackColor = Color.White;
            lblFour.BackColor = Color.White;
            lblNine.BackColor = Color.White;
            try
            {
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();

            }
            catch { }
            int x = 0, h = 0;
            DataGridViewTextBoxColumn MyTxt = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(MyTxt);

            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                dataGridView2.Rows.Add();
            }

            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                try
                {
                    if (!Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString();
                        }

                    }

                    if (Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingOverNet + "\\" + DtAtt.Rows[i][0].ToString();
                    }

                    x += 1;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        h += 1;
                    }


                }
                catch { }
            }
        }

        /// <summary>
        /// Two-column layout for four images per page. The row count is the attachment count
        /// divided by two and rounded up. For example, 5 attachments give 3 rows, filled at (0,0),
        /// (0,1), (1,0), (1,1) and (2,0), which leaves cell (2,1) empty.
        /// </summary>
        void four()
        {
            lblFour.BackColor = SystemColors.MenuHighlight;
            lblOne.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = Color.White;

            // DataSource is cleared before Rows.Clear, because the rows of a bound grid cannot be
            // cleared directly.
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            int x = 0, h = 0;
            DataGridViewTextBoxColumn MyTxt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn MyTxt2 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(MyTxt);
            dataGridView2.Columns.Add(MyTxt2);

            // The cast to decimal keeps the division fractional so Math.Ceiling can round up.
            // Integer division would drop the row needed for an odd last attachment.
            for (int i = 0; i < Math.Ceiling((decimal)DtAtt.Rows.Count / 2); i++)
            {
                dataGridView2.Rows.Add();
            }


            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                try
                {
                    if (!Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString();
                        }

                    }

                    if (Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingOverNet + "\\" + DtAtt.Rows[i][0].ToString();
                    }

                    x += 1;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        h += 1;
                    }


                }
                catch { }
            }


        }

        /// <summary>
        /// Three-column layout for nine images per page. For example, 7 attachments give ceil(7/3)
        /// = 3 rows, and the last row holds one path in column 0 and two empty cells.
        /// </summary>
        void Nine()
        {
            lblFour.BackColor = Color.White;
            lblOne.BackColor = Color.White;
            lblTow.BackColor = Color.White;
            lblNine.BackColor = SystemColors.MenuHighlight;

            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            int x = 0, h = 0;
            DataGridViewTextBoxColumn MyTxt = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn MyTxt2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn MyTxt3 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(MyTxt);
            dataGridView2.Columns.Add(MyTxt2);
            dataGridView2.Columns.Add(MyTxt3);

            for (int i = 0; i < Math.Ceiling((decimal)DtAtt.Rows.Count / 3); i++)
            {
                dataGridView2.Rows.Add();
            }


            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                try
                {

                    if (!Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString();
                        }

                    }

                    if (Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[h].Cells[x].Value = Settings.Default.SharingOverNet + "\\" + DtAtt.Rows[i][0].ToString();
                    }

                    x += 1;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        h += 1;
                    }


                }
                catch { }
            }
        }

        #endregion

        #region buttons
        /// <summary>
        /// Each layout button records imgCount before rebuilding the grid; both are read later when
        /// printing.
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
        #endregion

        #region print

        /// <summary>
        /// Runs on the BackgroundWorker thread but at once marshals all its work to the UI thread
        /// with Invoke, because the print methods update loding's controls and read dataGridView2.
        /// The delegate runs while callPrint's ShowDialog is pumping messages, and the loding.Close
        /// at the end ends that modal loop.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {

            this.Invoke(new MethodInvoker(delegate
            {
                loding.Update();

                try
                {
                    // For the four known values exactly one branch runs. Any other imgCount prints
                    // nothing and just closes the loading dialog.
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
                    // Any exception in the Access print path ends here with a message box,
                    // including a non-numeric copy count.
                    ok.lblText.Text = "تعذر فتح ملف التقارير";
                    ok.lblText.ForeColor = Color.Red;
                    ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                }

                loding.Close();

            }));
        }



        public void callPrint()
        {


            // The first cell of getFastReportRpt picks the engine. When it converts to false, the
            // Access report runs behind the loading dialog; when it is true, FastReport prints
            // directly on the calling thread.
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == true)
            {
                BackgroundWorker bgw = null;
                bgw = new BackgroundWorker();
                bgw.DoWork += new DoWorkEventHandler(Print_DoWork);
                bgw.RunWorkerAsync();
                // The dialog is modal, so this call blocks until Print_DoWork closes it.
                loding.Visible = false;
                loding.ShowDialog();
                loding.Update();


            }
            else
            {
                try
                {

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
        /// Fills a DataTable with one row per non-empty grid row. Each row repeats the owner
        /// details, logo path and current user and adds one to three image path columns. The method
        /// then loads the FastReport file for the layout, registers the table as ALTENIX and prints
        /// without a dialog.
        /// </summary>
        private void PrintFastReport()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            DataTable DtOwner = new DataTable();
            DtOwner = gen.get_owner();

            FastReport.Report Rpt = new FastReport.Report();

            DataTable DtPara = new DataTable();
            DataTable DtLogo = new DataTable();
            DtLogo = gen.get_logo();


            string f = "";

            #region parameters

            try
            {
                // Any earlier logo file is removed first, so when no logo is stored, none is left
                // on disk from an earlier run.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }

            try
            {
                // The logo is written only when the stored value is not DBNull. Any failure leaves
                // no file, and the path is still passed to the report.
                if (DtLogo.Rows[0][0] != DBNull.Value)
                {
                    byte[] img = (byte[])DtLogo.Rows[0][0];
                    var ms = new MemoryStream(img);
                    using (var fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write))
                    {
                        ms.WriteTo(fs);
                        fs.Close();
                        ms.Close();
                    }
                }
            }
            catch { }


            try
            {
                f = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }

            DtPara.Rows.Clear();
            DtPara.Columns.Clear();
            // These column names are the field names the report template reads from the registered
            // ALTENIX table, so they must match the template.
            DtPara.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            DtPara.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            DtPara.Columns.Add("التلفون Tel", typeof(string));
            DtPara.Columns.Add("الفاكس Fax", typeof(string));
            DtPara.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            DtPara.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            DtPara.Columns.Add("صندوق البريد PoBox", typeof(string));
            DtPara.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            DtPara.Columns.Add("شعار المنشأة Logo", typeof(string));
            DtPara.Columns.Add("المستخدم الحالي Current user", typeof(string));
            DtPara.Columns.Add("المستند Document", typeof(string));
            // Layouts 1 and 2 both use one image column, layout 4 uses two and layout 9 uses
            // three, matching the grid columns built by the layout methods.
            if (imgCount == 1 || imgCount == 2)
            {
                DtPara.Columns.Add("صورة1 Image1", typeof(string));
            }

            if (imgCount == 4)
            {
                DtPara.Columns.Add("صورة1 Image1", typeof(string));
                DtPara.Columns.Add("صورة2 Image2", typeof(string));
            }

            if (imgCount == 9)
            {
                DtPara.Columns.Add("صورة1 Image1", typeof(string));
                DtPara.Columns.Add("صورة2 Image2", typeof(string));
                DtPara.Columns.Add("صورة3 Image3", typeof(string));

            }


            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // A row is skipped when its first cell is empty, even if later cells in it hold
                // paths.
                if (dataGridView2.Rows[i].Cells[0].FormattedValue.ToString() == string.Empty)
                    continue;

                DtPara.Rows.Add();
                int r = DtPara.Rows.Count - 1;
                DtPara.Rows[r]["اسم المنشأة عربي Company Name Arabic"] = DtOwner.Rows[0][0].ToString();
                DtPara.Rows[r]["اسم المنشأة انجليزي Company Name English"] = DtOwner.Rows[0][1].ToString();
                DtPara.Rows[r]["التلفون Tel"] = DtOwner.Rows[0][2].ToString();
                DtPara.Rows[r]["الفاكس Fax"] = DtOwner.Rows[0][3].ToString();
                DtPara.Rows[r]["العنوان عربي Adress Arabic"] = DtOwner.Rows[0][4].ToString();
                DtPara.Rows[r]["العنوان انجليزي Adress Engilish"] = DtOwner.Rows[0][5].ToString();
                DtPara.Rows[r]["صندوق البريد PoBox"] = DtOwner.Rows[0][6].ToString();
                DtPara.Rows[r]["الرقم الضريبي Tax No"] = DtOwner.Rows[0][15].ToString();
                DtPara.Rows[r]["شعار المنشأة Logo"] = f;
                DtPara.Rows[r]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

                if (imgCount == 1 || imgCount == 2)
                {
                    DtPara.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                }

                if (imgCount == 4)
                {
                    DtPara.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                    DtPara.Rows[r]["صورة2 Image2"] = dataGridView2.Rows[i].Cells[1].FormattedValue.ToString();

                }

                if (imgCount == 9)
                {
                    DtPara.Rows[r]["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                    DtPara.Rows[r]["صورة2 Image2"] = dataGridView2.Rows[i].Cells[1].FormattedValue.ToString();
                    DtPara.Rows[r]["صورة3 Image3"] = dataGridView2.Rows[i].Cells[2].FormattedValue.ToString();

                }
            }


            #endregion



            // The report file name comes from getFastReportVoucher, keyed Attach1 to Attach4 by
            // layout, and is resolved under the FastReport folder of the application directory.
            if (imgCount == 1)
                Rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach1", "1").Rows[0][0].ToString());
            if (imgCount == 2)
                Rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach2", "1").Rows[0][0].ToString());
            if (imgCount == 4)
                Rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach3", "1").Rows[0][0].ToString());
            if (imgCount == 9)
                Rpt.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach4", "1").Rows[0][0].ToString());


            Rpt.RegisterData(DtPara, "ALTENIX");


            // The print dialog is turned off because the printer and copy count were already
            // chosen in frmSelectPrenter.
            Rpt.PrintSettings.ShowDialog = false;

            // Convert.ToInt32 throws on a non-numeric copy count, and callPrint's catch reports it
            // as a report-open failure.
            Rpt.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);

            Rpt.Print();
        }




        /// <summary>
        /// Access path for one image per page. It clears the Print table, inserts one row per grid
        /// row with the path in Pic1, then opens the configured report in a hidden Access instance
        /// and prints it once per requested copy. printTow, printFour and printNine follow the same
        /// steps; they differ only in which get_report row names the report and how many Pic
        /// columns each insert fills.
        /// </summary>
        private void printOne()
        {

            #region options

            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.Update();
            Gen f = new ALTENIX.BL.Gen();

            // The report name is read from a fixed row of get_report; each layout's print method
            // uses a different row.
            string report = f.get_report().Rows[8][1].ToString();


            DataAccessLayer1 conn = new DataAccessLayer1();
            f.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            // Opens the database at the trimmed reportDir path, not in exclusive mode and with an
            // empty password.
            app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            
            app.Visible = false;
            try
            {
                // If the data connection cannot open, Access is closed without saving and nothing
                // is printed; no message is shown.
                conn.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }


            // Clearing Print first means the report shows only the images from this run.
            conn.ExecuteCommand("DELETE FROM Print");


            #endregion
            
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Single quotes in the path are doubled so the value stays inside its SQL string
                // literal. An empty cell inserts an empty string.
                conn.ExecuteCommand("INSERT INTO Print(Pic1)VALUES('" + dataGridView2.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }


            conn.close();

            // Opening the report in preview makes it the active object, which the following
            // PrintOut calls print.
            app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing,
                AcWindowMode.acWindowNormal, Type.Missing);

            try
            {
                // Prints once per copy. An exception during any copy stops the remaining copies,
                // but Access is still closed below.
                for (int ii = 0; ii < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ii++)
                    app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }

            // Quitting with acQuitSaveNone discards any changes made to Access objects.
            app.CloseCurrentDatabase();
            app.Quit(AcQuitOption.acQuitSaveNone);
            app = null;
        }

        private void printTow()
        {
            #region options

            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.Update();
            Gen f = new ALTENIX.BL.Gen();

            // Same steps as printOne, using the next get_report row; each grid row still fills
            // only Pic1.
            string report = f.get_report().Rows[9][1].ToString();


            DataAccessLayer1 conn = new DataAccessLayer1();
            f.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");

            app.Visible = false;

            try
            {
                conn.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }

            conn.ExecuteCommand("DELETE FROM Print");


            #endregion

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                conn.ExecuteCommand("INSERT INTO Print(Pic1)VALUES('" + dataGridView2.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }

            conn.close();

            app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing,
                AcWindowMode.acWindowNormal, Type.Missing);


            try
            {
                for (int ii = 0; ii < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ii++)
                    app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }

            app.CloseCurrentDatabase();
            app.Quit(AcQuitOption.acQuitSaveNone);
            app = null;
        }

        private void printFour()
        {
            #region options

            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.Update();
            Gen f = new ALTENIX.BL.Gen();

            string report = f.get_report().Rows[10][1].ToString();


            DataAccessLayer1 conn = new DataAccessLayer1();
            f.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            
            app.Visible = false;
            try
            {
                conn.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }


            conn.ExecuteCommand("DELETE FROM Print");

            #endregion

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {

                // Each grid row fills Pic1 and PIc2 from its two cells. An empty second cell, as
                // in the last row of an odd count, inserts an empty string.
                conn.ExecuteCommand("INSERT INTO Print(Pic1,PIc2)VALUES('" + dataGridView2.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "','" + dataGridView2.Rows[i].Cells[1].FormattedValue.ToString().Replace("'", "''") + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }

            conn.close();

            app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing,
                AcWindowMode.acWindowNormal, Type.Missing);

            try
            {
                for (int ii = 0; ii < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ii++)
                    app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }

            app.CloseCurrentDatabase();
            app.Quit(AcQuitOption.acQuitSaveNone);
            app = null;
        }

        private void printNine()
        {
            #region options

            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.Update();
            Gen f = new ALTENIX.BL.Gen();

            string report = f.get_report().Rows[11][1].ToString();


            DataAccessLayer1 conn = new DataAccessLayer1();
            f.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application app = new Microsoft.Office.Interop.Access.Application();
            app.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");

            app.Visible = false;
            try
            {
                conn.open();
            }
            catch
            {
                app.CloseCurrentDatabase();
                app.Quit(AcQuitOption.acQuitSaveNone);
                app = null;
                return;
            }


            conn.ExecuteCommand("DELETE FROM Print");

            #endregion

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Each grid row fills three Pic columns from its three cells; missing images
                // insert empty strings.
                conn.ExecuteCommand("INSERT INTO Print(Pic1,PIc2,PIc3)VALUES('" + dataGridView2.Rows[i].Cells[0].FormattedValue.ToString().Replace("'", "''") + "','" + dataGridView2.Rows[i].Cells[1].FormattedValue.ToString().Replace("'", "''") + "','" + dataGridView2.Rows[i].Cells[2].FormattedValue.ToString().Replace("'", "''") + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }

            conn.close();

            app.DoCmd.OpenReport(report, AcView.acViewPreview, Type.Missing, Type.Missing,
                AcWindowMode.acWindowNormal, Type.Missing);

            try
            {
                for (int ii = 0; ii < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ii++)
                    app.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch { }

            app.CloseCurrentDatabase();
            app.Quit(AcQuitOption.acQuitSaveNone);
            app = null;
        }

        #endregion
        
        #region load_attach_over_net

        /// <summary>
        /// Downloads attachments behind the modal loading dialog, using the same Invoke pattern as
        /// Print_DoWork. ShowDialog blocks until worker_DoWork closes loding.
        /// </summary>
        public void call_load_attach_over_net()
        {
            BackgroundWorker bgw = null;
            bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bgw.RunWorkerAsync();
            loding.ShowDialog();
            loding.Update();
        }


        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            this.Invoke(new MethodInvoker(delegate
            {
                loding.Update();
                load_attach_over_net();
                loding.Close();
            }));
        }


        /// <summary>
        /// For each attachment, fetches its bytes through get_attach_over_net using its
        /// SharingFolder path, then writes them under the same file name in SharingOverNet,
        /// replacing any existing copy. An attachment that fails is skipped but still counted, so
        /// the progress bar always reaches DtAtt.Rows.Count.
        /// </summary>
        private void load_attach_over_net()
        {
            int x = 0;
            loding.progressBar1.Maximum = DtAtt.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تحميل المرفقات عبر الانترنت";
            loding.lblMax.Text = DtAtt.Rows.Count.ToString();
            loding.Update();
            for (int i = 0; i < DtAtt.Rows.Count; i++)
            {
                try
                {
                    byte[] img = (byte[])att.get_attach_over_net(Settings.Default.SharingFolder + "\\" + DtAtt.Rows[i][0].ToString()).Rows[0][0];
                    var ms = new MemoryStream();
                    ms.Write(img, 0, img.Length);


                    // The stream is rewound after writing; otherwise CopyTo would start at the end
                    // and copy nothing.
                    ms.Seek(0, SeekOrigin.Begin);
                    using (FileStream fs = new FileStream(Settings.Default.SharingOverNet + "\\" + DtAtt.Rows[i][0].ToString(), FileMode.Create))
                    {

                        ms.CopyTo(fs);

                        fs.Flush();
                    }
                    ms.Close();
                }
                catch
                {
                }
                x += 1;
                loding.progressBar1.Value = x;
                loding.lblCounter.Text = x.ToString();
                loding.Update();
            }
        }

        #endregion






        #region Control

        private void btnOk_Click(object sender, EventArgs e)
        {

            // With no attachments, only a message is shown and the form stays open.
            if (DtAtt.Rows.Count == 0)
            {

                ok.lblText.Text = "لم اجد مرفقات خاصة بهذا التقرير لطباعتها";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
            }

            else
            {
                btn.lblText.Text = "طباعة جماعية لمرفقات التقرير؟";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();

                // Continues only when the confirmation form reports select 1.
                if (btn.select == 1)
                {

                    // In network mode the grid already points at SharingOverNet paths, so the
                    // copies must be downloaded before printing.
                    if (Settings.Default.ActiveNetShare)
                        call_load_attach_over_net();


                    // The printer form supplies the copy count that every print path reads.
                    // Printing runs only if the form returns select 1.
                    frmSelectPrenter.get_SelectPrenter.ShowDialog();
                    if (frmSelectPrenter.get_SelectPrenter.select == 1)
                        callPrint();

                    // The form closes after confirmation whether or not printing ran.
                    select = 1;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Escape closes the form; Enter triggers OK through PerformClick, so the same checks run
        /// as for a click.
        /// </summary>
        private void frmPrintAttachInReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }


            if (e.KeyCode == Keys.Enter)
            {
                btnOk.PerformClick();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }





        #endregion





    }
}
