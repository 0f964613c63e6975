/*
 * Walks every control under a form, depth first, and gives each one whose name is a key of the
 * fixed table that text as its tool tip. A matching button with no image, background image or
 * caption also takes the text as its caption. The caller sets frm and tip, then calls
 * Apply_toolTip.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Gives the standard buttons of a form (by their names) their Arabic tool tips, and their captions where they show neither image nor text.
    /// </summary>
    public class ToolTripText
    {
        /// <summary>
        /// Must be set before Apply_toolTip: its Controls are where the walk starts, and the form
        /// itself is never matched.
        /// </summary>
        public Form frm;
        public ToolTip tip;

        /// <summary>
        /// Keys must match control names exactly, case included; a control whose name is absent
        /// keeps its tool tip and caption.
        /// </summary>
        static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "btnNew", "جديد" }, { "btnEdit", "تعديل" }, { "btnSave", "حفظ" }, { "btnDelete", "حذف" },
            { "btnPrint", "طباعة" }, { "btnPrintPreviw", "معاينة قبل الطباعة" }, { "btnPrintGroup", "طباعة مجموعة" },
            { "btnFastReprt", "تقرير فاست ريبورت" }, { "btnExit", "خروج" }, { "btnSearch", "بحث" },
            { "btnNext", "التالي" }, { "btnBack", "السابق" }, { "btnfirstest", "الأول" }, { "btnLastest", "الأخير" },
            { "btnReload", "تحديث" }, { "btnRload", "تحديث" }, { "btnExportToExel", "تصدير الى اكسل" },
            { "btnEmportFromExel", "استيراد من اكسل" }, { "btnAddNewRow", "اضافة سطر" }, { "btnInertRow", "ادراج سطر" },
            { "btnDelRow", "حذف سطر" }, { "btnMoveUp", "تحريك للأعلى" }, { "btnMoveDown", "تحريك للأسفل" },
            { "btnDuplicate", "تكرار السطر" }, { "btnDuplicateAll", "تكرار الأسطر" }, { "btnDuplicatVocher", "تكرار السند" },
            { "btnExpandAll", "توسيع الكل" }, { "btnColleps", "طي الكل" }, { "btnSumCol", "مجموع العامود" },
            { "btnFullSecreen", "ملء الشاشة" }, { "btnAccStatment", "كشف حساب" }, { "btnShowCurve", "رسم بياني" },
            { "btnAddAttach", "اضافة مرفق" }, { "btnPost", "ترحيل" }
        };

        public void Apply_toolTip()
        {
            apply(frm);
        }

        void apply(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                string text;
                if (texts.TryGetValue(c.Name, out text))
                {
                    tip.SetToolTip(c, text);
                    // A button whose image its form's layout does not hold shows nothing: it takes its name as its caption.
                    ButtonBase b = c as ButtonBase;
                    // A non-empty caption is kept, so the text never overwrites one.
                    if (b != null && b.Image == null && b.BackgroundImage == null && b.Text == string.Empty)
                    {
                        b.Text = text;
                        // Drops the font the layout gave the button, so the new caption shows in
                        // the default font.
                        b.Font = Control.DefaultFont;
                    }
                }
                // Recurses into every control, matched or not, so buttons inside panels are
                // reached too.
                apply(c);
            }
        }
    }
}
