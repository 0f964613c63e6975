using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Searches one column (col) of a grid (dgv), opened from the column's header. Find goes to the
    /// next row after the current one (starting after selectedRow) whose cell contains the text,
    /// or, for an amount column (isNum), equals the number; it wraps round at the end. Replace
    /// changes the matching text in every row of the column; it is off for a read-only column
    /// (enable_replace 1). lblColName shows the column searched.
    /// </summary>
    public class frmColumnsSearch : Form
    {
        public DataGridView dgv;
        public int col = 0;
        public int selectedRow = 0;
        public int enable_replace = 0;
        public bool isNum = false;
        public Label lblColName;
        public TextBox txtFind, txtReplace;
        Button btnReplace;

        public frmColumnsSearch()
        {
            lblColName = new Label();
            lblColName.Location = new Point(12, 10);
            lblColName.Size = new Size(316, 22);
            lblColName.TextAlign = ContentAlignment.MiddleCenter;
            txtFind = new TextBox();
            txtFind.Location = new Point(104, 40);
            txtFind.Width = 224;
            Button btnFind = new Button();
            btnFind.Text = "بحث";
            btnFind.Location = new Point(12, 38);
            btnFind.Size = new Size(84, 26);
            btnFind.Click += delegate { Find(); };
            txtReplace = new TextBox();
            txtReplace.Location = new Point(104, 72);
            txtReplace.Width = 224;
            btnReplace = new Button();
            btnReplace.Text = "استبدال الكل";
            btnReplace.Location = new Point(12, 70);
            btnReplace.Size = new Size(84, 26);
            btnReplace.Click += delegate { Replace(); };
            AcceptButton = btnFind;
            ClientSize = new Size(340, 108);
            Controls.AddRange(new Control[] { lblColName, txtFind, btnFind, txtReplace, btnReplace });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Load += delegate { txtReplace.Enabled = btnReplace.Enabled = enable_replace != 1; };
            Name = "frmColumnsSearch";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بحث في العمود";
        }

        bool match(object value, string text)
        {
            string cell = Convert.ToString(value);
            decimal a, b;
            if (isNum)
                return decimal.TryParse(cell, NumberStyles.Any, CultureInfo.CurrentCulture, out a)
                    && decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out b) && a == b;
            return cell.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Moves to the next matching row and returns its index, or -1 when no row matches.
        /// </summary>
        public int Find()
        {
            int n = dgv.Rows.Count;
            if (txtFind.Text == string.Empty || n == 0) return -1;
            for (int k = 1; k <= n; k++)
            {
                int r = (selectedRow + k) % n;
                if (dgv.Rows[r].IsNewRow || !dgv.Rows[r].Visible || !match(dgv.Rows[r].Cells[col].Value, txtFind.Text)) continue;
                selectedRow = r;
                dgv.CurrentCell = dgv.Rows[r].Cells[col];
                return r;
            }
            return -1;
        }

        /// <summary>
        /// Replaces in every row: the found text inside a text cell, or the whole number of an
        /// amount cell. Returns the number of cells changed.
        /// </summary>
        public int Replace()
        {
            int changed = 0;
            if (txtFind.Text == string.Empty || enable_replace == 1) return 0;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.IsNewRow || !match(r.Cells[col].Value, txtFind.Text)) continue;
                r.Cells[col].Value = isNum ? txtReplace.Text : Regex.Replace(Convert.ToString(r.Cells[col].Value),
                    Regex.Escape(txtFind.Text), txtReplace.Text.Replace("$", "$$"), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                changed++;
            }
            return changed;
        }
    }
}
