/*
 * Shows a dialog for print options and prints or previews a DataGridView as a paged report under a
 * company letterhead. The caller sets TheDataGridView, TableTitle and Statment. The form then
 * loads margins, fonts and orientation from user settings, and the letterhead fields and header
 * checkboxes from Gen's tables. Print and preview both run SetupThePrinting, which checks the
 * margins, fixes an A4 page and copies everything into the drawing state through
 * DataGridViewPrinter. Each PrintPage event then calls DrawDataGridView, which measures columns on
 * the first page, draws the header and fills rows until the page is full or the current column
 * band ends. Closing the form by any path writes the margins, fonts and orientation back to
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ALTENIX.BL;


namespace ALTENIX.PL
{
    public partial class frmPrintOption : Form
    {
        public frmPrintOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Source of the letterhead data: get_print_option supplies the five header checkbox flags,
        /// and get_owner supplies the company name, contact and tax fields by column position.
        /// </summary>
        Gen set = new Gen();

        #region Public method
        /// <summary>
        /// Grid to print. This form reads it but never assigns it, so the caller must set it before
        /// Print or Preview is pressed. Otherwise the first measuring pass throws, and
        /// DrawDataGridView shows that exception as an error.
        /// </summary>
        public DataGridView TheDataGridView;
        /// <summary>
        /// Set by DataGridViewPrinter to the document the form prints, which is MyPrintDocument.
        /// </summary>
        public System.Drawing.Printing.PrintDocument ThePrintDocument;
        bool IsCenterOnPage;
        /// <summary>
        /// First letterhead line, taken from owner column 0 and drawn with TheTitleFont.
        /// TheTitleText1 comes from column 1 and sits on the same line at the opposite end.
        /// </summary>
        string TheTitleText;
        string TheTitleText1;
        /// <summary>
        /// Public texts set by the caller: TableTitle is drawn centred below the letterhead and
        /// Statment centred below that, both in underlined Arial 15.
        /// </summary>
        public string TableTitle,Statment;
        /// <summary>
        /// Phone text from owner column 2. It is printed on the phone line, and its height in
        /// underlined Arial 15 is also used as the line height for every optional letterhead line.
        /// </summary>
        string Tel1;
     
        /// <summary>
        /// Fonts used while drawing. DataGridViewPrinter copies them from TitleFont, TitleFont1 and
        /// TitleFont2.
        /// </summary>
        Font TheTitleFont;
        Font TheTitleFont1;
        Font TheTitleFont2;
        /// <summary>
        /// User-chosen fonts, loaded from and saved to settings and changed by the three font
        /// buttons. The first styles the first title, the second the second title, and the third
        /// all contact and tax lines.
        /// </summary>
        Font TitleFont;
        Font TitleFont1;
        Font TitleFont2;
        Color TheTitleColor;
        /// <summary>
        /// When true, DrawHeader numbers each page and raises PageNumber, which also stops
        /// Calculate from measuring again.
        /// </summary>
        bool IsWithPaging;
        /// <summary>
        /// Index of the next grid row to draw, carried from one page to the next. It is static, so
        /// every instance of this form shares it.
        /// </summary>
        static int CurrentRow;
        /// <summary>
        /// Zero before the first page; Calculate only measures while it is zero.
        /// </summary>
        int PageNumber;
        /// <summary>
        /// Page size in hundredths of an inch; DataGridViewPrinter swaps width and height for
        /// landscape.
        /// </summary>
        int PageWidth;
        int PageHeight;
        int LeftMargin;
        int TopMargin;
        int RightMargin;
        int BottomMargin;
        /// <summary>
        /// Vertical drawing position on the current page. DrawHeader resets it to TopMargin and
        /// every drawn line moves it down.
        /// </summary>
        float CurrentY;
        /// <summary>
        /// Height of the header text in bold Arial 10, left at the value measured for the last
        /// column.
        /// </summary>
        float RowHeaderHeight;
        /// <summary>
        /// Row heights indexed by row number. Calculate adds one entry per row for every column, so
        /// the first Rows.Count entries come from the first column's pass, and those are the ones
        /// DrawRows reads.
        /// </summary>
        List<float> RowsHeight;
        /// <summary>
        /// Width of every column, hidden ones included, indexed like TheDataGridView.Columns.
        /// </summary>
        List<float> ColumnsWidth;
        /// <summary>
        /// Sum of the visible column widths before any stretching.
        /// </summary>
        float TheDataGridViewWidth;
        /// <summary>
        /// Running width used to split columns into bands and to record each band's total width.
        /// </summary>
        float mTempWidth;
        /// <summary>
        /// One entry per column band, holding the first column index and the index just past the
        /// last. Each band is printed as a full pass over all rows.
        /// </summary>
        List<Int32[]> mColumnPoints;
        /// <summary>
        /// Total width of each band in mColumnPoints, used to size and centre the header and row
        /// rectangles.
        /// </summary>
        List<float> mColumnPointsWidth;
        /// <summary>
        /// Index of the band being printed. DrawRows moves it on after the last row and returns it
        /// to zero after the last band.
        /// </summary>
        int mColumnPoint;

        /// <summary>
        /// Counts the pages a document would produce by printing it through a
        /// PreviewPrintController, which renders to memory instead of a printer, with an extra
        /// PrintPage handler that adds one per page. The finally block removes the handler and
        /// restores the old controller even if printing throws. The run fires every PrintPage
        /// handler, so on MyPrintDocument it leaves PageNumber above zero, and a later print skips
        /// measuring unless DataGridViewPrinter runs first.
        /// </summary>
        public int GetPageCount(PrintDocument printDocument)
        {
            int count = 0;
            PrintController oldController = printDocument.PrintController;
            PrintController printController = new PreviewPrintController();
            printDocument.PrintController = printController;
            PrintPageEventHandler counter = delegate { count++; };
            printDocument.PrintPage += counter;
            try
            {
                printDocument.Print();
            }
            finally
            {
                printDocument.PrintPage -= counter;
                printDocument.PrintController = oldController;
            }
            return count;
        }

        /// <summary>
        /// Loads the drawing state from its arguments and resets it for a new run: PageNumber goes
        /// back to zero so Calculate measures again, the width and band lists are new, and
        /// CurrentRow is zero. Page size and margins are read from the document's default page
        /// settings, so SetupThePrinting sets those before calling this.
        /// </summary>
        public void DataGridViewPrinter(
        DataGridView aDataGridView,
        PrintDocument aPrintDocument,
         bool CenterOnPage,
         string aTitleText,
         string aTitleText1,
        string lblTitel,
         Font aTitleFont,
         Font aTitleFont1,

        Color aTitleColor,

         bool WithPaging,
         string Tel,
         Font aTitleFont2
        )
        {
            TheDataGridView = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            TheTitleText = aTitleText;
            TheTitleText1 = aTitleText1;
            lblTitel = TableTitle;
            TheTitleFont = aTitleFont;
            TheTitleFont1 = aTitleFont1;
            TheTitleFont2 = aTitleFont2;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;
            Tel1 = Tel;

            PageNumber = 0;

            RowsHeight = new List<float>();
            ColumnsWidth = new List<float>();
            mColumnPoints = new List<int[]>();
            mColumnPointsWidth = new List<float>();

            // Paper sizes are stored as portrait, so for landscape width and height are swapped.
            // An 826 by 1169 A4 sheet gives PageWidth 1169 and PageHeight 826.
            if (!ThePrintDocument.DefaultPageSettings.Landscape)
            {
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
            }

            LeftMargin = ThePrintDocument.DefaultPageSettings.Margins.Left;
            TopMargin = ThePrintDocument.DefaultPageSettings.Margins.Top;
            RightMargin = ThePrintDocument.DefaultPageSettings.Margins.Right;
            BottomMargin = ThePrintDocument.DefaultPageSettings.Margins.Bottom;

            // CurrentRow is static and may still hold a position from an earlier run, so it is
            // reset here.
            CurrentRow = 0;
        }

        /// <summary>
        /// Measures the grid once per run and splits the visible columns into bands that each fit
        /// the printable width. A column's width is the widest of its header text in bold Arial 10
        /// and every cell's formatted value in that row's font.
        /// </summary>
        void Calculate(Graphics g)
        {
            if (PageNumber == 0)  //just Calculate once
            {

                SizeF tmpSize = new SizeF();
                // Reset so a new run does not add to the previous total.
                TheDataGridViewWidth = 0;

           
                Font tmpFont;
            

                float tmpWidth;
                for (Int32 i = 0; i < TheDataGridView.Columns.Count; i++)
                {
                    tmpFont =
                    new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
                    tmpSize = g.MeasureString(TheDataGridView.Columns[i].HeaderText, tmpFont);
                    tmpWidth = tmpSize.Width;

                    RowHeaderHeight = tmpSize.Height;
                    // We need to know the height of each row, and the length or width of each Column.
                    for (Int32 j = 0; j < TheDataGridView.Rows.Count; j++)
                    {
                        // For the RowHeight first we need the height of the header, to determine Row Height.
                        tmpFont = TheDataGridView.Rows[j].DefaultCellStyle.Font;
                        if (tmpFont == null)//if i didn't specify the cell style of any row use the default cell style of the DataGridView
                            tmpFont = TheDataGridView.DefaultCellStyle.Font;
                        // Row height comes from measuring a fixed sample string, so it depends
                        // only on the font and not on the cell contents.
                        tmpSize = g.MeasureString("Anything", tmpFont);
                        RowsHeight.Add(tmpSize.Height);

                        // Now we are going to determine the length or width of each Column from each row.
                        tmpSize = g.MeasureString(TheDataGridView.Rows[j].Cells[i].EditedFormattedValue.ToString(), tmpFont);
                        if (tmpSize.Width > tmpWidth)
                            tmpWidth = tmpSize.Width;
                    }
                    // Hidden columns still get a width entry below, so ColumnsWidth stays aligned
                    // with column indexes, but they add nothing to the table width.
                    if (TheDataGridView.Columns[i].Visible)
                        TheDataGridViewWidth += tmpWidth;  // to determine the widht of the DatagridView
                    ColumnsWidth.Add(tmpWidth);
                }

                int i1;
                int k1 = 0;

                //iterose the coulms an determaine that the first index to print 
                for (i1 = 0; i1 < TheDataGridView.Columns.Count; i1++)
                    if (TheDataGridView.Columns[i1].Visible)
                    {
                        // k1 becomes the first visible column; it stays 0 when no column is
                        // visible.
                        k1 = i1;
                        break;
                    }

                // k2 is exclusive: one past the last visible column, or the column count when no
                // column is visible.
                int k2 = TheDataGridView.Columns.Count; 
                //iterose the last coulms an determaine the last index to print 
                for (i1 = TheDataGridView.Columns.Count - 1; i1 >= 0; i1--)
                    if (TheDataGridView.Columns[i1].Visible)
                    {
                        k2 = i1 + 1;
                        break;
                    }
                // Printable width between the margins. With A4 portrait and margins of 50 it is
                // 826 - 50 - 50 = 726.
                float PAGE_WIDTH = PageWidth - (float)LeftMargin - RightMargin;
                float RemainingWidth = PageWidth - (float)LeftMargin - RightMargin - TheDataGridViewWidth;
                int VisibleColumCount = 0; //the Column that visible at the print only
                mTempWidth = TheDataGridViewWidth;
                //for from 0 col to the end col
                //when increment the width && the page widhe > the Data Grid view width
                if (TheDataGridViewWidth < PAGE_WIDTH)
                {
                    // When the table is narrower than the page, the spare width is shared evenly
                    // among visible columns so the table fills the page. Example: PAGE_WIDTH 726,
                    // table width 526 and four visible columns leave 200, so each column grows by
                    // 50 and the single band is 726 wide. The share is added to every entry,
                    // hidden ones included, but hidden columns are skipped when drawing.
                    mTempWidth = TheDataGridViewWidth + RemainingWidth;
                    for (int i = 0; i < TheDataGridView.Columns.Count; i++)
                    {
                       if (TheDataGridView.Columns[i].Visible)
                            VisibleColumCount++;
                    }

                    for (int i = 0; i < ColumnsWidth.Count; i++)
                        ColumnsWidth[i] += (float)(RemainingWidth / VisibleColumCount);//Column width +reming/the column counter
                }

                //when increment the width && the page widhe < the Data Grid view width
                if (TheDataGridViewWidth > PAGE_WIDTH)
                {
                   // the width totelat width >page width
                    mTempWidth = 0;
                    //loop to calc the pages if the totelat width i will draw in siple pages
                    for (i1 = 0; i1 < TheDataGridView.Columns.Count; i1++)
                    {
                        if (TheDataGridView.Columns[i1].Visible)
                        {
                            // Changes the live grid's row auto-size mode whenever a wide table is
                            // printed.
                            TheDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                            // Each visible column is added to the running width. When one pushes
                            // the total past PAGE_WIDTH, the band so far is closed without it and
                            // a new band starts at that column. Example with PAGE_WIDTH 700 and
                            // three visible columns of 300: after columns 0 and 1 the total is 600
                            // and column 2 makes 900, so band {0,2} of width 600 is saved; band
                            // {2,3} of width 300 is added after the loop.
                            mTempWidth += ColumnsWidth[i1];
                            // the width totelat width > the page width
                            if (mTempWidth > PAGE_WIDTH)
                            {
                                //decrmint the temp width to set the last Column value because
                                //the next coulm will be in new page
                                mTempWidth -= ColumnsWidth[i1];
                                //addin new page coulm index (from k1 to k2)
                                mColumnPoints.Add(new Int32[] { k1, k2 });
                                // Here k2 equals i1, set at the end of the previous pass, so the
                                // saved band stops just before the column that overflowed.
                                mColumnPointsWidth.Add(mTempWidth);
                                k1 = i1;
                                // The new band starts with the overflowing column's width, so a
                                // single column wider than the page still gets a band of its own.
                                mTempWidth = ColumnsWidth[i1];
                            }
                        }
                        //this condtion added to fix last page columns
                        k2 = i1 + 1;
                    }
                }

                //adding the last Column in this print 
                mColumnPoints.Add(new Int32[] { k1, k2 });
                // The final band is always added, so every run has at least one band. When the
                // table exactly equals the printable width, neither branch runs and this single
                // band spans k1 to k2 at the unstretched width.
                mColumnPointsWidth.Add(mTempWidth);
                //init the printer to read from the first Column
                mColumnPoint = 0;
            }
        }
        /// <summary>
        /// Draws the top of a page in order: optional page number, the two titles, the optional
        /// contact lines chosen by the checkboxes, TableTitle, Statment, then the column header row
        /// of the current band. It leaves CurrentY just below that header row, where DrawRows
        /// starts.
        /// </summary>
        void DrawHeader(Graphics g)
        {
            // The document sets OriginAtMargins, so coordinates are already measured from the
            // margin corner, and TopMargin and LeftMargin are added on top of that.
            CurrentY = TopMargin;

            if (IsWithPaging)
            {
                // Raising PageNumber here is what keeps Calculate from measuring again on later
                // pages.
                PageNumber++;
                string PageNum = "الصفحة" + PageNumber.ToString();
                StringFormat strFormat = new StringFormat();
                strFormat.Trimming = StringTrimming.Word;
                strFormat.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
             
                strFormat.Alignment = StringAlignment.Far;
                Font PageNumFont = new Font("Arial", 10,
                FontStyle.Regular, GraphicsUnit.Point);
                // The page label is aligned to the far edge of a box that starts 50 units left of
                // the margin.
                RectangleF PageNumRect = new RectangleF
                (LeftMargin -50, CurrentY, PageWidth
                - RightMargin - LeftMargin, g.MeasureString(PageNum,
                PageNumFont).Height);

                g.DrawString(PageNum, PageNumFont, new SolidBrush
                (Color.Black), PageNumRect, strFormat);
                CurrentY += g.MeasureString(PageNum, PageNumFont).Height;
            }
            // The two titles share one line: the first is aligned Far and the second Near in the
            // same right-to-left box, so they sit at opposite ends. Only the second title's height
            // moves CurrentY down.
            StringFormat str = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            str.Trimming = StringTrimming.Word;
            str.FormatFlags = StringFormatFlags.NoWrap
            | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
           
            str.Alignment = StringAlignment.Far;
            RectangleF TitleRect = new RectangleF(LeftMargin, CurrentY,
            PageWidth - RightMargin - LeftMargin, g.MeasureString(TheTitleText, TheTitleFont).Height);
            g.DrawString(TheTitleText, TheTitleFont,
            new SolidBrush(TheTitleColor), TitleRect,str);

            StringFormat str1 = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            str1.Trimming = StringTrimming.Word;
            str1.FormatFlags = StringFormatFlags.NoWrap
            | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
          
            str1.Alignment = StringAlignment.Near;
            RectangleF TitleRect1 = new RectangleF(LeftMargin, CurrentY,
            PageWidth - RightMargin - LeftMargin, g.MeasureString(TheTitleText1, TheTitleFont1).Height);
            g.DrawString(TheTitleText1, TheTitleFont1,
            new SolidBrush(TheTitleColor), TitleRect1, str1);
            CurrentY += g.MeasureString(TheTitleText1, TheTitleFont1).Height;

            // Each optional line works the same way: the labelled Arabic text at the far end and
            // the English label at the near end of one line, both in TheTitleFont2. CurrentY then
            // drops by the height of Tel1 in underlined Arial 15, not by the height of the drawn
            // text.
            if (chkTax.Checked == true)
            {
                StringFormat PageText1fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageText1fmt.Trimming = StringTrimming.Word;
                PageText1fmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageText1fmt.Alignment = StringAlignment.Far;
                RectangleF PageTextRect1 = new RectangleF(LeftMargin, CurrentY,
                PageWidth - RightMargin - LeftMargin, g.MeasureString("الرقم الضريبي:" + txtTaxNo.Text, TheTitleFont2).Height);
             
                g.DrawString("الرقم الضريبي:" + txtTaxNo.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect1, PageText1fmt);

                StringFormat PageTextfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageTextfmt.Trimming = StringTrimming.Word;
                PageTextfmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageTextfmt.Alignment = StringAlignment.Near;
                RectangleF PageTextRect = new RectangleF(LeftMargin, CurrentY,
               PageWidth - RightMargin - LeftMargin, g.MeasureString("Tax No:" + txtTaxNo.Text, TheTitleFont2).Height);

                g.DrawString("Tax No:" + txtTaxNo.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect, PageTextfmt);
                CurrentY += g.MeasureString(Tel1, new Font("Arial", 15,
                FontStyle.Underline, GraphicsUnit.Point)).Height;
            }
            // The phone line prints Tel1, taken from the owner table when printing was set up, not
            // the text of txtTel.
            if (chkTel.Checked == true)
            {
                StringFormat PageText1fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageText1fmt.Trimming = StringTrimming.Word;
                PageText1fmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageText1fmt.Alignment = StringAlignment.Far;
                RectangleF PageTextRect1 = new RectangleF(LeftMargin, CurrentY,
                PageWidth - RightMargin - LeftMargin, g.MeasureString("هاتف:" + Tel1, TheTitleFont2).Height);

                g.DrawString("هاتف:" + Tel1, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect1, PageText1fmt);

                StringFormat PageTextfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageTextfmt.Trimming = StringTrimming.Word;
                PageTextfmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageTextfmt.Alignment = StringAlignment.Near;
                RectangleF PageTextRect = new RectangleF(LeftMargin, CurrentY,
               PageWidth - RightMargin - LeftMargin, g.MeasureString("Tel:" + Tel1, TheTitleFont2).Height);

                g.DrawString("Tel:" + Tel1, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect, PageTextfmt);
                CurrentY += g.MeasureString(Tel1, new Font("Arial", 15,
                FontStyle.Underline, GraphicsUnit.Point)).Height;
            }
            // The fax, P.O. Box and address lines print the current text of their read-only boxes.
            if (chkFax.Checked == true)
            {
                StringFormat PageText1fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageText1fmt.Trimming = StringTrimming.Word;
                PageText1fmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageText1fmt.Alignment = StringAlignment.Far;
                RectangleF PageTextRect1 = new RectangleF(LeftMargin, CurrentY,
                PageWidth - RightMargin - LeftMargin, g.MeasureString("فاكس:" + txtFax.Text, TheTitleFont2).Height);

                g.DrawString("فاكس:" + txtFax.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect1, PageText1fmt);

                StringFormat PageTextfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageTextfmt.Trimming = StringTrimming.Word;
                PageTextfmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageTextfmt.Alignment = StringAlignment.Near;
                RectangleF PageTextRect = new RectangleF(LeftMargin, CurrentY,
               PageWidth - RightMargin - LeftMargin, g.MeasureString("Fax:" + txtFax.Text, TheTitleFont2).Height);

                g.DrawString("Fax:" + txtFax.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect, PageTextfmt);
                CurrentY += g.MeasureString(Tel1, new Font("Arial", 15,
                FontStyle.Underline, GraphicsUnit.Point)).Height;
            }

            if (chkBox.Checked == true)
            {
                StringFormat PageText1fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageText1fmt.Trimming = StringTrimming.Word;
                PageText1fmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageText1fmt.Alignment = StringAlignment.Far;
                RectangleF PageTextRect1 = new RectangleF(LeftMargin, CurrentY,
                PageWidth - RightMargin - LeftMargin, g.MeasureString("ص-ب:" + TxtBox.Text, TheTitleFont2).Height);

                g.DrawString("ص-ب:" + TxtBox.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect1, PageText1fmt);

                StringFormat PageTextfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageTextfmt.Trimming = StringTrimming.Word;
                PageTextfmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageTextfmt.Alignment = StringAlignment.Near;
                RectangleF PageTextRect = new RectangleF(LeftMargin, CurrentY,
               PageWidth - RightMargin - LeftMargin, g.MeasureString("P.O.Box:" + TxtBox.Text, TheTitleFont2).Height);

                g.DrawString("P.O.Box:" + TxtBox.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect, PageTextfmt);
                CurrentY += g.MeasureString(Tel1, new Font("Arial", 15,
                FontStyle.Underline, GraphicsUnit.Point)).Height;
            }

            // The address line uses the Arabic box for the far-end text and the English box for
            // the near-end text.
            if (chkAddress.Checked == true)
            {
                StringFormat PageText1fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageText1fmt.Trimming = StringTrimming.Word;
                PageText1fmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageText1fmt.Alignment = StringAlignment.Far;
                RectangleF PageTextRect1 = new RectangleF(LeftMargin, CurrentY,
                PageWidth - RightMargin - LeftMargin, g.MeasureString("العنوان:" + txtAddressArb.Text, TheTitleFont2).Height);

                g.DrawString("العنوان:" + txtAddressArb.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect1, PageText1fmt);

                StringFormat PageTextfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                PageTextfmt.Trimming = StringTrimming.Word;
                PageTextfmt.FormatFlags = StringFormatFlags.NoWrap
                | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageTextfmt.Alignment = StringAlignment.Near;
                RectangleF PageTextRect = new RectangleF(LeftMargin, CurrentY,
               PageWidth - RightMargin - LeftMargin, g.MeasureString("Address:" + txtAddressEn.Text, TheTitleFont2).Height);

                g.DrawString("Address:" + txtAddressEn.Text, TheTitleFont2,
                new SolidBrush(TheTitleColor), PageTextRect, PageTextfmt);
                CurrentY += g.MeasureString(Tel1, new Font("Arial", 15,
                FontStyle.Underline, GraphicsUnit.Point)).Height;
            }
            // Moving up 50 here and adding 50 back after TableTitle draws the title 50 units
            // higher, while the net advance stays equal to the title's height. Example: with
            // CurrentY at 300 and a title 25 high, the title is drawn at 250 and CurrentY ends at
            // 325.
            CurrentY -= 50;

            StringFormat str2 = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            str2.Trimming = StringTrimming.Word;
            str2.FormatFlags = StringFormatFlags.NoWrap
            | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
         
            str2.Alignment = StringAlignment.Center;
            RectangleF TitleRect2 = new RectangleF(LeftMargin, CurrentY,
            PageWidth - RightMargin - LeftMargin, g.MeasureString(TableTitle, new Font("Arial", 15,
          FontStyle.Underline, GraphicsUnit.Point)).Height);
            g.DrawString(TableTitle, new Font("Arial", 15,
           FontStyle.Underline, GraphicsUnit.Point),
            new SolidBrush(TheTitleColor), TitleRect2, str2);
            CurrentY += g.MeasureString(TableTitle, new Font("Arial", 15,
            FontStyle.Underline, GraphicsUnit.Point)).Height+50;


            StringFormat str7 = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            str7.Trimming = StringTrimming.Word;
            str7.FormatFlags = StringFormatFlags.NoWrap
            | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
          
            str7.Alignment = StringAlignment.Center;
            // Statment is drawn 20 below CurrentY and the same 20 is added after it, so the next
            // content starts under it.
            RectangleF TitleRect7 = new RectangleF(LeftMargin, CurrentY+20,
            PageWidth - RightMargin - LeftMargin, g.MeasureString(Statment, new Font("Arial", 15,
          FontStyle.Underline, GraphicsUnit.Point)).Height);
            g.DrawString(Statment, new Font("Arial", 15,
           FontStyle.Underline, GraphicsUnit.Point),
            new SolidBrush(TheTitleColor), TitleRect7, str7);
            CurrentY += g.MeasureString(Statment, new Font("Arial", 15,
            FontStyle.Underline, GraphicsUnit.Point)).Height+20;


            float TmpWidth;
            float FixedWidth;
            FixedWidth = LeftMargin;
            // Centring offset for the current band. With a printable width of 726 and a band 600
            // wide, (726 - 600) / 2 = 63, so drawing starts at LeftMargin + 63.
            if (IsCenterOnPage)
                FixedWidth += ((PageWidth - RightMargin - LeftMargin) - mColumnPointsWidth[mColumnPoint]) / 2;

            // Header colours fall back to the grid's default cell style when the column header
            // style leaves them empty.
            Color clr = TheDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            if (clr.IsEmpty)
                clr = TheDataGridView.DefaultCellStyle.ForeColor;
            SolidBrush ForeBrush = new SolidBrush(clr);

            clr = TheDataGridView.ColumnHeadersDefaultCellStyle.BackColor;
            if (clr.IsEmpty)
                clr = TheDataGridView.DefaultCellStyle.BackColor; 
            SolidBrush BackBrush=new SolidBrush(clr);
          
            Pen tmpPen = new Pen(TheDataGridView.GridColor, 1);

            Font tmpFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
            // One rectangle fills the background of the whole band width before the header texts
            // are drawn over it.
            RectangleF HeaderRect = new RectangleF(FixedWidth, CurrentY, mColumnPointsWidth[mColumnPoint], RowHeaderHeight);
            g.FillRectangle(BackBrush, HeaderRect);
            StringFormat tmpFormat = new StringFormat();
            tmpFormat.Trimming =StringTrimming.Word;
            tmpFormat.FormatFlags = StringFormatFlags.NoWrap
            | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            RectangleF TmpRect;
            // Columns are walked from the band's last index down to its first, so the
            // highest-index column is drawn leftmost. Hidden columns take no space.
            for (int i =(int) mColumnPoints[mColumnPoint].GetValue(1) - 1; i >= (int)mColumnPoints[mColumnPoint].GetValue(0); i--)
           {
                if (!TheDataGridView.Columns[i].Visible) continue;
                TmpWidth = (float)(ColumnsWidth[i]);
                tmpFormat.Alignment = StringAlignment.Center;

                TmpRect = new RectangleF(FixedWidth, CurrentY, TmpWidth, RowHeaderHeight);
                g.DrawString(TheDataGridView.Columns[i].HeaderText, tmpFont,
                ForeBrush, TmpRect, tmpFormat);

                // Borders of header cells depend on the grid's RowHeadersBorderStyle and are drawn
                // in the grid's GridColor.
                if (TheDataGridView.RowHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                    g.DrawRectangle(tmpPen, FixedWidth, CurrentY,
                    TmpWidth, RowHeaderHeight);
                FixedWidth += TmpWidth;
            }

            CurrentY += RowHeaderHeight;
        }
        /// <summary>
        /// Draws rows of the current band from CurrentRow down the page and returns true while more
        /// pages are needed. A page break keeps CurrentRow, so the next page continues from there.
        /// Finishing all rows moves on to the next band from row zero, so the table prints band by
        /// band.
        /// </summary>
        bool DrawRows(Graphics g)
        {
            // Cell borders use a black pen, while the header uses the grid colour.
            Pen tmpPen = new Pen(Color.Black, 1);
            Font tmpFont

             = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
            while (CurrentRow < TheDataGridView.Rows.Count)
            {
                // Hidden rows are skipped but still counted, so the even/odd shading below follows
                // grid indexes, not printed positions.
                if (TheDataGridView.Rows[CurrentRow].Visible)
                {
                    Color clr = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.ForeColor;
                    if (clr.IsEmpty)
                        clr = TheDataGridView.DefaultCellStyle.ForeColor;
                    SolidBrush ForeBrush = new SolidBrush(clr);
                    clr = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.BackColor;
                    SolidBrush BackBrush,BackBrush1;
                    // With no row back colour, even rows use the grid's default back colour and
                    // odd rows the alternating style's. A row's own back colour is used for both.
                    if (clr.IsEmpty)
                    {
                        BackBrush = new SolidBrush(TheDataGridView.DefaultCellStyle.BackColor); 
                        BackBrush1 = new SolidBrush(TheDataGridView.AlternatingRowsDefaultCellStyle.BackColor); 
                    }
                    else
                    {
                         BackBrush= new SolidBrush(clr);
                         BackBrush1 = new SolidBrush(clr);
                    }
                    
                    RectangleF RowRect;
                    float TmpWidth;

                    float FixedWidth = LeftMargin;
                    if (IsCenterOnPage)
                        FixedWidth += ((PageWidth - RightMargin - LeftMargin) - mColumnPointsWidth[mColumnPoint]) / 2;
                    // The row background spans the band width at this row's measured height.
                    RowRect = new RectangleF(FixedWidth, CurrentY, mColumnPointsWidth[mColumnPoint], RowsHeight[CurrentRow]);
                    if (CurrentRow % 2 == 0)
                        g.FillRectangle(BackBrush, RowRect);
                    else
                        g.FillRectangle(BackBrush1, RowRect);

                  
                    StringFormat CellFormat = new StringFormat();
                    CellFormat.Trimming = StringTrimming.Word;
                    CellFormat.FormatFlags = StringFormatFlags.NoWrap
                    | StringFormatFlags.LineLimit ;

                    for (int i = (int) mColumnPoints[mColumnPoint].GetValue(1) - 1; i >= (int) mColumnPoints[mColumnPoint].GetValue( 0); i--)
                    {
       
                        if (!TheDataGridView.Columns[i].Visible) continue;
                        // Cell text is aligned Far, which is the right edge of each cell because
                        // this format has no right-to-left flag, and it does not wrap.
                        CellFormat.Alignment = StringAlignment.Far;
                        TmpWidth = (float)(ColumnsWidth[i]);

                        RectangleF TmpRect = new RectangleF(FixedWidth, CurrentY,
                        TmpWidth, RowsHeight[CurrentRow]);
                        g.DrawString(TheDataGridView.Rows[CurrentRow].Cells[i].EditedFormattedValue.ToString(), tmpFont,
                        ForeBrush, TmpRect, CellFormat);
                        if (TheDataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
                            g.DrawRectangle(tmpPen, FixedWidth, CurrentY, TmpWidth, RowsHeight[CurrentRow]);
                        FixedWidth += TmpWidth;
                    }

                    CurrentY += RowsHeight[CurrentRow];
                    // The check comes after the row is drawn, so the row that crosses the limit is
                    // printed whole on this page before the break. Example: with PageHeight 1169
                    // and top and bottom margins of 50, the break comes once CurrentY passes 1069.
                    if ((int)CurrentY > PageHeight - TopMargin - BottomMargin) 
                    {
                        // this because the operation will continue on next page and i will increment it on it
                        CurrentRow++;
                        return true;
                    }
                }
                // Hidden rows also advance the index here.
                CurrentRow++;
            }
            //reset the Row to the init value (0
            CurrentRow = 0;

            //increment the Column that
            mColumnPoint++;
            // After the last band, mColumnPoint returns to zero and false ends the document.
            // Otherwise true starts a new page for the next band.
            if (mColumnPoint == mColumnPoints.Count)
            {
                mColumnPoint = 0;
                return false;
            }
			else
				return true;
        }

        /// <summary>
        /// Draws one page and returns whether another is needed. Any exception is shown in a
        /// message box and ends the document by returning false.
        /// </summary>
        public Boolean DrawDataGridView(Graphics g)
        {
            try
            {
                //here we need to calculate the Height and Width of the Datagridview.
                Calculate(g);
                DrawHeader(g);

                Boolean ContinueOnNextPage = DrawRows(g);
                if (ContinueOnNextPage)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Operation failed: " + ex.Message.ToString(), Application.ProductName + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        #endregion
        /// <summary>
        /// Dialog created with this form and reused; print reads its select and txtCopies members
        /// after it closes.
        /// </summary>
        frmSelectPrenter printer = new frmSelectPrenter();

        public void print()
        {
            printer.ShowDialog();
            // Printing goes ahead only when the printer dialog reports select equal to 1. The
            // copies text is parsed again on every pass. Each copy after the first is set up
            // afresh, so its layout and page numbers start again from the beginning.
            if (printer.select == 1)
            {
                // A copies value of zero or less prints nothing, and text that is not a number
                // makes Convert.ToInt32 throw.
                if (SetupThePrinting())
                    for (int i = 0; i < Convert.ToInt32(printer.txtCopies.Text); i++)
                    {
                        if (i > 0 && !SetupThePrinting())
                            break;
                        // Print raises PrintPage until HasMorePages is false, so each call prints
                        // the whole table.
                        MyPrintDocument.Print();
                    }
            }
        }

        /// <summary>
        /// Prints and then closes. Closing runs FormClosing, which saves the current margins, fonts
        /// and orientation.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            print();
            Close();
        }

        /// <summary>
        /// Preview renders the pages through the same PrintPage handler. The form closes after the
        /// preview window closes, and also when the margins fail the check.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (SetupThePrinting())
            {
                PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
                MyPrintPreviewDialog.Document = MyPrintDocument;
                MyPrintPreviewDialog.StartPosition = FormStartPosition.CenterParent;
                MyPrintPreviewDialog.ShowIcon = false;
                MyPrintPreviewDialog.MinimizeBox = true;
                MyPrintPreviewDialog.Size = new Size(800, 800);
                MyPrintPreviewDialog.ShowDialog();
            }
            Close();
        }

        private void MyPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // HasMorePages is only ever set to true. Each page's event arguments start with it
            // false, so a false result ends the job.
            Boolean MorePages = DrawDataGridView(e.Graphics);
            if (MorePages)
                e.HasMorePages = true;

        }
        /// <summary>
        /// Prepares MyPrintDocument and the drawing state before each print or preview, and reports
        /// whether the margins were valid.
        /// </summary>
        private bool SetupThePrinting()
        {
            
            MyPrintDocument.DocumentName = "Print";
            // Margins takes left, right, top and bottom in that order, also in hundredths of an
            // inch. Every margin box must hold a whole number; otherwise a message is shown and
            // the setup returns false.
            int left, right, top, bottom;
            if (!int.TryParse(txtLeft.Text, out left) || !int.TryParse(txtRight.Text, out right) || !int.TryParse(txtTop.Text, out top) || !int.TryParse(txtBatom.Text, out bottom))
            {
                MessageBox.Show("Margins must be whole numbers.", Application.ProductName + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(left, right, top, bottom);
            // PaperSize is in hundredths of an inch, so 826 by 1169 is the A4 sheet. Any page
            // settings chosen earlier are replaced here.
            MyPrintDocument.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", 826, 1169);
            // If neither orientation button is checked, Landscape keeps the value the document
            // already had.
            if (rdbLandScap.Checked == true)
                MyPrintDocument.DefaultPageSettings.Landscape = true;
            if (rdbProtail.Checked == true)
                MyPrintDocument.DefaultPageSettings.Landscape = false;


            // Owner row columns 0, 1 and 2 supply the two titles and the phone text. Centring and
            // page numbering are always on, and the title colour is black.
            DataGridViewPrinter(TheDataGridView, MyPrintDocument,
           true,set.get_owner().Rows[0][0].ToString(), set.get_owner().Rows[0][1].ToString(),
           TableTitle,TitleFont,TitleFont1, Color.Black, true, set.get_owner().Rows[0][2].ToString(), TitleFont2);
            return true;
		}

        /// <summary>
        /// Repeats what the Load handler does: fills the checkboxes, margins, fonts, letterhead
        /// texts and orientation.
        /// </summary>
        public void load()
        {
            DataTable dt = new DataTable();
            dt = set.get_print_option();
            // Each flag is stored as text. Convert.ToBoolean accepts True or False in any letter
            // case and throws on anything else, and an empty table makes Rows[0] throw.
            chkTel.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
            chkFax.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
            chkBox.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            chkAddress.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            chkTax.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());
           

            // Margins are kept as strings in user settings and only checked for being whole
            // numbers when printing.
            txtTop.Text = Properties.Settings.Default.Top;
            txtLeft.Text = Properties.Settings.Default.Left;
            txtRight.Text = Properties.Settings.Default.Right;
            txtBatom.Text = Properties.Settings.Default.Buttom;

           
            TitleFont = Properties.Settings.Default.TitelFont;
            TitleFont1 = Properties.Settings.Default.TitelFont1;
            TitleFont2 = Properties.Settings.Default.TitelFont2;

            // Owner columns by position: 0 and 1 fill the two company name boxes, 2 phone, 3 fax,
            // 4 and 5 the Arabic and English address, 6 P.O. Box, 15 tax number.
            txtCoNameArb.Text = set.get_owner().Rows[0][0].ToString();
            txtCoNameEn.Text = set.get_owner().Rows[0][1].ToString();

            txtTel.Text = set.get_owner().Rows[0][2].ToString();
            txtFax.Text = set.get_owner().Rows[0][3].ToString();
            txtAddressArb.Text = set.get_owner().Rows[0][4].ToString();
            txtAddressEn.Text = set.get_owner().Rows[0][5].ToString();
            TxtBox.Text = set.get_owner().Rows[0][6].ToString();
            txtTaxNo.Text = set.get_owner().Rows[0][15].ToString();



            txtCoNameArb.Font = TitleFont;
            txtCoNameEn.Font = TitleFont1;
            txtTel.Font = TitleFont2;
            txtFax.Font = TitleFont2;
            txtAddressArb.Font = TitleFont2;
            txtAddressEn.Font = TitleFont2;
            TxtBox.Font = TitleFont2;
            txtTaxNo.Font = TitleFont2;

            // Portrait wins if both settings say yes. If neither does, the designer default of
            // portrait stays checked.
            if (Properties.Settings.Default.Potorial == "yes")
                rdbProtail.Checked = true;
            else if (Properties.Settings.Default.LandScap == "yes")
                rdbLandScap.Checked = true;
        }

        /// <summary>
        /// Fills the dialog when it is shown: header checkboxes from the print-option table,
        /// margins, fonts and orientation from user settings, and the read-only letterhead boxes
        /// from the owner table.
        /// </summary>
        private void frmPrintOption_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // KeyPreview sends key presses to the form before the focused control, so Escape
            // closes the dialog from any field.
            this.KeyPreview = true;
            DataTable dt = new DataTable();
            dt = set.get_print_option();
            chkTel.Checked = Convert.ToBoolean(dt.Rows[0][0].ToString());
            chkFax.Checked = Convert.ToBoolean(dt.Rows[0][1].ToString());
            chkBox.Checked = Convert.ToBoolean(dt.Rows[0][2].ToString());
            chkAddress.Checked = Convert.ToBoolean(dt.Rows[0][3].ToString());
            chkTax.Checked = Convert.ToBoolean(dt.Rows[0][4].ToString());


            txtTop.Text = Properties.Settings.Default.Top;
            txtLeft.Text = Properties.Settings.Default.Left;
            txtRight.Text = Properties.Settings.Default.Right;
            txtBatom.Text = Properties.Settings.Default.Buttom;


            TitleFont = Properties.Settings.Default.TitelFont;
            TitleFont1 = Properties.Settings.Default.TitelFont1;
            TitleFont2 = Properties.Settings.Default.TitelFont2;

            txtCoNameArb.Text = set.get_owner().Rows[0][0].ToString();
            txtCoNameEn.Text = set.get_owner().Rows[0][1].ToString();

            txtTel.Text = set.get_owner().Rows[0][2].ToString();
            txtFax.Text = set.get_owner().Rows[0][3].ToString();
            txtAddressArb.Text = set.get_owner().Rows[0][4].ToString();
            txtAddressEn.Text = set.get_owner().Rows[0][5].ToString();
            TxtBox.Text = set.get_owner().Rows[0][6].ToString();
            txtTaxNo.Text = set.get_owner().Rows[0][15].ToString();



            // The name and contact boxes preview the fonts that will be printed.
            txtCoNameArb.Font = TitleFont;
            txtCoNameEn.Font = TitleFont1;
            txtTel.Font = TitleFont2;
            txtFax.Font = TitleFont2;
            txtAddressArb.Font = TitleFont2;
            txtAddressEn.Font = TitleFont2;
            TxtBox.Font = TitleFont2;
            txtTaxNo.Font = TitleFont2;

            if (Properties.Settings.Default.Potorial == "yes")
                rdbProtail.Checked = true;
            else if (Properties.Settings.Default.LandScap == "yes")
                rdbLandScap.Checked = true;
        }

        /// <summary>
        /// Runs however the form closes, including after print or preview. It saves the margins as
        /// typed, the three fonts, and the orientation as a yes/no pair.
        /// </summary>
        private void frmPrintOption_FormClosing(object sender, FormClosingEventArgs e)
        {


            Properties.Settings.Default.Top = txtTop.Text;
            Properties.Settings.Default.Left = txtLeft.Text;
            Properties.Settings.Default.Right = txtRight.Text;
            Properties.Settings.Default.Buttom = txtBatom.Text;

            Properties.Settings.Default.TitelFont = TitleFont;
            Properties.Settings.Default.TitelFont1 = TitleFont1;
            Properties.Settings.Default.TitelFont2 = TitleFont2;


            // The two flags are written as opposite values, so the loading code finds exactly one
            // yes.
            if (rdbProtail.Checked == true)
            {
                Properties.Settings.Default.Potorial = "yes";
                Properties.Settings.Default.LandScap = "no";
            }
            else if (rdbLandScap.Checked == true)
            {
                Properties.Settings.Default.LandScap = "yes";
                Properties.Settings.Default.Potorial = "no";
            }

            // Save writes the user-scoped settings, so the next opening starts from these values.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the font dialog on the current first title font. Only OK replaces it, and the
        /// Arabic name box then shows the result.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = TitleFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                TitleFont = fontDialog1.Font;
                txtCoNameArb.Font = TitleFont;
            }
        }

        /// <summary>
        /// Does the same for the second title font, shown in the English name box.
        /// </summary>
        private void btnFont1_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = TitleFont1;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                TitleFont1 = fontDialog1.Font;
                txtCoNameEn.Font = TitleFont1;
            }
        }

        /// <summary>
        /// One font is shared by all contact and tax lines, so every one of those boxes is updated
        /// together.
        /// </summary>
        private void btnFont2_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = TitleFont2;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                TitleFont2 = fontDialog1.Font;
                txtTel.Font = TitleFont2;
                txtFax.Font = TitleFont2;
                txtAddressArb.Font = TitleFont2;
                txtAddressEn.Font = TitleFont2;
                TxtBox.Font = TitleFont2;
                txtTaxNo.Font = TitleFont2;
            }
        }

        /// <summary>
        /// Closes without printing; settings are still saved through FormClosing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape closes the dialog; KeyPreview, set in Load, makes this fire whichever control has
        /// focus.
        /// </summary>
        private void frmPrintOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Shows a page setup dialog on new page settings tied to the document's printer settings,
        /// then copies the result to the document's defaults. SetupThePrinting later replaces the
        /// margins, paper size and orientation chosen here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.PageSettings = new PageSettings();
            pageSetupDialog1.PrinterSettings = MyPrintDocument.PrinterSettings;
            pageSetupDialog1.ShowDialog();

            if (pageSetupDialog1.PageSettings != null)
            {
                MyPrintDocument.DefaultPageSettings = pageSetupDialog1.PageSettings;
            }
        }

    }
}
