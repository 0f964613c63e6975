/*
 * Builds the print-options dialog in code and fills the column list from the names the caller
 * passes. It recounts the pages through Count whenever the rows, the width or the columns change.
 * The caller shows it modally and, after OK, reads PrintAllRows, FitToPageWidth,
 * GetSelectedColumns, the two page boxes and print. Cancel returns before any of these is stored,
 * so the remembered column choice stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.BL
{
    /// <summary>
    /// Options of a grid print (PrintDGV.Print_DataGridView): the columns to print, from the grid's
    /// visible columns (the last choice is kept per form for the session), all or only the selected
    /// rows, fit to page width, and the range of pages. Opening it and every change of rows, columns
    /// or width runs PrintDGV.getMaxPage, the pass that counts the pages and notes the first row of
    /// each; lblTo shows that count. Preview and Print both close with OK; print tells them apart.
    /// </summary>
    public class PrintOptions : Form
    {
        /// <summary>
        /// Keyed by form name, this holds the names of the columns the user left unchecked, not the
        /// checked ones, so a column that is new to a form starts checked. Being static, it lasts
        /// for the process and is shared by every dialog.
        /// </summary>
        static Dictionary<string, List<string>> Unchecked = new Dictionary<string, List<string>>();
        public bool print = false;
        public TextBox txtPageFrom;
        public TextBox txtPageTo;
        public Label lblTo;
        CheckedListBox clbColumns;
        RadioButton rdoAllRows;
        CheckBox chkFitToPageWidth;
        string FrmName;

        public bool PrintAllRows { get { return rdoAllRows.Checked; } }
        public bool FitToPageWidth { get { return chkFitToPageWidth.Checked; } }

        public PrintOptions(List<string> AvailableColumns, string FrmName, List<int> AvailableColumnsIndex)
        {
            this.FrmName = FrmName;
            Label lblColumns = new Label();
            lblColumns.Text = "الأعمدة المطبوعة";
            lblColumns.Location = new Point(228, 12);
            lblColumns.Width = 120;
            clbColumns = new CheckedListBox();
            clbColumns.CheckOnClick = true;
            clbColumns.Location = new Point(12, 36);
            clbColumns.Size = new Size(336, 180);
            // A column is checked unless this form has a saved list that names it; with no entry
            // for FrmName, every column starts checked.
            foreach (string col in AvailableColumns)
                clbColumns.Items.Add(col, !Unchecked.ContainsKey(FrmName) || !Unchecked[FrmName].Contains(col));
            rdoAllRows = new RadioButton();
            rdoAllRows.Text = "كل الصفوف";
            rdoAllRows.Checked = true;
            rdoAllRows.Location = new Point(218, 224);
            rdoAllRows.Width = 130;
            RadioButton rdoSelectedRows = new RadioButton();
            rdoSelectedRows.Text = "الصفوف المحددة";
            rdoSelectedRows.Location = new Point(78, 224);
            rdoSelectedRows.Width = 130;
            chkFitToPageWidth = new CheckBox();
            chkFitToPageWidth.Text = "ملاءمة عرض الصفحة";
            chkFitToPageWidth.Checked = true;
            chkFitToPageWidth.Location = new Point(188, 252);
            chkFitToPageWidth.Width = 160;
            Label lblFrom = new Label();
            lblFrom.Text = "من صفحة";
            lblFrom.Location = new Point(290, 288);
            lblFrom.Width = 58;
            txtPageFrom = new TextBox();
            txtPageFrom.Location = new Point(236, 284);
            txtPageFrom.Width = 50;
            Label lblPageTo = new Label();
            lblPageTo.Text = "إلى";
            lblPageTo.Location = new Point(200, 288);
            lblPageTo.Width = 32;
            txtPageTo = new TextBox();
            txtPageTo.Location = new Point(146, 284);
            txtPageTo.Width = 50;
            Label lblOf = new Label();
            lblOf.Text = "من أصل";
            lblOf.Location = new Point(90, 288);
            lblOf.Width = 52;
            lblTo = new Label();
            lblTo.Location = new Point(40, 288);
            lblTo.Width = 46;
            Button btnPreview = new Button();
            btnPreview.Text = "معاينة";
            btnPreview.Location = new Point(260, 322);
            btnPreview.Size = new Size(88, 30);
            btnPreview.Click += delegate { Ok(false); };
            Button btnPrint = new Button();
            btnPrint.Text = "طباعة";
            btnPrint.Location = new Point(136, 322);
            btnPrint.Size = new Size(88, 30);
            btnPrint.Click += delegate { Ok(true); };
            Button btnCancel = new Button();
            btnCancel.Text = "إلغاء";
            btnCancel.Location = new Point(12, 322);
            btnCancel.Size = new Size(88, 30);
            // Cancel only sets DialogResult, so it closes without running Ok and leaves Unchecked
            // and print unchanged.
            btnCancel.DialogResult = DialogResult.Cancel;
            // Enter runs Preview, not Print, because Preview is the AcceptButton.
            AcceptButton = btnPreview;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 364);
            Controls.AddRange(new Control[] { lblColumns, clbColumns, rdoAllRows, rdoSelectedRows, chkFitToPageWidth, lblFrom, txtPageFrom, lblPageTo, txtPageTo, lblOf, lblTo, btnPreview, btnPrint, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintOptions";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "خيارات الطباعة";
            // Runs once before the handlers are attached, so the initial Checked values set above
            // trigger no extra counts.
            Count();
            // CheckedChanged also fires when this button is unchecked, so choosing rdoSelectedRows
            // is caught here without a handler of its own.
            rdoAllRows.CheckedChanged += delegate { Count(); };
            chkFitToPageWidth.CheckedChanged += delegate { Count(); };
            // ItemCheck comes before the item's state changes, so the count waits for it.
            clbColumns.ItemCheck += delegate { BeginInvoke(new MethodInvoker(Count)); };
        }

        /// <summary>
        /// Returns the checked names in list order; with nothing checked it returns an empty list.
        /// </summary>
        public List<string> GetSelectedColumns()
        {
            List<string> cols = new List<string>();
            foreach (object col in clbColumns.CheckedItems)
                cols.Add(col.ToString());
            return cols;
        }

        /// <summary>
        /// Counts the pages for the options now chosen; the range is reset to all of them.
        /// </summary>
        void Count()
        {
            // Count is called on every change, so it overwrites any range the user typed earlier
            // with 1 to the new total.
            lblTo.Text = PrintDGV.getMaxPage(PrintAllRows, FitToPageWidth, GetSelectedColumns(), print).ToString();
            txtPageFrom.Text = "1";
            txtPageTo.Text = lblTo.Text;
        }

        /// <summary>
        /// Accepts only when at least one column is checked and 1 ≤ from ≤ to ≤ the total. For
        /// example, with a total of 5, "2" to "7" is rejected and "2" to "4" is accepted. Only an
        /// accepted choice is remembered.
        /// </summary>
        void Ok(bool toPrinter)
        {
            int from, to;
            if (clbColumns.CheckedItems.Count == 0 || !int.TryParse(txtPageFrom.Text, out from) || !int.TryParse(txtPageTo.Text, out to)
                || from < 1 || from > to || to > Convert.ToInt32(lblTo.Text))
            {
                MessageBox.Show("اختر عموداً واحداً على الأقل وصفحات من 1 إلى " + lblTo.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            List<string> off = new List<string>();
            foreach (object col in clbColumns.Items)
                if (!clbColumns.CheckedItems.Contains(col))
                    off.Add(col.ToString());
            Unchecked[FrmName] = off;
            print = toPrinter;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK for both
            // Preview and Print.
            DialogResult = DialogResult.OK;
        }
    }
}
