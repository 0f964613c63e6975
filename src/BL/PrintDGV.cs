/*
 * Prints the rows of a DataGridView onto A4 pages using System.Drawing.Printing. Each page carries
 * an owner block, a title, a boxed column header, one boxed line per grid row and a footer with
 * page number and date. DirectPrint reads the stored column choices for a form, counts pages with
 * getMaxPage and prints the whole grid. getMaxPage is a dry run on a second PrintDocument that
 * also records the first row of each page in RowFromTo. Print_DataGridView takes columns, rows and
 * a page range from a dialog, turns the range into rows through RowFromTo, then previews or
 * prints. All settings, layout lists and cursors are static fields shared by both documents, so
 * PrintDoc_BeginPrint resets them before each run and runs must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Linq;
using System.Drawing.Drawing2D;
using ALTENIX.BL;
using System.Globalization;
using ALTENIX.DAL;
using ALTENIX.PL;
namespace ALTENIX.BL
{
    /// <summary>
    /// A static print helper. The only instance member is AddTableColPrintChecked, and every field
    /// below is shared by all callers and by both PrintDocument objects.
    /// </summary>
    public class PrintDGV
    {
       
        /// <summary>
        /// This format centres text both ways and trims it with an ellipsis. Header texts and
        /// text-cell values use it. PrintDoc_BeginPrint rebuilds it on every run.
        /// </summary>
        static StringFormat StrFormat;
        /// <summary>
        /// A single-line, vertically centred format for combo-box cell text. It keeps the default
        /// horizontal alignment, so the value starts at the left of its box.
        /// </summary>
        static StringFormat StrFormatComboBox;
        /// <summary>
        /// Off-screen controls reused for every cell of their kind. Each is resized and rendered to
        /// a bitmap per cell, so size and text are set again for every cell before drawing.
        /// </summary>
        static Button CellButton;
        static CheckBox CellCheckBox;
        static ComboBox CellComboBox;
        /// <summary>
        /// The print-option row read from the database; only row 0 is read. Columns 0 to 3 switch
        /// the phone, fax, post box and address lines, column 4 the tax line, column 5 limits the
        /// owner block to page 1, column 6 switches the logo, and columns 8 and 7 give the logo's
        /// width and height.
        /// </summary>
        static DataTable setDT = new DataTable();
        /// <summary>
        /// Owner details, read from row 0 only. Columns 0 and 1 are the two title strings and 15 is
        /// the tax number. Column 2 feeds the Far-aligned phone string; column 3 feeds the
        /// Near-aligned phone string and both fax strings. Column 6 is the post box, and 4 and 5
        /// are the two address strings.
        /// </summary>
        static DataTable OwnerDT = new DataTable();
      
        /// <summary>
        /// Set in PrintDoc_BeginPrint to the summed width of the visible, selected grid columns
        /// plus a margin allowance. The fit-to-width scaling divides every column width by it.
        /// </summary>
        static int TotalWidth;

        /// <summary>
        /// Index of the next grid row to print. It persists between PrintPage calls, so after a
        /// page break printing resumes at the row that did not fit.
        /// </summary>
        static int RowPos;

        /// <summary>
        /// True when the next row drawn is the first on its page, so the title block and the column
        /// header must be drawn before it.
        /// </summary>
        static bool NewPage;

        /// <summary>
        /// The page number shown in the footer. It starts at PageFrom, so a printed range keeps its
        /// real page numbers rather than restarting at 1.
        /// </summary>
        static int PageNo;

        /// <summary>
        /// Paper extent across the printed page, taken from the width or the height by orientation
        /// in PrintDoc_BeginPrint.
        /// </summary>
        static int PageWidth;

        /// <summary>
        /// Height of the row being drawn. Each printed row takes this height plus 10 units of page
        /// height, and its border box is drawn that tall.
        /// </summary>
        static int CellHeight;
        /// <summary>
        /// Three parallel lists with one entry per printed column, in left-to-right page order:
        /// left edge, width and the grid column's runtime type. PrintDoc_BeginPrint clears them and
        /// the first page of each run fills them.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Counts the rows drawn while PageNo is 1. The count is passed to DrawFooter and checked
        /// once the last row is done.
        /// </summary>
        static int RowsPerPage;
        /// <summary>
        /// Logo bitmap built from the image stored in the database. It is drawn on the page only
        /// when the logo option in setDT is on.
        /// </summary>
        static Image result;
        /// <summary>
        /// The grid being printed. The entry points set it, and the begin-print handler, page
        /// handler and footer all read it.
        /// </summary>
        static DataGridView dgv;
        /// <summary>
        /// True when the job is sent to a printer; false when Print_DataGridView should show a
        /// preview window instead.
        /// </summary>
        static bool Goprint;
        /// <summary>
        /// Report title, drawn centred under the owner block each time a new page starts.
        /// </summary>
        static string Titele;
        /// <summary>
        /// printDoc carries the real job and printDoc1 is used only by the getMaxPage dry run. Both
        /// drive the same handlers and the same static state.
        /// </summary>
        static PrintDocument printDoc = new PrintDocument();
        static PrintDocument printDoc1 = new PrintDocument();
        /// <summary>
        /// Header texts of the columns to print. Columns are matched by header text everywhere, so
        /// two visible columns with the same header are printed together or skipped together.
        /// </summary>
        static List<string> SelectedColumns = new List<string>();
        /// <summary>
        /// Header texts and grid indexes of the visible columns, kept at matching positions. They
        /// feed the stored column list and the options dialog.
        /// </summary>
        static List<string> AvailableColumns = new List<string>();
        static List<int> AvailableColumnsIndex = new List<int>();
        /// <summary>
        /// When false, only rows selected in the grid are printed and the others use no page space.
        /// </summary>
        static bool PrintAllRows = true;
        /// <summary>
        /// When true, column widths are scaled so the table spans the margin width instead of
        /// keeping the grid's pixel widths.
        /// </summary>
        static bool FitToPageWidth = true;
        /// <summary>
        /// Height of the column header band, set while the first page of a run lays out the
        /// columns.
        /// </summary>
        static int HeaderHeight = 0;
        /// <summary>
        /// Requested page range and total page count. The page handler stops by row index (RowTo),
        /// not by PageTo, and uses PageCount only in the footer text.
        /// </summary>
        public static int PageFrom = 1;
        public static int PageTo=0;
        public static int PageCount = 0;
        /// <summary>
        /// Half-open row range for the job: rows from RowFrom up to, but not including, RowTo.
        /// </summary>
        public static int RowFrom = 0;
        public static int RowTo = 0;
        /// <summary>
        /// First row index of each page, appended once at the start of every PrintPage call. After
        /// a dry run, entry k is the first row of page k+1.
        /// </summary>
        static List<int> RowFromTo = new List<int>();
        /// <summary>
        /// Optional date text. When it is not empty, a date line is added under the report title on
        /// each new page.
        /// </summary>
        public static string DateTitle = "";

        #region Hlepere function        
        /// <summary>
        /// Counts the pages of a document by running a full print pass and counting PrintPage
        /// events. The document's own handlers still draw every page, so all static state they
        /// touch moves as it would in a real job.
        /// </summary>
        public static int GetPageCount(PrintDocument printDocument)
        {
            int count = 0;

            // A PreviewPrintController renders the pages as in-memory images, so counting sends
            // nothing to a printer.
            printDocument.PrintController = new PreviewPrintController();
            // The lambda runs alongside the document's own PrintPage handlers and increments count
            // once per page event. With three pages, count ends at 3.
            printDocument.PrintPage += (sender, e) => count++;
            printDocument.Print();
            return count;
        }
        /// <summary>
        /// Dry run that returns the page count for the given options over every grid row. As a side
        /// effect it fills RowFromTo with the first row of each page. It runs on printDoc1, but
        /// PrintDoc_BeginPrint also writes page settings to printDoc, so the real document gets the
        /// same paper and margins.
        /// </summary>
        public static int getMaxPage(bool Print_AllRows, bool FitTo_PageWidth, List<string> Selected_Columns, bool Print)
        {

            // The dry run covers the whole grid regardless of any range a previous job used, so
            // the page map always describes every page.
            RowFrom = 0;
            RowTo = dgv.Rows.Count;
            PageTo = 10000;
            // A dry run starts on page 1 with an empty page-to-row map, however often it runs.
            PageFrom = 1;
            RowFromTo.Clear();
            // Owner and option tables are read fresh for the dry run, so header blocks are
            // measured with current data.
            Gen gn = new Gen();
            OwnerDT = gn.get_owner();
            setDT = gn.get_print_option();
            PrintAllRows = Print_AllRows;
            FitToPageWidth = FitTo_PageWidth;
            // The column list is taken as given, so the dry run lays out exactly the columns the
            // later real job will print.
            SelectedColumns = Selected_Columns;
            Goprint = Print;
            RowsPerPage = 0;
            // Removing before adding keeps exactly one subscription to each handler, however often
            // this runs. Stacked handlers would run the page code several times per page,
            // advancing RowPos and PageNo more than once and ruining the count.
            printDoc1.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
            printDoc1.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            printDoc1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
            printDoc1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            // Example: with 95 printable rows and 40 fitting on each page, three PrintPage events
            // occur, 3 is returned and RowFromTo becomes [0, 40, 80].
            return GetPageCount(printDoc1);
        }
        #endregion

        #region Direct Print
        /// <summary>
        /// Prints the whole grid copies times with no dialogs. It refreshes the logo, stores the
        /// visible columns for FrmName, reads back which are checked, counts pages with getMaxPage
        /// and prints from row 0. An exception after the logo step detaches the handlers and is
        /// shown in a message box.
        /// </summary>
        public static void DirectPrint(DataGridView dgv1, string Titele1, string FrmName, int copies)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Gen gn = new Gen();
            RowFromTo.Clear();
            Titele = Titele1;

            // logo.png sits in the working directory and is deleted before loading, so an image no
            // longer in the database is not read from disk. A failed delete is ignored.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {
            }
            //load logo from database
            try
            {
               
                // Only a non-null blob is written to logo.png. When it is null the file has just
                // been deleted, so reading its length throws, and the empty catch leaves result as
                // an earlier call set it, or null.
                if (gn.get_logo().Rows[0][0] != System.DBNull.Value)
                {
                    byte[] img1 = (byte[])gn.get_logo().Rows[0][0];
                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(img1);
                    FileStream fs1 = new FileStream("logo.png", FileMode.Create, System.IO.FileAccess.Write);
                    ms1.WriteTo(fs1);
                    fs1.Close();
                    ms1.Close();
                }
                //read picture as binary format to convert picture to be real picture
                long ImgLength = new System.IO.FileInfo("logo.png").Length;
                // The file just written is read back into a byte array, and the Bitmap is built
                // from a memory stream holding those bytes.
                System.IO.FileStream StreamReader = new System.IO.FileStream("logo.png", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Byte[] picbyte = new byte[ImgLength];

                try
                {
                    StreamReader.Read(picbyte, 0, (int)ImgLength);
                }
                finally
                {
                    StreamReader.Close();
                    StreamReader.Dispose();
                }
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                memory.Write(picbyte, 0, (int)ImgLength);

                // Any failure here, for example bytes that are not an image, is swallowed and
                // printing goes on with whatever logo result already holds.
                result = new System.Drawing.Bitmap(memory);


                memory.Close();

            }
            catch
            {

            }

            try
            {
                dgv = dgv1;
                AvailableColumns.Clear();
                AvailableColumnsIndex.Clear();
                // Visible columns are collected in grid order. A column hidden in the grid is
                // never printed, whatever the stored choice says.
                foreach (DataGridViewColumn DataGridViewColumn1 in dgv.Columns)
                {
                    if (DataGridViewColumn1.Visible == false)
                      
                        continue;
                    AvailableColumns.Add(DataGridViewColumn1.HeaderText);
                    AvailableColumnsIndex.Add(DataGridViewColumn1.Index);                    
                }

                DataTable dt = new DataTable();

             // Three steps run in this order: empty the temp list, add each visible column with
             // its grid index, then run the diff procedure for FrmName and the current language.
             // Only after that is the checked list read; the diff call's returned table is not
             // used here.
             DeleteTableColPrintCheckedTemp();
             for (int i = 0; i < AvailableColumns.Count; i++)
             {
                 AddTableColPrintCheckedTemp( FrmName, AvailableColumns[i],AvailableColumnsIndex[i].ToString());
             }

             updatTableColPrintCheckedDiff(FrmName);
             
             // In the result, column 0 is header text and column 1 a checked flag. Only checked
             // rows become SelectedColumns, so a grid column with no checked row is left out of
             // the print.
             dt = GetTableColPrintChecked(FrmName);
             SelectedColumns = new List<string>();

             for (int i = 0; i < dt.Rows.Count; i++)
             {

                 if (Convert.ToBoolean(dt.Rows[i][1]))
                            SelectedColumns.Add(dt.Rows[i][0].ToString());
             }
            
                // Owner and option tables are loaded before printing because the page handler and
                // footer read row 0 of both on every page.
                OwnerDT = gn.get_owner();
                setDT = gn.get_print_option();
                // Direct printing always takes all rows, fits to page width and starts at page 1,
                // row 0.
                PrintAllRows = true;
                FitToPageWidth = true;
                Goprint = true;
                PageFrom = 1;
                RowFrom = 0;
                RowTo = dgv.Rows.Count;
                RowsPerPage = 0;
                // Handlers are added for this job and removed on both the normal and the error
                // path, so the next call starts with one subscription each.
                printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
                // PageTo and PageCount both receive the dry-run count, so a three-page grid prints
                // footers reading 1 / 3, 2 / 3 and 3 / 3.
                PageTo = getMaxPage(true, true, SelectedColumns, true);
                PageCount = PageTo;
                // Mono's preview leaves its own controller on the document; a fresh one sends this
                // job, and the next preview, where they belong.
                printDoc.PrintController = new StandardPrintController();
                // Each Print call is a complete job. BeginPrint resets PageNo to 1 and RowPos to
                // 0, so every copy prints all pages again.
                for (int i = 0; i < copies; i++)
                    printDoc.Print();

                printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            }
            catch (Exception ex)
            {
                // The error path detaches the same two handlers as the normal path before
                // reporting the message.
                printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Print DataGridView
        /// <summary>
        /// Interactive print. It refreshes the logo and lets the PrintOptions dialog choose
        /// columns, rows, width fitting, page range and print or preview. It then turns the range
        /// into rows through RowFromTo and shows a preview or printer dialog. Cancelling the
        /// options dialog returns before any handler is attached.
        /// </summary>
        public static void Print_DataGridView(System.Windows.Forms.DataGridView dgv1, string Titele1, string FrmName)
        {
            Gen gn = new Gen();
            // RowFromTo is emptied here, but the row lookup after the dialog reads it by page
            // number. It must therefore hold one entry per page by then, and getMaxPage is the
            // method that fills it.
            RowFromTo.Clear();
            Titele = Titele1;

            try
            {
                // Same logo refresh as in DirectPrint: delete the old file, write the stored blob
                // if present, then build the bitmap, with failures ignored.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch
            {
            }
            //load logo from database
            try
            {
                if (gn.get_logo().Rows[0][0] != System.DBNull.Value)
                {
                    byte[] img1 = (byte[])gn.get_logo().Rows[0][0];
                    System.IO.MemoryStream ms1 = new System.IO.MemoryStream(img1);
                    FileStream fs1 = new FileStream("logo.png", FileMode.Create, System.IO.FileAccess.Write);
                    ms1.WriteTo(fs1);
                    fs1.Close();
                    ms1.Close();
                }
                //read picture as binary format to convert picture to be real picture
                long ImgLength = new System.IO.FileInfo("logo.png").Length;
                System.IO.FileStream StreamReader = new System.IO.FileStream("logo.png", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                Byte[] picbyte = new byte[ImgLength];

                try
                {
                    StreamReader.Read(picbyte, 0, (int)ImgLength);
                }
                finally
                {
                    StreamReader.Close();
                    StreamReader.Dispose();
                }
                System.IO.MemoryStream memory = new System.IO.MemoryStream();
                memory.Write(picbyte, 0, (int)ImgLength);

                result = new System.Drawing.Bitmap(memory);


                memory.Close();

            }
            catch
            {

            }

            // Visible columns are gathered in grid order with their indexes, the lists the options
            // dialog receives.
            dgv = dgv1;
            AvailableColumns.Clear();
            AvailableColumnsIndex.Clear();
            foreach (DataGridViewColumn DataGridViewColumn1 in dgv.Columns)
            {
                if (DataGridViewColumn1.Visible == false)
                    continue;
                AvailableColumns.Add(DataGridViewColumn1.HeaderText);
                AvailableColumnsIndex.Add(DataGridViewColumn1.Index);
            }

            PrintOptions popt = new PrintOptions(AvailableColumns, FrmName,AvailableColumnsIndex);

            // Any result other than OK leaves every print setting untouched and attaches nothing.
            if (popt.ShowDialog() != DialogResult.OK)
                return;
            OwnerDT = gn.get_owner();
            setDT = gn.get_print_option();
            // Print options come straight from the dialog's public members.
            PrintAllRows = popt.PrintAllRows;
            FitToPageWidth = popt.FitToPageWidth;
            SelectedColumns = popt.GetSelectedColumns();
            Goprint = popt.print;
            // The page fields are parsed with Convert.ToInt32 outside any try block, so text that
            // is not a whole number throws from this method.
            PageTo = Convert.ToInt32(popt.txtPageTo.Text);
            PageFrom = Convert.ToInt32(popt.txtPageFrom.Text);
            PageCount = Convert.ToInt32(popt.lblTo.Text);
            // Pages are 1-based and the map 0-based. With entries [0, 40, 80] and 3 pages, pages 2
            // to 2 give RowFrom 40 and RowTo 80. Pages 2 to 3 give RowTo equal to the grid's row
            // count, since the last page has no following entry.
            RowFrom = RowFromTo[PageFrom - 1];
            RowTo = 0;
            if (PageTo < PageCount)
                RowTo = RowFromTo[PageTo];
            else
                RowTo = dgv.Rows.Count;
            RowsPerPage = 0;
            // The preview dialog renders printDoc itself, so BeginPrint and PrintPage run during
            // its own pass over the chosen rows.
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            // Mono's preview leaves its own controller on the document; a fresh one sends this
            // job, and the next preview, where they belong.
            printDoc.PrintController = new StandardPrintController();

            printPreviewDialog.Document = printDoc;
            printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
            printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            // Preview path. A result other than OK detaches the handlers and returns. After an OK
            // result Goprint is still false, so nothing is sent to a printer below.
            if (!Goprint)
            {
                printPreviewDialog.StartPosition =System.Windows.Forms.FormStartPosition.CenterParent;
                printPreviewDialog.ShowIcon = false;
                printPreviewDialog.MinimizeBox = true;
                printPreviewDialog.Size = new System.Drawing.Size(800, 800);

                if (printPreviewDialog.ShowDialog() != DialogResult.OK)
                {
                    printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                    printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);

                    return;
                }
 
            }

            if (Goprint)
            {
                // Print path. Only a select value of 1 prints, and txtCopies gives how many times
                // the whole job is sent; non-numeric text there throws.
                ALTENIX.PL.frmSelectPrenter fpr = new PL.frmSelectPrenter();
                fpr.ShowDialog();
                if (fpr.select == 1)
                {
                    for (int i = 0; i < Convert.ToInt32(fpr.txtCopies.Text); i++)
                    {
                        printDoc.Print();
                    }
                }
            }
            // Reached after printing, after a preview that returned OK, or when the printer dialog
            // was not confirmed. Each of these paths detaches both handlers.
            printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
            printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
        }

        #endregion

        #region Helper Functions


        /// <summary>
        /// Runs before each job on either document and resets everything the page handler
        /// accumulates. It also writes page setup to both documents, so a dry run on printDoc1
        /// configures the next real job on printDoc too.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // PaperSize units are hundredths of an inch, so 826 by 1169 is A4. Top and bottom
            // margin settings are multiplied by 5, so a Top setting of 10 gives a 50-unit top
            // margin; left and right are used as stored.
            printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            printDoc.DefaultPageSettings.Margins = new Margins(Convert.ToInt32(Properties.Settings.Default.Left), Convert.ToInt32(Properties.Settings.Default.Right), Convert.ToInt32(Properties.Settings.Default.Top) * 5, Convert.ToInt32(Properties.Settings.Default.Buttom) * 5);

            // printDoc1 gets the same paper and margins, so the dry run breaks pages where the
            // real job does and its row map matches the real pages.
            printDoc1.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            printDoc1.DefaultPageSettings.Margins = new Margins(Convert.ToInt32(Properties.Settings.Default.Left), Convert.ToInt32(Properties.Settings.Default.Right), Convert.ToInt32(Properties.Settings.Default.Top) * 5, Convert.ToInt32(Properties.Settings.Default.Buttom) * 5);

            // Portrait wins when both settings say yes. When neither is yes, both documents keep
            // whatever orientation they had before.
            if (ALTENIX.Properties.Settings.Default.Potorial == "yes")
            {
                printDoc.DefaultPageSettings.Landscape = false;
                printDoc1.DefaultPageSettings.Landscape = false;
            }
            else
                if (ALTENIX.Properties.Settings.Default.LandScap == "yes")
                {
                    printDoc.DefaultPageSettings.Landscape = true;
                    printDoc1.DefaultPageSettings.Landscape = true;
                } 
            
            // In landscape the paper's height runs across the page, so PageWidth takes the height
            // instead of the width.
            if(printDoc.DefaultPageSettings.Landscape==false)
            {  
            PageWidth = printDoc.DefaultPageSettings.PaperSize.Width;
            PageWidth = printDoc1.DefaultPageSettings.PaperSize.Width;
            }
            else
            {
                PageWidth = printDoc.DefaultPageSettings.PaperSize.Height;
                PageWidth = printDoc1.DefaultPageSettings.PaperSize.Height;
            }
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Center;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                StrFormatComboBox = new StringFormat();
                StrFormatComboBox.LineAlignment = StringAlignment.Center;
                StrFormatComboBox.FormatFlags = StringFormatFlags.NoWrap;
                StrFormatComboBox.Trimming = StringTrimming.EllipsisCharacter;

                // Layout lists are cleared on every run so the first page rebuilds them. Otherwise
                // a second job would append after the old entries while drawing read the stale
                // ones by index.
                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                CellHeight = 0;
                RowsPerPage = 0;

                //used to get/set the datagridview cell's height, width, style, etc..
                CellButton = new Button();
                CellCheckBox = new CheckBox();
                CellComboBox = new ComboBox();

                // Example, portrait with a right margin of 50: selected columns 200, 250 and 150
                // wide sum to 600, and adding 50 and then 50 gives a TotalWidth of 700. In
                // landscape the top margin is added instead.
                TotalWidth = 0;
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible == false)
                    continue;

                    // Only selected columns count toward TotalWidth, so dropping columns in the
                    // options widens the remaining ones when fitting to width.
                    if (!SelectedColumns.Contains(GridCol.HeaderText))
                    {
                        continue;
                    }

                    TotalWidth += GridCol.Width;
                
                }
                if (printDoc.DefaultPageSettings.Landscape == false)
                    TotalWidth = TotalWidth + printDoc.DefaultPageSettings.Margins.Right + 50;
                else
                    TotalWidth = TotalWidth + printDoc.DefaultPageSettings.Margins.Top;





                // The run starts on the requested first page at its first row, and NewPage forces
                // the title and header before that row.
                PageNo = PageFrom;
                NewPage = true;
                RowPos =  RowFrom;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Draws one page and decides whether another follows. On the run's first page it lays out
        /// the columns, then walks rows from RowPos, drawing the title block and header whenever
        /// NewPage is set. It ends at a row that would cross the bottom margin, asking for another
        /// page, or when RowPos reaches RowTo, ending the job.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            #region Inital Data
            Gen gn = new Gen();
            // Prepare variables here, such as height, left and width
            // start from left margin
            PrinterBounds bounds = new PrinterBounds(e);

            // TopMargin is the running vertical position on this page, starting at 0 and growing
            // as each block and row is drawn. h indexes the layout lists.
            int TopMargin = 0;
            int h = 0;
            int Left = e.MarginBounds.Left;
            // A thin dotted pen, used for cell borders in the right-to-left layout only.
            Pen pen = new Pen(Color.Black, 0.1f);
            pen.DashStyle = DashStyle.Dot;
            #endregion

            #region PrintBegain
            // Layout runs once per job, on its first page, because PageNo equals PageFrom only
            // until the first page break.
            if (PageNo == PageFrom)
            {
                if (Properties.Settings.Default.language == "en")

                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible == false)
                           
                            continue;

                        if (!SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            continue;
                        }

                        int ColumnWidth;
                        // Fit-to-width multiplies each column width by the margin width divided by
                        // TotalWidth; the extra TotalWidth factors cancel. Example: a 200-wide
                        // column, TotalWidth 700 and a margin width of 726 give floor(200 × 726 /
                        // 700) = 207.
                        if (FitToPageWidth )
                            ColumnWidth = (int)Math.Floor(GridCol.Width / (double)TotalWidth * TotalWidth * (e.MarginBounds.Width / (double)TotalWidth));
                        else
                            ColumnWidth = GridCol.Width;



                        // Header height is the wrapped height of the header text at the column
                        // width, plus 11. Each column overwrites it, so the last column laid out
                        // sets the band height for every column.
                        HeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText, Properties.Settings.Default.RptFont, ColumnWidth).Height + 11;




                        // Left advances by each width, so the columns sit edge to edge from the
                        // left margin.
                        ColumnLefts.Add(Left);
                        ColumnWidths.Add(ColumnWidth);
                        ColumnTypes.Add(GridCol.GetType());
                        Left += ColumnWidth;
                    }
                // The right-to-left branch walks grid columns from last to first, so the grid's
                // last column takes the leftmost slot and its first column the rightmost. For any
                // language value other than these two, no layout is built and no header or cells
                // are drawn.
                if (Properties.Settings.Default.language == "ar")
                    for (int i = dgv.Columns.Count - 1; i >= 0; i--)
                    {
                        if (dgv.Columns[i].Visible == false)
                            continue;

                        if (!SelectedColumns.Contains(dgv.Columns[i].HeaderText))
                        {
                            continue;
                        }

                        int ColumnWidth;
                        if (FitToPageWidth )
                            ColumnWidth = (int)Math.Floor(dgv.Columns[i].Width / (double)TotalWidth * TotalWidth * (e.MarginBounds.Width / (double)TotalWidth));
                        else
                            ColumnWidth = dgv.Columns[i].Width;
                        HeaderHeight = (int)e.Graphics.MeasureString(dgv.Columns[i].HeaderText, Properties.Settings.Default.RptFont, ColumnWidth).Height + 11;
                        ColumnLefts.Add(Left);
                        ColumnWidths.Add(ColumnWidth);
                        ColumnTypes.Add(dgv.Columns[i].GetType());
                        Left += ColumnWidth;
                    }

            }
            #endregion
            // Each call appends once, before any drawing, so the map gains one entry per page in
            // page order, holding the row that page starts with.
            RowFromTo.Add(RowPos);
            while (RowPos < RowTo)
            {
                // Rows are read by index between RowFrom and RowTo, so the range follows the
                // grid's current row order, including any sorting.
                DataGridViewRow GridRow = dgv.Rows[RowPos];
                // The grid's new-row placeholder is never printed. With PrintAllRows off,
                // unselected rows are skipped without using page space.
                if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                {
                    RowPos++;
                    continue;
                }
                // Each row keeps its own grid height, so pages with taller rows hold fewer of
                // them.
                CellHeight = GridRow.Height;
                // Example: margin top 50 and height 1069 put the limit at 1119. A 22-high row at
                // TopMargin 1100 reaches 1122, so the footer is drawn, PageNo advances and the
                // method returns with RowPos unchanged, and that row opens the next page.
                if (TopMargin + CellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                {
                    DrawFooter(e, RowsPerPage);
                    NewPage = true;
                    PageNo++;
                    e.HasMorePages = true;
                    return;
                }
                if (NewPage)
                {
                    //logo 
                    if (PageNo == 1 && Convert.ToBoolean(setDT.Rows[0][5].ToString()) == true)
                    {
                        // Each info line draws two strings in the same rectangle, one Far-aligned
                        // and one Near-aligned, so they sit at opposite ends of one line.
                        // TopMargin then grows by the second string's height only.
                        StringFormat StrRF = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                        StrRF.Trimming = StringTrimming.Word;
                        StrRF.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                        StrRF.Alignment = StringAlignment.Far;
                        RectangleF r1 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y, bounds.Bounds.Width, e.Graphics.MeasureString(OwnerDT.Rows[0][0].ToString(), Properties.Settings.Default.TitelFont, e.MarginBounds.Width).Height);
                        e.Graphics.DrawString(OwnerDT.Rows[0][0].ToString(), Properties.Settings.Default.TitelFont, Brushes.Black, r1, StrRF);
                        StringFormat StrRF2 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                        StrRF2.Trimming = StringTrimming.Word;
                        StrRF2.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                        StrRF2.Alignment = StringAlignment.Near;
                        RectangleF r12 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y, bounds.Bounds.Width, e.Graphics.MeasureString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, e.MarginBounds.Width).Height);
                        e.Graphics.DrawString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, Brushes.Black, r12, StrRF2);
                        TopMargin = TopMargin + (int)e.Graphics.MeasureString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, bounds.Bounds.Width).Height;
                        if (Convert.ToBoolean(setDT.Rows[0][4].ToString()) == true)
                        {
                            StringFormat StrRF47 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF47.Trimming = StringTrimming.Word;
                            StrRF47.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF47.Alignment = StringAlignment.Far;
                            RectangleF r147 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("الرقم الضريبي:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("الرقم الضريبي:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, r147, StrRF47);
                            StringFormat StrRF48 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF48.Trimming = StringTrimming.Word;
                            StrRF48.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF48.Alignment = StringAlignment.Near;
                            RectangleF r148 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, r148, StrRF48);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        // Logo errors, such as a missing bitmap or a size value that is not a
                        // number, skip only the logo. It is centred across the bounds at their top
                        // edge: a width of 120 puts its left edge at half the bounds width minus
                        // 60, and it does not move TopMargin.
                        try
                        {
                            if (Convert.ToBoolean(setDT.Rows[0][6].ToString()) == true)
                            {
                                RectangleF R = new RectangleF(bounds.Bounds.Width / 2 - Convert.ToInt32(setDT.Rows[0][8].ToString()) / 2, bounds.Bounds.Y, Convert.ToInt32(setDT.Rows[0][8].ToString()), Convert.ToInt32(setDT.Rows[0][7].ToString()));
                                e.Graphics.DrawImage(result, R);
                            }
                        }
                        catch
                        {
                        }
                        // The optional contact lines follow in fixed order (phone, fax, post box,
                        // address), each drawn only when its flag in setDT is true and each moving
                        // TopMargin down one line.
                        if (Convert.ToBoolean(setDT.Rows[0][0].ToString()) == true)
                        {
                            StringFormat StrRF41 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF41.Trimming = StringTrimming.Word;
                            StrRF41.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF41.Alignment = StringAlignment.Far;
                            RectangleF rc1 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("هاتف:" + OwnerDT.Rows[0][2].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("هاتف:" + OwnerDT.Rows[0][2].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc1, StrRF41);
                            StringFormat StrRF42 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF42.Trimming = StringTrimming.Word;
                            StrRF42.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF42.Alignment = StringAlignment.Near;
                            RectangleF rc2 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc2, StrRF42);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][1].ToString()) == true)
                        {
                            StringFormat StrRF44 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF44.Trimming = StringTrimming.Word;
                            StrRF44.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF44.Alignment = StringAlignment.Far;
                            RectangleF rc4 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("فاكس:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("فاكس:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc4, StrRF44);
                            StringFormat StrRF45 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF45.Trimming = StringTrimming.Word;
                            StrRF45.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF45.Alignment = StringAlignment.Near;
                            RectangleF rc5 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc5, StrRF45);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][2].ToString()) == true)
                        {
                            StringFormat StrRF43 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF43.Trimming = StringTrimming.Word;
                            StrRF43.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF43.Alignment = StringAlignment.Far;
                            RectangleF rc3 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("صندوق بريد:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("صندوق بريد:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc3, StrRF43);
                            StringFormat StrRF46 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF46.Trimming = StringTrimming.Word;
                            StrRF46.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF46.Alignment = StringAlignment.Near;
                            RectangleF rc6 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc6, StrRF46);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][3].ToString()) == true)
                        {
                            StringFormat StrRF49 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF49.Trimming = StringTrimming.Word;
                            StrRF49.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF49.Alignment = StringAlignment.Far;
                            RectangleF rc7 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("العنوان:" + OwnerDT.Rows[0][4].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("العنوان:" + OwnerDT.Rows[0][4].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc7, StrRF49);
                            StringFormat StrRF50 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF50.Trimming = StringTrimming.Word;
                            StrRF50.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF50.Alignment = StringAlignment.Near;
                            RectangleF rc8 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc8, StrRF50);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                    }

                    // With the first-page-only option off, the same owner block is drawn at the
                    // top of every new page.
                    if (Convert.ToBoolean(setDT.Rows[0][5].ToString()) == false)
                    {
                        StringFormat StrRF = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                        StrRF.Trimming = StringTrimming.Word;
                        StrRF.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                        StrRF.Alignment = StringAlignment.Far;
                        RectangleF r1 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y, bounds.Bounds.Width, e.Graphics.MeasureString(OwnerDT.Rows[0][0].ToString(), Properties.Settings.Default.TitelFont, e.MarginBounds.Width).Height);
                        e.Graphics.DrawString(OwnerDT.Rows[0][0].ToString(), Properties.Settings.Default.TitelFont, Brushes.Black, r1, StrRF);
                        StringFormat StrRF2 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                        StrRF2.Trimming = StringTrimming.Word;
                        StrRF2.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                        StrRF2.Alignment = StringAlignment.Near;
                        RectangleF r12 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y, bounds.Bounds.Width, e.Graphics.MeasureString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, e.MarginBounds.Width).Height);
                        e.Graphics.DrawString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, Brushes.Black, r12, StrRF2);
                        TopMargin = TopMargin + (int)e.Graphics.MeasureString(OwnerDT.Rows[0][1].ToString(), Properties.Settings.Default.TitelFont1, bounds.Bounds.Width).Height;
                        if (Convert.ToBoolean(setDT.Rows[0][4].ToString()) == true)
                        {
                            StringFormat StrRF47 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF47.Trimming = StringTrimming.Word;
                            StrRF47.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF47.Alignment = StringAlignment.Far;
                            RectangleF r147 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("الرقم الضريبي:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("الرقم الضريبي:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, r147, StrRF47);
                            StringFormat StrRF48 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF48.Trimming = StringTrimming.Word;
                            StrRF48.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF48.Alignment = StringAlignment.Near;
                            RectangleF r148 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, r148, StrRF48);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Tax No:" + OwnerDT.Rows[0][15].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        try
                        {
                            if (Convert.ToBoolean(setDT.Rows[0][6].ToString()) == true)
                            {
                                RectangleF R = new RectangleF(bounds.Bounds.Width / 2 - Convert.ToInt32(setDT.Rows[0][8].ToString()) / 2, bounds.Bounds.Y, Convert.ToInt32(setDT.Rows[0][8].ToString()), Convert.ToInt32(setDT.Rows[0][7].ToString()));
                                e.Graphics.DrawImage(result, R);
                            }
                        }
                        catch
                        {
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][0].ToString()) == true)
                        {
                            StringFormat StrRF41 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF41.Trimming = StringTrimming.Word;
                            StrRF41.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF41.Alignment = StringAlignment.Far;
                            RectangleF rc1 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("هاتف:" + OwnerDT.Rows[0][2].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("هاتف:" + OwnerDT.Rows[0][2].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc1, StrRF41);
                            StringFormat StrRF42 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF42.Trimming = StringTrimming.Word;
                            StrRF42.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF42.Alignment = StringAlignment.Near;
                            RectangleF rc2 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc2, StrRF42);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Tel:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][1].ToString()) == true)
                        {
                            StringFormat StrRF44 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF44.Trimming = StringTrimming.Word;
                            StrRF44.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF44.Alignment = StringAlignment.Far;
                            RectangleF rc4 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("فاكس:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("فاكس:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc4, StrRF44);
                            StringFormat StrRF45 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF45.Trimming = StringTrimming.Word;
                            StrRF45.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF45.Alignment = StringAlignment.Near;
                            RectangleF rc5 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc5, StrRF45);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Fax:" + OwnerDT.Rows[0][3].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][2].ToString()) == true)
                        {
                            StringFormat StrRF43 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF43.Trimming = StringTrimming.Word;
                            StrRF43.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF43.Alignment = StringAlignment.Far;
                            RectangleF rc3 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("صندوق بريد:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("صندوق بريد:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc3, StrRF43);
                            StringFormat StrRF46 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF46.Trimming = StringTrimming.Word;
                            StrRF46.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF46.Alignment = StringAlignment.Near;
                            RectangleF rc6 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc6, StrRF46);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("PoBox:" + OwnerDT.Rows[0][6].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                        if (Convert.ToBoolean(setDT.Rows[0][3].ToString()) == true)
                        {
                            StringFormat StrRF49 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF49.Trimming = StringTrimming.Word;
                            StrRF49.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF49.Alignment = StringAlignment.Far;
                            RectangleF rc7 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("العنوان:" + OwnerDT.Rows[0][4].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("العنوان:" + OwnerDT.Rows[0][4].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc7, StrRF49);
                            StringFormat StrRF50 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

                            StrRF50.Trimming = StringTrimming.Word;
                            StrRF50.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                            StrRF50.Alignment = StringAlignment.Near;
                            RectangleF rc8 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, e.MarginBounds.Width).Height);
                            e.Graphics.DrawString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, Brushes.Black, rc8, StrRF50);
                            TopMargin = TopMargin + (int)e.Graphics.MeasureString("Address:" + OwnerDT.Rows[0][5].ToString(), Properties.Settings.Default.TitelFont2, bounds.Bounds.Width).Height;
                        }
                    }
                    // Fixed gaps: 20 units before the title, and 50 after the title and optional
                    // date, before the column header.
                    TopMargin = TopMargin + 20;
                    StringFormat StrRF101 = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                    StrRF101.Trimming = StringTrimming.Word;
                    StrRF101.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                    StrRF101.Alignment = StringAlignment.Center;
                    RectangleF r101 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString(Titele, Properties.Settings.Default.RptTitleFont, e.MarginBounds.Width).Height);
                    // The title is centred across the bounds, and its height measured at the
                    // bounds width moves TopMargin.
                    e.Graphics.DrawString(Titele, Properties.Settings.Default.RptTitleFont, Brushes.Black, r101, StrRF101);

                    TopMargin = TopMargin + (int)e.Graphics.MeasureString(Titele, Properties.Settings.Default.RptTitleFont, bounds.Bounds.Width).Height;
                    if (DateTitle != string.Empty)
                    {
                        StringFormat StrRF102 = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                        StrRF102.Trimming = StringTrimming.Word;
                        StrRF102.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                        StrRF102.Alignment = StringAlignment.Far;
                        // The date line uses a fixed 11-point font rather than one of the report
                        // font settings, and is Far-aligned.
                        RectangleF r102 = new RectangleF(bounds.Bounds.X, bounds.Bounds.Y + TopMargin, bounds.Bounds.Width, e.Graphics.MeasureString("التاريخ:" + DateTitle, new System.Drawing.Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Point), e.MarginBounds.Width).Height);
                        e.Graphics.DrawString("التاريخ:" + DateTitle, new System.Drawing.Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, r102, StrRF102);
                        TopMargin = TopMargin + (int)e.Graphics.MeasureString("التاريخ:" + DateTitle, new System.Drawing.Font("Times New Roman", 11, FontStyle.Regular, GraphicsUnit.Point), bounds.Bounds.Width).Height;
                    }
                    TopMargin = TopMargin + 50;
                    h = 0;

                    #region Print Header

                    // Header cells are drawn in the same column order the layout was built in, so
                    // h lines up with ColumnLefts and ColumnWidths.
                    if (Properties.Settings.Default.language == "en")
                        foreach (DataGridViewColumn GridCol in dgv.Columns)
                        {
                            if (GridCol.Visible == false)
                                continue;

                            if (!SelectedColumns.Contains(GridCol.HeaderText))
                            {
                                continue;
                            }
                            // Each header cell is a light grey box with a black border. The column
                            // whose header equals the literal compared below shows "--" instead of
                            // its text.
                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight));
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight));
                            if (GridCol.HeaderText != "تحديد")
                                e.Graphics.DrawString(GridCol.HeaderText, Properties.Settings.Default.RptFont, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight), StrFormat);
                            if (GridCol.HeaderText == "تحديد")
                                e.Graphics.DrawString("--", Properties.Settings.Default.RptFont, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight), StrFormat);
                            h++;

                        }

                    // h keeps counting up in page order while j walks the grid backwards, the same
                    // order used when the right-to-left layout was built.
                    if (Properties.Settings.Default.language == "ar")
                        for (int j = dgv.ColumnCount - 1; j >= 0; j--)
                        {
                            if (dgv.Columns[j].Visible == false)
                            continue;

                            if (!SelectedColumns.Contains(dgv.Columns[j].HeaderText))
                            {
                                continue;
                            }

                            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight));
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight));
                            if (dgv.Columns[j].HeaderText != "تحديد")
                                e.Graphics.DrawString(dgv.Columns[j].HeaderText, Properties.Settings.Default.RptFont, new SolidBrush(dgv.Columns[j].InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight), StrFormat);
                            if (dgv.Columns[j].HeaderText == "تحديد")
                                e.Graphics.DrawString("--", Properties.Settings.Default.RptFont, new SolidBrush(dgv.Columns[j].InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), HeaderHeight), StrFormat);
                            h++;
                        }


                    // The header is drawn once per page, and the first row starts directly under
                    // it.
                    NewPage = false;
                    TopMargin = TopMargin + HeaderHeight;
                    #endregion
                }
                #region Print Rows
                // In right-to-left mode, cells are visited in grid order while h counts down from
                // the last layout slot, so the first selected cell lands in the rightmost column
                // and the layout is mirrored.
                if (Properties.Settings.Default.language == "ar")
                {
                    h = 0;
                    h = ColumnTypes.Count - 1;
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        // Cells pass the same visible and selected tests as the layout, so the
                        // number of cells drawn equals the number of layout slots and h stays
                        // within the lists.
                        if (Cel.OwningColumn.Visible == false)
                        continue;

                        if (!SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            continue;
                        }

                       // Cell types are matched by exact type Name, so a column class derived from
                       // one of these matches none and only its border is drawn. Check box and
                       // combo cells call Value.ToString(), so they need a non-null Value.
                       if (((Type)ColumnTypes[h]).Name == "DataGridViewTextBoxColumn" ||
                            ((Type)ColumnTypes[h]).Name == "DataGridViewLinkColumn"
                        )
                            e.Graphics.DrawString(Convert.ToString(Cel.Value), Properties.Settings.Default.RptFont, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight + 10), StrFormat);

                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewButtonColumn")
                        {
                            // The shared Button is sized to the cell, rendered to a bitmap and
                            // drawn at the cell's top-left corner.
                            CellButton.Text = Cel.FormattedValue.ToString();
                            CellButton.Size = new Size(Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Bitmap bmp = new Bitmap(CellButton.Width, CellButton.Height);
                            CellButton.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewCheckBoxColumn")
                        {
                            // A 14-by-14 check box is rendered in the middle of a white bitmap the
                            // size of the cell, then the bitmap is drawn at the cell's top-left
                            // corner.
                            CellCheckBox.Size = new Size(14, 14);

                            if (Cel.Value.ToString() != string.Empty || Cel.Value.ToString() == "False")
                                CellCheckBox.Checked = false;

                            if (Cel.Value.ToString() == "True")
                                CellCheckBox.Checked = true;

                            Bitmap bmp = new Bitmap(Convert.ToInt32(ColumnWidths[h]), CellHeight);
                            Graphics tmpGraphics = Graphics.FromImage(bmp);
                            tmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            CellCheckBox.DrawToBitmap(bmp, new Rectangle((bmp.Width - CellCheckBox.Width) / 2, (bmp.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewComboBoxColumn")
                        {
                            // The combo control is drawn empty, then the value is drawn over it,
                            // starting 1 unit in from the left and ending 16 units short of the
                            // cell's right edge.
                            CellComboBox.Size = new Size(Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Bitmap bmp = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                            CellComboBox.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                            e.Graphics.DrawString(Cel.Value.ToString(), Properties.Settings.Default.RptFont, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((Convert.ToInt32(ColumnLefts[h]) + 1), TopMargin, Convert.ToInt32(ColumnWidths[h]) - 16, CellHeight), StrFormatComboBox);
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewImageColumn")
                        {
                            // The image keeps its own size and is centred by half the size
                            // difference. An image larger than the cell gets negative offsets and
                            // spills past the cell's edges.
                            Rectangle ExpectedImageRect = new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Size OriginalImageSize = ((Image)Cel.FormattedValue).Size;

                            e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle(Convert.ToInt32(ColumnLefts[h]) + (ExpectedImageRect.Width - OriginalImageSize.Width) / 2, TopMargin + (ExpectedImageRect.Height - OriginalImageSize.Height) / 2, ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                        }

                        // Every printed cell, whatever its type, gets a border box CellHeight + 10
                        // tall, the same amount the row advances by.
                        e.Graphics.DrawRectangle(pen, new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight + 10));
                        h--;
                    }
                }

                //--------------------------------------
                if (Properties.Settings.Default.language == "en")
                {
                    // Left-to-right mode: cells and layout slots both run forward, and borders use
                    // the solid black pen.
                    h = 0;
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible == false)
                        continue;

                        if (!SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                        {
                            continue;
                        }
                        if (((Type)ColumnTypes[h]).Name == "DataGridViewTextBoxColumn" ||
                             ((Type)ColumnTypes[h]).Name == "DataGridViewLinkColumn"
                         )
                            e.Graphics.DrawString(Convert.ToString(Cel.Value), Properties.Settings.Default.RptFont, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight + 10), StrFormat);

                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewButtonColumn")
                        {
                            CellButton.Text = Cel.FormattedValue.ToString();
                            CellButton.Size = new Size(Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Bitmap bmp = new Bitmap(CellButton.Width, CellButton.Height);
                            CellButton.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewCheckBoxColumn")
                        {
                            CellCheckBox.Size = new Size(14, 14);

                            if (Cel.Value.ToString() != string.Empty || Cel.Value.ToString() == "False")
                                CellCheckBox.Checked = false;

                            if (Cel.Value.ToString() == "True")
                                CellCheckBox.Checked = true;

                            Bitmap bmp = new Bitmap(Convert.ToInt32(ColumnWidths[h]), CellHeight);
                            Graphics tmpGraphics = Graphics.FromImage(bmp);
                            tmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            CellCheckBox.DrawToBitmap(bmp, new Rectangle((bmp.Width - CellCheckBox.Width) / 2, (bmp.Height - CellCheckBox.Height) / 2, CellCheckBox.Width, CellCheckBox.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewComboBoxColumn")
                        {
                            CellComboBox.Size = new Size(Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Bitmap bmp = new Bitmap(CellComboBox.Width, CellComboBox.Height);
                            CellComboBox.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                            e.Graphics.DrawImage(bmp, new Point(Convert.ToInt32(ColumnLefts[h]), TopMargin));
                            e.Graphics.DrawString(Cel.Value.ToString(), Properties.Settings.Default.RptFont, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((Convert.ToInt32(ColumnLefts[h]) + 1), TopMargin, Convert.ToInt32(ColumnWidths[h]) - 16, CellHeight), StrFormatComboBox);
                        }
                        else if (((Type)ColumnTypes[h]).Name == "DataGridViewImageColumn")
                        {
                            Rectangle ExpectedImageRect = new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight);

                            Size OriginalImageSize = ((Image)Cel.FormattedValue).Size;

                            e.Graphics.DrawImage((Image)Cel.FormattedValue, new Rectangle(Convert.ToInt32(ColumnLefts[h]) + (ExpectedImageRect.Width - OriginalImageSize.Width) / 2, TopMargin + (ExpectedImageRect.Height - OriginalImageSize.Height) / 2, ((Image)Cel.FormattedValue).Width, ((Image)Cel.FormattedValue).Height));
                        }

                        e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(ColumnLefts[h]), TopMargin, Convert.ToInt32(ColumnWidths[h]), CellHeight + 10));
                        h++;
                    }
                }
                // RowPos moves on only after the whole row is drawn, and RowsPerPage counts only
                // rows on page 1.
                TopMargin = TopMargin + CellHeight + 10;
                RowPos++;
                if (PageNo == 1)
                    RowsPerPage++;

                #endregion
            }
            // Reached when RowPos hits RowTo, so the last page gets its footer. HasMorePages stays
            // false on both exits, which ends the job.
            DrawFooter(e, RowsPerPage);
            if (RowsPerPage == 0)
                return;
            e.HasMorePages = false;
        }
        /// <summary>
        /// Draws the page footer at and below the bottom margin: a centred page x / PageCount text,
        /// a dashed rule at the margin edge, and two small text blocks. One block holds a fixed
        /// label with the current time, the other a fixed label with the date.
        /// </summary>
        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            #region Draw Footer Page
            Gen gn = new Gen();
            PrinterBounds bounds = new PrinterBounds(e);
            double AllRows = 0;
            DateTime dt = DateTime.Now;
            String eng;
            // The date uses the invariant culture, so it always reads as day/month/year digits
            // whatever the machine's culture.
            eng = dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            if (PrintAllRows)
            {
                if (Convert.ToBoolean(setDT.Rows[0][5].ToString()) == true)
                    AllRows = dgv.Rows.Count - 1;
                else
                    AllRows = dgv.Rows.Count - 1;
            }
            else
                AllRows = dgv.SelectedRows.Count;

            string str = "";
            
            // Page NO
            str = PageNo.ToString() + " / " + PageCount.ToString();

            // The page text is centred on the margin width, 7 units below the bottom margin edge.
            // Example: margin left 50, width 726 and text 60 wide give x = 50 + (726 − 60) / 2 =
            // 383.
            e.Graphics.DrawString("صفحة " + str, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString("صفحة " + str, new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point), e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + 7 + (e.MarginBounds.Height));

            //Draw Line after Table
            StringFormat StrRF = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            StrRF.Trimming = StringTrimming.Word;
            StrRF.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            StrRF.Alignment = StringAlignment.Near;
            RectangleF r3 = new RectangleF(e.MarginBounds.Left  , e.MarginBounds.Bottom  , bounds.Bounds.Width, e.Graphics.MeasureString("Sample Vendor", new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), e.MarginBounds.Width).Height);
            // A long run of dashes with no wrapping forms a rule along the bottom margin edge.
            e.Graphics.DrawString("---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, r3, StrRF);

            //Draw Footer
            StringFormat StrRF1 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            StrRF1.Trimming = StringTrimming.Word;
            StrRF1.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            StrRF1.Alignment = StringAlignment.Far;
            // A Far-aligned block shifted 20 units left, holding a fixed label and the current
            // short time on a second line.
            RectangleF r4 = new RectangleF(e.MarginBounds.Left - 20, e.MarginBounds.Bottom + 7, bounds.Bounds.Width, e.Graphics.MeasureString("مورد تجريبي\n" + DateTime.Now.ToShortTimeString(), new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), e.MarginBounds.Width).Height);
            e.Graphics.DrawString("مورد تجريبي\n" + DateTime.Now.ToShortTimeString(), new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, r4, StrRF1);
            StringFormat StrRF2 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            StrRF2.Trimming = StringTrimming.Word;
            StrRF2.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            StrRF2.Alignment = StringAlignment.Near;
            RectangleF r5 = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom + 7, bounds.Bounds.Width, e.Graphics.MeasureString("Sample Vendor\n" + DateTime.Now.ToShortDateString(), new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), e.MarginBounds.Width).Height);
            // A Near-aligned block holding a fixed label and the invariant-culture date on its
            // second line.
            e.Graphics.DrawString("Sample Vendor\n"+eng,  new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, r5, StrRF2);
            #endregion
        }



        #endregion



        #region Database Functions
        /// <summary>
        /// Instance wrapper over the AddTableColPrintChecked stored procedure. It opens a
        /// connection through the data layer, sends form name, column header, current language and
        /// column index, then closes it. The three text parameters are declared 50 characters long.
        /// </summary>
        public void AddTableColPrintChecked(string  FrmName,  string  ColName, String ID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@FrmName", SqlDbType.NVarChar, 50);
            param[0].Value = FrmName;

            param[1] = new SqlParameter("@ColName", SqlDbType.NVarChar, 50);
            param[1].Value = ColName;

            param[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[2].Value = ALTENIX.Properties.Settings.Default.language;


            // ID arrives as a string but is given to an Int parameter, so it must hold a whole
            // number; DirectPrint passes a grid column index converted with ToString.
            param[3] = new SqlParameter("@ID", SqlDbType.Int);
            param[3].Value = ID;


            DAL.ExecuteCommand("AddTableColPrintChecked", param);
            DAL.close();
        }
        /// <summary>
        /// Static twin of AddTableColPrintChecked that calls the temp procedure instead.
        /// DirectPrint calls it once per visible column after clearing the temp list.
        /// </summary>
        public static void AddTableColPrintCheckedTemp(string FrmName, string ColName, String ID)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@FrmName", SqlDbType.NVarChar, 50);
            param[0].Value = FrmName;

            param[1] = new SqlParameter("@ColName", SqlDbType.NVarChar, 50);
            param[1].Value = ColName;

            param[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[2].Value = ALTENIX.Properties.Settings.Default.language;
            

            param[3] = new SqlParameter("@ID", SqlDbType.Int);
            param[3].Value = ID;


            DAL.ExecuteCommand("AddTableColPrintCheckedTemp", param);
            DAL.close();
        }
        /// <summary>
        /// Reads the stored column choices for a form in the current language. DirectPrint treats
        /// result column 0 as header text and column 1 as the checked flag.
        /// </summary>
        public static DataTable GetTableColPrintChecked(string FrmName)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@FrmName", SqlDbType.NVarChar,50);
            param[0].Value = FrmName;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[1].Value = ALTENIX.Properties.Settings.Default.language;


            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("GetTableColPrintChecked", param);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Runs the diff procedure for a form in the current language through SelectData and
        /// returns its table. DirectPrint calls it between filling the temp list and reading the
        /// choices.
        /// </summary>
        public static DataTable updatTableColPrintCheckedDiff(string FrmName)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new DataAccessLayer();
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@FrmName", SqlDbType.NVarChar, 50);
            param[0].Value = FrmName;
            param[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[1].Value = ALTENIX.Properties.Settings.Default.language;

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("updatTableColPrintCheckedDiff", param);
            DAL.close();
            return dt;
        }
        /// <summary>
        /// Stores one column's checked state for a form in the current language, keyed by header
        /// text like the other procedures.
        /// </summary>
        public static void updateTableColPrintChecked(string FrmName, string ColName, bool ColChecked)
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            SqlParameter[] param = new SqlParameter[4];
            param[0] = new SqlParameter("@FrmName", SqlDbType.NVarChar, 50);
            param[0].Value = FrmName;

            param[1] = new SqlParameter("@ColName", SqlDbType.NVarChar, 50);
            param[1].Value = ColName;

            param[2] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
            param[2].Value = ALTENIX.Properties.Settings.Default.language;

            param[3] = new SqlParameter("@ColChecked", SqlDbType.Bit);
            param[3].Value = ColChecked;

            DAL.ExecuteCommand("updateTableColPrintChecked", param);
            DAL.close();
        }
        /// <summary>
        /// Calls the temp-clearing procedure with no parameters, so no form name or language is
        /// passed to it.
        /// </summary>
        public static void DeleteTableColPrintCheckedTemp()
        {
            DataAccessLayer DAL = new DataAccessLayer();
            DAL.open();
            DAL.ExecuteCommand("DeleteTableColPrintCheckedTemp",null);
            DAL.close();
        }
        #endregion
    }


}
