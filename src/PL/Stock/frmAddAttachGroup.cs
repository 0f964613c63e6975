using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Stock
{
    /// <summary>
    /// Delivery notes from a group of scanned pages: the user picks a book of delivery notes and
    /// the page files, and each page becomes a new note of that book with the page as its
    /// attachment. After closing, pages is the number of notes made (the delivery note reloads its
    /// book when there are any).
    /// </summary>
    public class frmAddAttachGroup : Form
    {
        public int pages = 0;
        ListBox lstFiles;
        Label lblBook;
        string BookNo = "", BookName = "", StartNo = "";
        DelyOrder dely = new DelyOrder();
        GetAttach att = new GetAttach();
        VoucherSetting set = new VoucherSetting();

        public frmAddAttachGroup()
        {
            Button btnBook = new Button { Text = "الدفتر", Location = new Point(352, 12), Size = new Size(88, 26) };
            lblBook = new Label { Location = new Point(12, 16), Size = new Size(330, 22) };
            Button btnFiles = new Button { Text = "الصفحات", Location = new Point(352, 46), Size = new Size(88, 26) };
            lstFiles = new ListBox { Location = new Point(12, 46), Size = new Size(330, 200) };
            Button btnOK = new Button { Text = "انشاء السندات", Location = new Point(352, 220), Size = new Size(88, 26) };
            btnBook.Click += new EventHandler(btnBook_Click);
            btnFiles.Click += new EventHandler(btnFiles_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            ClientSize = new Size(452, 258);
            Controls.AddRange(new Control[] { btnBook, lblBook, btnFiles, lstFiles, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سندات تسليم من صفحات ممسوحة";
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            frmDelyBook book = new frmDelyBook();
            book.ShowDialog();
            if (book.select != 1) return;
            BookNo = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            BookName = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            StartNo = book.dataGridView1.CurrentRow.Cells[2].Value.ToString();
            lblBook.Text = "دفتر :" + BookNo + " - " + BookName;
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog { Multiselect = true, Filter = "الصور|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.pdf" };
            if (open.ShowDialog() == DialogResult.OK)
                lstFiles.Items.AddRange(open.FileNames);
        }

        /// <summary>
        /// Each page is numbered as the delivery note's New numbers a note (the book's first number
        /// for an empty book) and named with the book's document name.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (BookNo == string.Empty)
            {
                frmOK.get_Ok.lblText.Text = "لم يتم تحديد دفتر سندات التسليم";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.ShowDialog();
                return;
            }
            DataTable option = set.get_dely_option(BookNo);
            string docName = option.Rows.Count > 0 ? option.Rows[0][0].ToString() : "";
            if (docName.Trim() == string.Empty) docName = "س/تسليم";
            foreach (string file in lstFiles.Items)
            {
                string id = dely.get_last_dely_ID().Rows[0][0].ToString();
                string no = dely.get_Dely_no(Convert.ToInt32(BookNo)).Rows[0][0].ToString();
                if (no == "1") no = StartNo;
                string doc = docName + BookNo + "/" + no;
                dely.add_dely_no(Convert.ToInt32(no), DateTime.Now, "", doc, Convert.ToInt32(BookNo), "no", Convert.ToInt32(id), BookName, StartNo);
                string attachID = att.get_attach_ID().Rows[0][0].ToString();
                string name = DateTime.Now.ToString("yyyyMMddHHmmss") + "(" + attachID + ")" + Path.GetExtension(file);
                File.Copy(file, Path.Combine(Properties.Settings.Default.SharingFolder, name), true);
                att.add_attach_to_doc(doc, Properties.Settings.Default.SharingFolder + @"\" + name, name, attachID, "dely", id);
                pages++;
            }
            Close();
        }
    }
}
