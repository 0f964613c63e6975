/*
 * Shows a fixed-size, read-only dialog that lists change entries in a three-column grid (section,
 * description, date text). On Load the form appends 156 rows from string literals, then calls
 * resize_dgv to switch off sorting, turn on text wrapping and set the column widths. The grid's
 * CellPainting handler draws the column headers and the numbered row headers over the
 * ColuomBackGround bitmap, and CellFormatting copies each cell's text into its tooltip.
 * Double-clicking a column header opens a frmColumnsSearch window bound to this grid and column,
 * closing any one already open. Escape, the close button and a link label that opens an address
 * complete the dialog; Escape works through KeyPreview, which Load turns on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmALTENIXEvelution : Form
    {
        /// <summary>
        /// Builds the controls through InitializeComponent. That call also attaches the handlers
        /// below: Load, KeyDown, the grid's CellPainting, CellFormatting and
        /// ColumnHeaderMouseDoubleClick, the button click and the label click. The grid has its
        /// three columns after this call but no rows; rows are added only when Load runs.
        /// </summary>
        public frmALTENIXEvelution()
        {
            InitializeComponent();
        }

        #region << Resize Control >>

        /// <summary>
        /// Applies the display settings the filled list needs: headers stop sorting, text wraps,
        /// and the three columns get fixed widths. It indexes columns 0, 1 and 2 directly, so it
        /// needs at least three columns. The designer adds exactly three. A grid with no columns is
        /// left untouched by the early return.
        /// </summary>
        void resize_dgv(DataGridView dgv)
        {
            if (dgv.ColumnCount == 0) return;

            // With sorting off, the rows stay in the order Load inserted them. The third column
            // holds day/month/year text, so a text sort would group entries by day number rather
            // than by real date order. A single header click also does nothing, which leaves the
            // double-click handler as the header's only action.
            foreach (DataGridViewColumn c in dgv.Columns)
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The designer set the grid-wide wrap mode to False. Switching it to True lets long
            // descriptions break over several lines inside the 50-pixel rows of the row template
            // instead of running past the cell edge on one line.
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Column 1 is the description column. A column's own DefaultCellStyle takes precedence
            // over the grid's, so setting it here keeps wrapping on for descriptions whatever the
            // grid-level value is.
            dgv.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Widths are in pixels: 110 for the section, 350 for the description and 85 for the
            // date text, 545 in all. With wrapping on, the 350-pixel description width decides how
            // many lines each description needs.
            dgv.Columns[0].Width = 110;
            dgv.Columns[1].Width = 350;
            dgv.Columns[2].Width = 85;
        }

        #endregion

        /// <summary>
        /// Index of the row most recently appended by Load. It starts at -1 and Load increments it
        /// before each Rows.Add, so after the first increment it is 0 and always names the row just
        /// appended, as long as the grid was empty when Load began. After all 156 entries it holds
        /// 155.
        /// </summary>
        int row = -1;
        /// <summary>
        /// Prepares the window and fills the grid, in this order: raise and focus the form, turn on
        /// KeyPreview for Escape, append every entry with its three cell values, and only then call
        /// resize_dgv. The column settings are therefore applied once, to a fully populated grid.
        /// </summary>
        private void frmALTENIXEvelution_Load(object sender, EventArgs e)
        {
            // Brings the dialog to the front and asks for focus as it loads, so it is not left
            // behind the window that opened it.
            this.BringToFront();
            this.Focus();
            // KeyPreview is set here so the form's KeyDown sees Escape before the focused grid
            // does. Without it, frmALTENIXEvelution_KeyDown only runs when the form itself has
            // focus.
            this.KeyPreview = true;
            // Shows the wait cursor while the long list of rows is appended one by one.
            Cursor.Current = Cursors.WaitCursor;

            #region << التطويرات >>

            // Every entry follows the same steps: increment row, append an empty row, then set
            // cell 0 (section), cell 1 (description) and cell 2 (date text). For this first entry,
            // row goes from -1 to 0, Rows.Add creates index 0, and Rows[0].Cells[0], [1] and [2]
            // receive the three strings. If the increment came after Rows.Add, row would lag one
            // behind; on the first entry it would still be -1, and Rows[-1] throws.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة مرآة البيانات";
            this.dataGridView1.Rows[row].Cells[2].Value = "31/05/2022";
            // Second entry: row becomes 1, matching the index of the newly added row. Entries are
            // listed with the newest date text first. Because resize_dgv disables sorting, this is
            // the order the user sees, with row headers numbered 1, 2, 3 and so on by the
            // CellPainting handler.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لنقل رخصة محاسب الأفق الى جهاز آخر";
            this.dataGridView1.Rows[row].Cells[2].Value = "31/05/2022";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة مؤشر التدقيق لجميع السندات";
            this.dataGridView1.Rows[row].Cells[2].Value = "31/05/2022";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة عقود ومستخلصات للمشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/01/2022";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة عقود ومستخلصات مقاولي الباطن";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/01/2022";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة مزامنة الفروع";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/01/2022";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اطلاق سحابة الأفق للبرمجيات للتخزين الاحتياطي ورفع وتنزيل الملفات";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير الطباعة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة تقارير الفاست ريبورت";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "انشاء نقطة بيع بملف تنفيذي مستقل عن برنامج محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة سند للطلب التوريد الداخلي";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            // Eleventh entry: row becomes 10 here. Its row header will show 11, because the
            // painting handler draws i + 1 for row index i.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القبض (نقدي-شيك)";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان ربط قيمة السند مع فاتورة آجلة";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القيد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة بطاقات لتوليد سندات القيد";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/06/2021";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان اظهار قيمة الاقرارت الضريبية المقدمة في منبه الاقرارات الضريبية";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة دليل الملفات وقائمة آخر الملفات لشاشة البدء";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لعمل نسخة مماثلة من قاعدة البيانات";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات الحسابات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتغيير رمز واسم الحساب في عدة مجلدات";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير لنتيجة المشروع لعدة سنوات";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير لنتيجة بعض المشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير للقيود اليومية";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاستيراد عامود محدد من ملف اكسل";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة الضريبية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير للضريبة المدفوعة";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاصدار سندات صرف لرواتب الموظفين بشكل جماعي";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نظام كوبونات التسليم";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير لصافي الأرباح الشهرية";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير التغيير لأرصدة الحسابات الختامية";
            this.dataGridView1.Rows[row].Cells[2].Value = "13/12/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "توسيع خيارات البحث لمصدر تقارير ضريبة القيمة المضافة حيث اصبح بالامكان تحديد سند محدد وبالاضافة لدفتر السند";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/09/2020";
            // Entry 27 (row 26) carries one of the longest descriptions. With wrapping on and the
            // description column fixed at 350 pixels, it needs several lines. Where those lines do
            // not fit the 50-pixel row height, CellFormatting's tooltip still shows the full text
            // on hover.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "استعراض المرفقات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان تكبير او تصغير صورة مرفق السند عن طريق تحريك قرص الماوس كما يمكن تحريك الصورة من خلال النقر والتحريك بالماوس";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/09/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير المستودعات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير حركة المستودعات";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/09/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات الحسابات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة حقل لعدد أيام الاستحقاق";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/09/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "التقارير الاجمالية المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير الفواتير المستحقة وتقرير جدول الفواتير المستحقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/09/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير الشراء";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتأثير قيمة الحسم المكتسب على سعر تكلفة المادة";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            // Entries 32 to 34 share the same section text. Each row stores its own copy of that
            // string because the grid neither merges nor groups equal cells, so the text repeats
            // down column 0.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الصلاحيات الأمنية";
            this.dataGridView1.Rows[row].Cells[1].Value = "امكانية اضافة كلمة مرور خاصة لكل دفتر";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الصلاحيات الأمنية";
            this.dataGridView1.Rows[row].Cells[1].Value = "التحكم باظهار أو اخفاء خيارات واعدادات السندات للمستخدمين";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الصلاحيات الأمنية";
            this.dataGridView1.Rows[row].Cells[1].Value = "امكانية نسخ صلاحيات مستخدم معين ولصقها لمستخدم آخر";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "البحث السريع";
            this.dataGridView1.Rows[row].Cells[1].Value = "في نافذة البحث السريع أصبح بالامكان البحث عن اسعار/ارصدة المواد ويمكن القيام بذلك باختيار تسعير مادة";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيار لطباعة نموذج آخر بنفس بيانات الفاتورة الحالية -أمر تسليم-";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القبض النقدية وشيكات القبض";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيار لطباعة كشف حساب العميل عند طباعة السند";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الانتاج الصناعي";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة معالج تجزيئ المواد وآخر لتجميع المنتجات";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الانتاج الصناعي";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج للمصاريف الصناعية في بطاقة الانتاج المعيارية كما اصبح بالامكان تحديد مستودع المواد الاولية والمنتجات";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "التقارير";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة رسم بياني لبعض تقارير المالية والمخزون";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير العملاء";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير الاظهار النسبة المؤية من مبيعات العملاء لاجمالي كمية المبيعات";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان تحديد نسبة الضريبة على مستوى بطاقة المادة";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "البحث ولاستبدال";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء للبحث الموسع لاظهار نتائج البحث في مربع والانتقال لنتيجة البحث بشكل سريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الشيكات المؤجلة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاصدار شيكات بشكل جماعي";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "دليل المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان تغيير سعر المواد بشكل جماعي";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "أسعار المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتسعير المواد بشكل آلي اعتماداً على سعر الكلفة";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "عروض الاسعار";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان حجز البضاعة الواردة في عرض السعر لعدد أيام محدد";
            this.dataGridView1.Rows[row].Cells[2].Value = "03/07/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع والشراء";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة قيود جانبية للمصاريف الاضافية لكلفة الفاتورة";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير كشف حساب تحليلي";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة نقاط البيع";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب بيانات فاتورة من مستند اخر";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "شيكات القبض والصرف";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان فرض ضريبة القيمة المضافة على مبلغ الشيك";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "العملات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذجي لشراء وبيع العملات";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/05/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "صيانة الترحيلات";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين أداء صيانة الترحيلات";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2020";
            // Cell values are plain strings set through Rows[row].Cells[index].Value. Nothing
            // converts the third value to a DateTime, so the grid shows exactly the text written
            // here, and its formatting does not depend on the machine's date settings.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج التسويات الجردية";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القيد ويومية الصندوق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة فتح قائمة الملاحظات في عامود البيان عن طريق النقر المزدوج على عامود البيان";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع والشراء";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان اضافة خصم على اجمالي الفاتورة في حقل خصم التقريب والتدوير";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2020";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة الضريبية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة فترة ضريبية خامسة";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/12/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة تعدد العملات";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/12/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الشيكات المؤجلة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتضمين شيكات البداية في جدول استعراض الشيكات كما اصبح بالامكان فرزالتقرير على حسب تاريخ الاستحقاق";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/12/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء للبحث السريع عن فاتورة محددة ضمن فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "يومية الصندوق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نظام الدفاتر ليومية الصندوق";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الفواتير";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء للسعر شامل الضريبة";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نافذة للاستعلام السريع عن الحسابات - المواد - مركز الكلفة - المشاريع - باركود السندات ويمكن استدعاء الشاشة عن طريق النقر المزدوج على سطح المكتب او CTR+F";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "جميع السندات";
            this.dataGridView1.Rows[row].Cells[1].Value = "توليد باركود يظهر على مطيوعات السندات ويمكن استدعاء السند عن طريق قارئ الباركود بشكل مباشر";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج للتكلفة التقديرية ونموذج اخر لمقارنة التكلفة التقديرية بالفعلية";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات التسليم";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لحشر سند";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "السندات النقدية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة حقول الخصم (خصم مسموح - خصم مكتسب) كما تم تكبير حجم نموذج السند";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/08/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين اداء التنقل بين الشاشات المفتوحة";
            this.dataGridView1.Rows[row].Cells[2].Value = "21/06/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "دليل المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين اداء حفظ دليل المواد";
            this.dataGridView1.Rows[row].Cells[2].Value = "21/06/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "جدول ادخال الحسابات";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين اداء حفظ جدول ادخال الحسابات";
            this.dataGridView1.Rows[row].Cells[2].Value = "21/06/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الاقرار الضريبي";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان الدخول الى موقع الضرائب من داخل محاسب الأفق وتقديم الاقرار الضريبي";
            this.dataGridView1.Rows[row].Cells[2].Value = "25/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فاتورة مبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاضافة عدة حسابات للدفع واختيار حساب الدفع وتحديد المبلغ المدفوع عند حفظ الفاتورة";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "منبه الاقرارات الضريبية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان عرض الاقرار الضريبي ضمن منبه الاقرارت وامكانية تحديد تاريخ تقديم الاقرار";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة حساب مبيعات وحساب مشتريات خاص ببطاقة المادة";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع والشراء";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان ترتيب واعادة تسمية الاعمدة";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كشف حساب";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان ترتيب واعادة تسمية الاعمدة";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كشف حساب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة فلتر الفترات الضريبية ضمن كشف الحساب";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "معالجة السلع الخاضعة للضريبة على هامش الربح (البضاعة المستعملة)";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "معالجة السلع والخدمات الخاضعة للنسبة الصفرية";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/05/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان النتبيه على السندات الدورية الشهرية ضمن سندات المالية وفواتير المبيع والشراء";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/04/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة عامود نوع العمل ضمن بطاقة الدوام";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/04/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الشيكات المؤجلة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان تنفيذ الشيك من داخل سند الشيك المؤجل";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/04/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذجي اشعار مدين واشعار دائن";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/04/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج لتوليد قيد دفعة المشروع بشكل ألي";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/03/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان توليد بطاقات المحاسبة المالية الخاصة بالمشروع عند اضافة مشروع جديد";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اضافة فلتر اضافي في جدول البحث عن المشاريع لربطه بالحركة المالية لبطاقة حساب غير تابعة لبطاقة المشروع";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة فاتورة ضريبية للمشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            // Cells are addressed by position (0, 1, 2), not by column name. Their meaning follows
            // the column order the designer adds: Column1, Column2, Column3. If the designer
            // columns were reordered, these values would land under different headers.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج لعروض الأسعار";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج لطلبيات المبيع";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج لطلبيات الشراء";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير لاحصاء مبيعات مجموعة عملاء محددين";
            this.dataGridView1.Rows[row].Cells[2].Value = "26/02/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لصيانة ترحيلات بطاقات المشاريع وتتبع اخطاء الترحيلات";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لنقل بضاعة من مركز المنشأة الى فرع تابع عن طريق توليد فاتورة مبيع في المركز وفاتورة شراء في الفرع";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فوترة سندات التسليم";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيارات لاظهار/عدم اظهار أعمدة محددة في جدول بنود السندات";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "تعميم الاجراء لجمع اسطر محددة ضمن كافة جداول البرنامج عن طريق النقر بالزر الأيمن للفأرة";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كشف حساب عدة سنوات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان مطالعة مرفقات عمليات سنوات السابقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "23/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "تفعيل الطباعة الجماعية لجميع السندات والفواتير";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب جماعي لبطاقات المشاريع ومركز الكلفة";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب جماعي لفواتير المبيع من قاعدة بيانات اخرى";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "القيد الافتتاحي";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة معالج رصيد ضريبة القيمة المضافة المنقول من السنة السابقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير اليومية الرسمية العامة";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير ارباح المواد";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "أرصدة بداية المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب ارصدة المواد الختامية في السنة السابقة الى السنة الحالية كأرصدة افتتاحية للمواد";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "القيد الافتتاحي";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب القيد الختامي من السنة السابقة وتركيبه كقيد افتتاحي للسنة الحالية";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/01/2019";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة قسم المطالبات (خاص للتعامل مع شركات التأمين)";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات الحسابات /المواد";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان البحث عن اسم البطاقة عربي/انجليزي بغض النظر عن لغة البرنامج";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة نموذج لعرض جميع الضرائب المدفوعة على المشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "منبه الشيكات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافةاجراء لتمديد تاريخ التنبيه على الشيك";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "أرصدة الحسابات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيار لاظهار فقط الحسابات المدينة/الدائنة";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "امكانية استبعاد الارصدة المغلقة في نتيجة المشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "22/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المقاولات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتوزيع المصاريف العمومية على المشاريع";
            this.dataGridView1.Rows[row].Cells[2].Value = "02/10/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "المحاسبة المالية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاستيراد اليومية من برنامج اخر (ملف اكسل) للإطلاع على الحسابات في السنوات السابقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتوجيه ساعة الخصم الى حساب صندوق الجزاءات";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فوترة سندات التسليم";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان ترحيل الفواتير اثناء عملية الفوترة عند اختيار اصدار فاتورة لكل مشروع";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القبض/الصرف";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تبويب لعرض مرفقات السندات";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة قسم الاستعارة";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لطباعة بطاقات الدوام الشهرية";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان طباعة جميع مرفقات التقرير المعروض";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "تصحيح الأخطاء التي ظهرت في التحديث رقم 7.23";
            this.dataGridView1.Rows[row].Cells[2].Value = "14/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "جدول الأرقام الضريبية";
            this.dataGridView1.Rows[row].Cells[1].Value = "امكانية استيراد وتصدير بيانات الأرقام الضريبية من ملف اكسل واصبح بالامكان ايضاً البحث بالرقم الضريبي";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين اداء محاسبة الرواتب";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "البيع والشراء";
            this.dataGridView1.Rows[row].Cells[1].Value = "التنبيه على تكرار الرقم الخاص";
            this.dataGridView1.Rows[row].Cells[2].Value = "12/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسب الأفق";
            this.dataGridView1.Rows[row].Cells[1].Value = "اطلاق محاسبة الرواتب (فعالية اضافية على الرخصة)";
            this.dataGridView1.Rows[row].Cells[2].Value = "08/09/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الانتاج الصناعي";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اضافة نموذج لادخال بطاقات الانتاج المعيارية واستدعاء البطاقة من داخل امر الانتاج";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان اضافة تاريخ صلاحية المادة عند البيع والشراء وتم اضافة منبه لانتهاء صلاحية المواد في المخازن";
            this.dataGridView1.Rows[row].Cells[2].Value = "29/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "استعراض فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اظهار عامودي الضريبة والقيمة شامل الضريبة";
            this.dataGridView1.Rows[row].Cells[2].Value = "15/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "سندات القيد/يومية الصندوق";
            this.dataGridView1.Rows[row].Cells[1].Value = "يقوم البرنامج بجلب حقل المشروع من السطر السابق بعد احتساب الضريبة للسطر الحالي";
            this.dataGridView1.Rows[row].Cells[2].Value = "15/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "تقارير المحاسبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة تقرير لحركات الحسابات الشهرية مدين/دائن";
            this.dataGridView1.Rows[row].Cells[2].Value = "15/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الحسابات الختامية/سنة مالية جديدة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لتقييم بضاعة آخر المدة بشكل يدوي";
            this.dataGridView1.Rows[row].Cells[2].Value = "15/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء ضمن منبه الاقرارت الضريبية لبيان الاقرارت التي تم تقديمها وامكانية الغاء تنفيذ الاقرارت المقدمة";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اضافة خيار لجلب سندات محددة ورقم دفتر محدد في الاقرار الضريبي وتحليل ضريبة المدخلات والمخرجات";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان حساب الضريبة لكل مشروع مقاولات على حدة";
            this.dataGridView1.Rows[row].Cells[2].Value = "06/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اظهار عامود الرقم الضريبي ضمن جداول تحليل ضريبة المدخلات والمخرجات";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "محاسبة الضريبة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة منبه لموعد تقديم الاقرارت الضريبة ويتم ضبط المنبه من نافذة اعداد الفترات الضريبية";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "ستد القيد";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لجلب اعدادات الدفتر الحالي من دفتر آخر";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/08/2018";
            // Rows.Add() with no arguments appends one empty row built from the row template
            // (height 50). That row exists before the assignments, which is why Rows[row] can be
            // indexed straight after the call.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "جدول ادخال الحسابات";
            this.dataGridView1.Rows[row].Cells[1].Value = "اصبح بالامكان حذف بطاقات حسابات محددة من داخل الجدول";
            this.dataGridView1.Rows[row].Cells[2].Value = "01/08/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الحسابات الختامية";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لحفظ الحسابات الختامية للرجوع اليها بوقت لاحق";
            this.dataGridView1.Rows[row].Cells[2].Value = "28/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "التقارير المحاسبية";
            this.dataGridView1.Rows[row].Cells[1].Value = "حساب مجموع اسطر محددة ضمن العامود عن طريق النقر بالزر الأيمن للفأرة";
            this.dataGridView1.Rows[row].Cells[2].Value = "28/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "القيود اليومية";
            this.dataGridView1.Rows[row].Cells[1].Value = "أصبح بالامكان حساب الضربية لعدة اسطر محددة واضافة سطر حساب الضريبة لهذه الاسطر";
            this.dataGridView1.Rows[row].Cells[2].Value = "28/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "طباعة التقارير";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة ميزة لتحديد/عدم تحديد طياعة شعار المنشأة وتحديد قياس الشعار وتم تحسين شكل المطبوعات";
            this.dataGridView1.Rows[row].Cells[2].Value = "28/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "بطاقات المستخدمين";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لاضافة صورة المستخدم وتعرض صور المستخدمين ضمن قائمة المستخدمين الحاليين";
            this.dataGridView1.Rows[row].Cells[2].Value = "28/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كشف الحساب";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لادخال مطابقة صحيحة للسطر ضمن كشف الحساب ويمكن استعراض نص المطابقة عند التأشير على السطر الذي يحوي مطابقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "18/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "جميع السندات";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اضافة اجراء للتوقف عند عامود محدد عن طريق الضغط على Crt+S على العامود";
            this.dataGridView1.Rows[row].Cells[2].Value = "18/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "تم اضافة خيار في اعدادات الفاتورة لتحديد طريقة الدفع الافتراضية نقداً/على الحساب";
            this.dataGridView1.Rows[row].Cells[2].Value = "18/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الشيكات المؤجلة";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة عامود رقم الشيك في جدول استعراض الشيكات";
            this.dataGridView1.Rows[row].Cells[2].Value = "18/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "الشيكات المؤجلة";
            this.dataGridView1.Rows[row].Cells[1].Value = "امكانية تحديد تاريخ ارجاع الشيك الى العميل وتحديث حقل البيان الموافق للشيك";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كافة البرنامج";
            this.dataGridView1.Rows[row].Cells[1].Value = "ترجمة نسبة 20% للغة الانجليزية";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "فواتير المبيع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة اجراء لحشر فاتورة ضمن موقع محدد";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            // Entry 150: row becomes 149, and its row header will read 150.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "ميزان مراجعة المخزون";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيار لاستبعاد أرصدة المواد المغلقة";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "اعدادات المستودع";
            this.dataGridView1.Rows[row].Cells[1].Value = "اضافة خيار للتنبيه عند البيع بأقل من سعر التكلفة";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "استعراض السندات";
            this.dataGridView1.Rows[row].Cells[1].Value = "استدعاء السند الموافق من مفصل السندات";
            this.dataGridView1.Rows[row].Cells[2].Value = "10/07/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كافة البرنامج";
            this.dataGridView1.Rows[row].Cells[1].Value = "تغيير مربع ادخال التاريخ حيث اصبحت طريقة ادخال التاريخ اكثر حرية";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/06/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "شريط الأدوات";
            this.dataGridView1.Rows[row].Cells[1].Value = "إضافة خيار في اعدادات البرنامج لإخفاء وإظهار شريط الأدوات الأفقي تلقائياً";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/06/2018";
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "كشف الحساب";
            this.dataGridView1.Rows[row].Cells[1].Value = "تحسين فلتر الحساب المستبعد ضمن كشف الحساب";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/06/2018";
            // Last of the 156 entries: row reaches 155, so the data rows occupy indices 0 to 155.
            // A new entry is added with the same increment, Add and three assignments. The
            // painting and tooltip handlers need no change, because they read RowCount and cell
            // values at paint time.
            row++;
            this.dataGridView1.Rows.Add();
            this.dataGridView1.Rows[row].Cells[0].Value = "النسخ الاحتياطي";
            this.dataGridView1.Rows[row].Cells[1].Value = "إضافة ميزة نسخ المرفقات";
            this.dataGridView1.Rows[row].Cells[2].Value = "04/06/2018";

            #endregion



            // Called after every row exists, so sorting, wrapping and widths are applied to the
            // filled grid in one pass. The designer has already created the three columns, so the
            // empty-column guard in resize_dgv does not fire here.
            resize_dgv(dataGridView1);
        }

        #region << Paint DataGridViewRowHeaderCell Image & Text >>

        /// <summary>
        /// Custom-draws two kinds of cells and leaves the rest to the grid. Column headers,
        /// including the top-left corner cell at column -1, and row header cells get the
        /// ColuomBackGround bitmap, centred bold text and a border. The last row in Rows gets the
        /// bitmap and a border only. Setting e.Handled to true stops the grid's default painting
        /// for those cells, so anything not drawn here does not appear on them.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // When the grid field is not assigned, nothing is drawn; e.Handled stays false and the
            // grid paints the cell itself.
            if (dataGridView1 == null) return;

            #region << Draw Column Header & Row Numbers >>

            // One StringFormat serves both text draws. It centres text horizontally, keeps it to a
            // single line (NoWrap with LineLimit), trims at whole words and does not clip to the
            // layout rectangle.
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.Word;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Alignment = StringAlignment.Center;

            // blueBrush draws in black despite its name. The pen p uses the grid's own GridColor,
            // so the custom outlines match the grid lines.
            SolidBrush blueBrush = new SolidBrush(Color.Black);
            Pen p = new Pen(dataGridView1.GridColor, 1);
            // Scans every column index from -1 (the corner cell above the row headers) to
            // ColumnCount - 1. The body runs only for the index equal to e.ColumnIndex, and only
            // when e.RowIndex is negative, which is how the grid marks a column header cell. At
            // most one index matches per event.
            for (int i = -1; i < dataGridView1.ColumnCount; i++)
            {
                //Column Header
                if (e.RowIndex < 0 && e.ColumnIndex == i)
                {
                    // The font matches the face and weight of the grid's cell font set in the
                    // designer (11.25 point there, 11 point here).
                    Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                    // The corner cell at -1 has no column, so it gets an empty string and, below,
                    // no text at all. The other headers show the HeaderText set in the designer.
                    string a = i != -1 ? dataGridView1.Columns[i].HeaderText : "";
                    // W is the cell's left edge and X its right edge, so X - W in the border call
                    // equals the cell width. For a header at X 40 with width 110: W = 40, X = 150,
                    // and the border is 110 wide. The text rectangle starts 5 pixels below the
                    // top, which sets the single line lower in the 30-pixel-high header.
                    int X; int W = e.CellBounds.X; X = W + e.CellBounds.Width;
                    int Y = e.CellBounds.Y; int H = e.CellBounds.Height;
                    RectangleF a_rec = new RectangleF(W, Y + 5, e.CellBounds.Width, H);

                    // The bitmap is stretched over the whole cell and replaces the default header
                    // background. Text and then the outline are drawn on top of it, in that order,
                    // so both stay visible.
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    if (i != -1)
                        e.Graphics.DrawString(a, f, blueBrush, a_rec, sf);
                    e.Graphics.DrawRectangle(p, W, Y, X - W, H);
                    // Marks the header as painted so the grid does not draw its own header over
                    // this one. The brush is disposed inside the branch; since only one index can
                    // match, it is used at most once per call.
                    e.Handled = true; blueBrush.Dispose();
                }
            }

            // Numbers the row headers. For the row header cell (column -1) of row i, it draws i +
            // 1, so index 0 shows 1 and index 154 shows 155. The loop stops at RowCount - 2, so
            // the last row in the collection never gets a number here; the block after the loop
            // paints that row.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {
                //Draw Number Rows

                if (e.RowIndex == i && e.ColumnIndex == -1)
                {
                    Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);

                    // A separate brush is made for each numbered header and disposed once the
                    // number is drawn. The bitmap goes down first so the digits sit on top of it.
                    SolidBrush s = new SolidBrush(Color.Black);
                    e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                    // The number is drawn into the full row header bounds and centred horizontally
                    // by the shared StringFormat.
                    e.Graphics.DrawString((i + 1).ToString(), f, s, e.CellBounds, sf);
                    e.Handled = true; s.Dispose();
                }
            }

            //Last Row
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                // Runs for every cell of the last row, row header and data cells alike, because
                // only e.RowIndex is checked. It draws the bitmap and sets e.Handled, so no value
                // text is drawn anywhere in that row.
                Font f = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                SolidBrush s = new SolidBrush(Color.Black);
                e.Graphics.DrawImage(Properties.Resources.ColuomBackGround, e.CellBounds);
                // The outline uses the full CellBounds width and height, the same box the bitmap
                // fills.
                e.Graphics.DrawRectangle(p, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                e.Handled = true; s.Dispose();
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Passes the address in Target to Process.Start, which opens it with the system's handler
        /// for web addresses. The designer gives the label a hand cursor and underlined blue text
        /// so it looks like a link.
        /// </summary>
        private void lblUrl_MouseClick(object sender, MouseEventArgs e)
        {
            string Target = "http://www.horizon-apps.example/";
            System.Diagnostics.Process.Start(Target);
        }

        /// <summary>
        /// Closes the dialog. The designer gives the form a fixed dialog border with no minimise or
        /// maximise box and keeps it out of the taskbar, so this button, the title-bar close box
        /// and Escape are the ways to dismiss it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Receives key presses from any control on the form once Load has turned on KeyPreview.
        /// Only Escape is acted on; other keys are not marked handled and reach the focused control
        /// as usual.
        /// </summary>
        private void frmALTENIXEvelution_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Sets each cell's tooltip to the value being formatted. A description cut off by the
        /// column width or the 50-pixel row height can then be read in full on hover. The handler
        /// runs whenever a cell is formatted for display, so the tooltip follows the current value.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A null e.Value makes ToString throw. The empty catch then leaves that cell's tooltip
            // as it was and lets formatting go on.
            try
            {
                DataGridViewCell c = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                c.ToolTipText = e.Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Opens a frmColumnsSearch window for the double-clicked column, passing it this grid, the
        /// column index, the header text and the row of the current cell. A new window is created
        /// on every double-click, and any instance already open is closed first, so this path
        /// leaves at most one open.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks report row -1, so the body runs only for header cells.
            if (e.RowIndex == -1)
            {
                // c is the same number as e.ColumnIndex, read back through the column's Index
                // property.
                int c = dataGridView1.Columns[e.ColumnIndex].Index;
                frmColumnsSearch f = new frmColumnsSearch();
                // enable_replace is set to 1 only when the column is read-only. The designer makes
                // all three columns read-only, so on this grid it is always set.
                if (dataGridView1.Columns[c].ReadOnly) f.enable_replace = 1;
                f.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
                f.dgv = dataGridView1;
                // selectedRow is assigned only when a cell is current; otherwise the search form
                // keeps its own default for that field.
                if (dataGridView1.CurrentCell != null) f.selectedRow = dataGridView1.CurrentCell.RowIndex;
                f.col = dataGridView1.Columns[e.ColumnIndex].Index;

                // Application.OpenForms finds an open form by its Name. f has not been shown yet,
                // so it is not in the collection, and any match is an earlier search window. That
                // window is closed before the new one appears.
                Form fr = Application.OpenForms["frmColumnsSearch"];

                if (fr != null) fr.Close();

                // Shows the new window modelessly, owned by this dialog, so it stays above the
                // dialog and closes when the dialog closes.
                f.Show(this);
            }
        }
    }
}
