using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Exports the grid dgv of a report or document to a file that Excel opens: on opening it asks
    /// where to save, writes titl, the visible column headers and the shown cell texts as CSV
    /// (UTF-8, so Arabic text survives), and closes.
    /// </summary>
    public class frmExportToExel : Form
    {
        public DataGridView dgv;
        public string titl = "";

        public frmExportToExel()
        {
            Name = "frmExportToExel";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            Opacity = 0;
            Shown += new EventHandler(frmExportToExel_Shown);
        }

        private void frmExportToExel_Shown(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "CSV (Excel)|*.csv";
            save.FileName = string.Join("_", titl.Split(Path.GetInvalidFileNameChars())) + ".csv";
            if (save.ShowDialog() == DialogResult.OK)
            {
                Export(save.FileName);
                frmOK.get_Ok.lblText.Text = "تم التصدير الى الملف\n" + save.FileName;
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
            Close();
        }

        /// <summary>
        /// Writes the grid to file: the title line, then one line per row in column display order.
        /// </summary>
        public void Export(string file)
        {
            List<DataGridViewColumn> cols = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(field(titl));
            csv.AppendLine(string.Join(",", cols.ConvertAll(c => field(c.HeaderText))));
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow && r.Visible)
                    csv.AppendLine(string.Join(",", cols.ConvertAll(c => field(Convert.ToString(r.Cells[c.Index].FormattedValue)))));
            File.WriteAllText(file, csv.ToString(), new UTF8Encoding(true));
        }

        /// <summary>
        /// Quotes a field that holds a comma, a quote or a line break; inner quotes are doubled.
        /// </summary>
        static string field(string s)
        {
            if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
