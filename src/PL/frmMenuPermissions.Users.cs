/*
 * Fills a grid with a list of users and gives its column and row headers custom painting. The list
 * comes from gen and becomes the grid's data source. The first column's header text is then set
 * from the language setting, and sorting is turned off for every column. A long run of menu
 * drop-downs is set to stay open when clicked and to show check and image margins. The grid's
 * CellPainting handler draws every header cell itself, using a background image. The grid also
 * refuses row deletion.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ALTENIX.PL
{
    public partial class frmMenuPermissions : Form
    {
        /// <summary>
        /// Created with the form and kept for its lifetime; load() uses it as the only source of
        /// the grid's rows.
        /// </summary>
        BL.Gen gen = new BL.Gen();
        public frmMenuPermissions()
        {
            InitializeComponent();
            // Comes after InitializeComponent so that the form's designer-built controls and
            // toolTip1 already exist when they are passed in.
            new BL.ToolTripText() { frm = this, tip = toolTip1 }.Apply_toolTip();
        }
        private void load()
        {
            // Each call replaces the grid's data source, so the header text and sort settings
            // below must be applied again after it. They are lost if new columns are generated.
            dataGridView1.DataSource = gen.GetUserListForPermessions();
            // Only the exact values "en" and "ar" change the header. Any other setting leaves the
            // header text the data source produced. Columns[0] must exist, so a source that yields
            // no columns makes this line throw.
            if (Properties.Settings.Default.language == "en") dataGridView1.Columns[0].HeaderText = "Users";
            if (Properties.Settings.Default.language == "ar") dataGridView1.Columns[0].HeaderText = "المستخدمين";


            // Sorting is turned off for every column, so rows stay in the order the data source
            // returns. The row numbers painted in CellPainting come from the row index, so a
            // sorted grid would no longer match that order.
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                // With NotSortable, clicking a header does nothing, and no sort glyph space is
                // reserved in the custom-painted headers.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // With AutoClose false, a drop-down does not close when one of its items is clicked or
            // focus moves elsewhere, so several items can be clicked in turn. Such a menu stays
            // open until it is closed explicitly or its owner closes it. The casts that follow
            // assume each DropDown is a ToolStripDropDownMenu. They turn on the check margin so
            // checked items show a mark, and the image margin so item images keep their space.
            File.DropDown.AutoClose = false;
            TaxList.DropDown.AutoClose = false;
            الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown.AutoClose = false;
            SalaryList.DropDown.AutoClose = false;
            استلامموادToolStripMenuItem.DropDown.AutoClose = false;
            فواتيرالموردينToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالمستودعاتToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالمبيعاتToolStripMenuItem.DropDown.AutoClose = false;
            أوامرالخزونToolStripMenuItem.DropDown.AutoClose = false;
            الانتاجالصناعيToolStripMenuItem.DropDown.AutoClose = false;
            بياناتالماليةToolStripMenuItem.DropDown.AutoClose = false;
            بياناتالمخزونToolStripMenuItem.DropDown.AutoClose = false;
            المحاسبةالماليةToolStripMenuItem.DropDown.AutoClose = false;
            محاسبةالمخزونToolStripMenuItem1.DropDown.AutoClose = false;
            تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown.AutoClose = false;
            المحاسبةالماليةToolStripMenuItem.DropDown.AutoClose = false;
            محاسبةالمخزونToolStripMenuItem1.DropDown.AutoClose = false;
            استيرادمناكسلToolStripMenuItem.DropDown.AutoClose = false;
            Acc.DropDown.AutoClose = false;
            البطاقاتToolStripMenuItem.DropDown.AutoClose = false;
            القيودالمحاسبيةToolStripMenuItem.DropDown.AutoClose = false;
            الشيكاتالمؤجلةToolStripMenuItem.DropDown.AutoClose = false;
            الاشعاراتToolStripMenuItem.DropDown.AutoClose = false;
            التقاريرالتفصيليةToolStripMenuItem.DropDown.AutoClose = false;
            toolStripMenuItem9.DropDown.AutoClose = false;
            المشاريعToolStripMenuItem.DropDown.AutoClose = false;
            مركزالكلفةToolStripMenuItem.DropDown.AutoClose = false;
            Stock.DropDown.AutoClose = false;
            cont.DropDown.AutoClose = false;
            البطاقاتToolStripMenuItem1.DropDown.AutoClose = false;
            فواتيرالمبيعاتToolStripMenuItem.DropDown.AutoClose = false;
            فواتيرالمشترياتToolStripMenuItem.DropDown.AutoClose = false;
            سندتسليمToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالموادToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالعملاءToolStripMenuItem.DropDown.AutoClose = false;
            toolStripMenuItem26.DropDown.AutoClose = false;
            toolStripMenuItem1.DropDown.AutoClose = false;
            toolStripMenuItem97.DropDown.AutoClose = false;
            قسمالمطالباتToolStripMenuItem.DropDown.AutoClose = false;
            طلبياتالمبيعToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالأرباحToolStripMenuItem.DropDown.AutoClose = false;
            قسمالاستعارةToolStripMenuItem.DropDown.AutoClose = false;
            عروضالأسعارToolStripMenuItem.DropDown.AutoClose = false;
            تقاريرالمشترياتToolStripMenuItem.DropDown.AutoClose = false;
            الاشعاراتالماليةToolStripMenuItem.DropDown.AutoClose = false;
            دفعاتالمشاريعToolStripMenuItem.DropDown.AutoClose = false;
            toolStripMenuItem106.DropDown.AutoClose = false;
            toolStripMenuItem17.DropDown.AutoClose = false;
            نظامنقاطالعملاءToolStripMenuItem.DropDown.AutoClose = false;
            العملاتToolStripMenuItem.DropDown.AutoClose = false;
            OtherList.DropDown.AutoClose = false;
            الفواتيرToolStripMenuItem.DropDown.AutoClose = false;
            CoponMain.DropDown.AutoClose = false;
            صرفالرواتبToolStripMenuItem.DropDown.AutoClose = false;
            مقاوليالباطنToolStripMenuItem.DropDown.AutoClose = false;
            ((ToolStripDropDownMenu)Acc.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)استلامموادToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)استلامموادToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)فواتيرالموردينToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)فواتيرالموردينToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمستودعاتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمستودعاتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمبيعاتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمبيعاتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الانتاجالصناعيToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الانتاجالصناعيToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)أوامرالخزونToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)أوامرالخزونToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem1.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem1.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الجلبمنقاعدةبياناتأخرىToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)File.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)File.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)TaxList.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)TaxList.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)بياناتالمخزونToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)بياناتالمخزونToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)بياناتالماليةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)بياناتالماليةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)المحاسبةالماليةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)المحاسبةالماليةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)محاسبةالمخزونToolStripMenuItem1.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)محاسبةالمخزونToolStripMenuItem1.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)استيرادمناكسلToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)استيرادمناكسلToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تفريغالمعلوماتDataDeleteToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)Acc.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)Acc.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)البطاقاتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)البطاقاتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)القيودالمحاسبيةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)القيودالمحاسبيةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الاشعاراتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الاشعاراتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الشيكاتالمؤجلةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الشيكاتالمؤجلةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)التقاريرالتفصيليةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)التقاريرالتفصيليةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem9.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem9.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)المشاريعToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)المشاريعToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)مركزالكلفةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)مركزالكلفةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)Stock.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)Stock.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)cont.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)cont.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)البطاقاتToolStripMenuItem1.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)البطاقاتToolStripMenuItem1.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)فواتيرالمبيعاتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)فواتيرالمبيعاتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)فواتيرالمشترياتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)فواتيرالمشترياتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)سندتسليمToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)سندتسليمToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالموادToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالموادToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالعملاءToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالعملاءToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem26.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem26.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem97.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem97.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)قسمالمطالباتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)قسمالمطالباتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)طلبياتالمبيعToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)طلبياتالمبيعToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالأرباحToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالأرباحToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)قسمالاستعارةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)قسمالاستعارةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)عروضالأسعارToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)عروضالأسعارToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمشترياتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)تقاريرالمشترياتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)SalaryList.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)SalaryList.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem106.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem106.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الاشعاراتالماليةToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الاشعاراتالماليةToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)دفعاتالمشاريعToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)دفعاتالمشاريعToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem17.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)toolStripMenuItem17.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)نظامنقاطالعملاءToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)نظامنقاطالعملاءToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)العملاتToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)العملاتToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)الفواتيرToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)الفواتيرToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)OtherList.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)OtherList.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)CoponMain.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)CoponMain.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)صرفالرواتبToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)صرفالرواتبToolStripMenuItem.DropDown).ShowImageMargin = true;
            ((ToolStripDropDownMenu)مقاوليالباطنToolStripMenuItem.DropDown).ShowCheckMargin = true;
            ((ToolStripDropDownMenu)مقاوليالباطنToolStripMenuItem.DropDown).ShowImageMargin = true;
        }
        /// <summary>
        /// Both start as empty strings rather than null.
        /// </summary>
        string UserTarget = "";
        string UserDestination = "";
        /// <summary>
        /// Public, so code outside this class can read or set it.
        /// </summary>
        public int edit = 0;
        /// <summary>
        /// ok and btn are each built once, when the form is constructed, and held for the form's
        /// lifetime rather than created per use.
        /// </summary>
        frmOK ok = new frmOK();
        frmTowBtn btn = new frmTowBtn();

        /// <summary>
        /// Setting Cancel on every deletion means pressing Delete on a selected row never removes
        /// it from the grid or from its data source.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Paints column headers and row headers itself and leaves data cells to the grid's default
        /// painting. Setting e.Handled stops the grid from painting over what was drawn here.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The format keeps header text on a single centred line: NoWrap and LineLimit stop it
            // spilling onto a second line. With Trimming.Word, text that does not fit is cut at a
            // word boundary.
            StringFormat sF = new StringFormat();
            sF.Trimming = StringTrimming.Word;
            sF.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sF.Alignment = StringAlignment.Center;
            // Used for column header text and disposed once that header is drawn.
            SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
            int x;
            int y = e.CellBounds.Y;
            x = e.CellBounds.X;
            int width = e.CellBounds.Width;
            int height = e.CellBounds.Height;
            // The text box is moved 5 pixels down from the cell's top while keeping the cell's
            // height. For a header cell at Y=0 with height 30, the text is laid out from Y=5 to
            // Y=35, and NoClip allows drawing in that lower strip.
            RectangleF LayoutRectangle = new RectangleF(x, y + 5, width, height);
            // The border takes the grid's own line colour, so custom headers line up visually with
            // the grid lines.
            Pen BorderPen = new Pen(dataGridView1.GridColor, 1);



            // Starting at -1 covers the top-left corner cell, where both row and column index are
            // -1, as well as each real column header. Only the i equal to e.ColumnIndex matches,
            // so the body runs at most once per event.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                // The header row has a negative RowIndex, so this branch never runs for data rows
                // or row headers.
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    // The image is stretched to fill the cell bounds. This replaces the default
                    // header background, including any sort or selection look.
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    // The corner cell gets the background and border but no text, because it has
                    // no column to take a header from.
                    if (i != -1)
                        e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, brush, LayoutRectangle, sF);
                    // The border is drawn on the cell's outer rectangle. Column headers get it;
                    // the row-number cells below get none.
                    e.Graphics.DrawRectangle(BorderPen, x, y, width, height);
                    e.Handled = true;
                    // Disposing here is safe because the branch runs for at most one value of i.
                    // The brush is not touched again in later iterations or in the row loop.
                    brush.Dispose();
                }
            }

            // Comparing against every index from 0 to RowCount-1 amounts to checking that
            // e.RowIndex is a valid row. The loop adds work that grows with the row count on each
            // paint event.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // ColumnIndex -1 with a valid RowIndex is a row header cell. Header-row cells were
                // handled above, and data cells fall through unpainted here.
                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                    // A separate brush is created here because the header branch may already have
                    // disposed the first one within the same event.
                    SolidBrush brush1 = new SolidBrush(System.Drawing.Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    // Row numbers are 1-based: the row at index 0 shows "1" and the row at index 4
                    // shows "5". Since sorting is off, the numbers follow the data source's order.
                    // The full cell bounds are used, without the 5-pixel offset given to column
                    // headers.
                    e.Graphics.DrawString((i + 1).ToString(), font, brush1, e.CellBounds, sF);
                    // Marking the event handled stops the grid's own row header glyphs, such as
                    // the current-row arrow, from being drawn over the number.
                    e.Handled = true;
                    brush1.Dispose();
                }
            }
        }
    }
}
