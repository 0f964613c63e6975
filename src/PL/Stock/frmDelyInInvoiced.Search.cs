/*
 * Event handlers for a two-tab form with two grids. Double-clicking a row in the second grid opens
 * its document through searchDoc. The account search and settings dialogs copy their chosen values
 * into the form and then press the reload button. Printing uses whichever tab is active. The Shown
 * and Load events prepare the data, the date pickers and the book settings.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.BL;
using ALTENIX.Properties;
namespace ALTENIX.PL.Stock
{
    public partial class frmDelyInInvoiced : Form
    {
        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // The header row (-1) and column 13 are ignored. The row comes from CurrentCell, and
            // the column becomes the last column whose Name matches the literal, so the clicked
            // column is used only when no column has that name.
            if (e.RowIndex != -1 && e.ColumnIndex != 13)
            {
                int r = dataGridView2.CurrentCell.RowIndex;
                int c = dataGridView2.CurrentCell.ColumnIndex;

                for (int j = 0; j < dataGridView2.Columns.Count; j++)
                {
                    if (dataGridView2.Columns[j].Name == "المستند")
                        c = j;

                }

               
                searchDoc search = new searchDoc();

                search.search_doc(dataGridView2.Rows[r].Cells[c].Value.ToString(), this);
            }

        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both grids are resized whenever the tab changes.
            resize_dgv(dataGridView1);
            resize_dgv1(dataGridView2);
        }

        private void btnSearch1_Click(object sender, EventArgs e)
        {
            try
            {
                ALTENIX.PL.Account.frmAccNameSearch frm = new ALTENIX.PL.Account.frmAccNameSearch();
                // The typed ID is stored in the application setting before the dialog opens. An
                // empty box leaves the previous setting unchanged.
                if (txtAccID1.Text != string.Empty)
                    Settings.Default.AccID = txtAccID1.Text;
                frm.ShowDialog();
                // A select value of 1 means a row was picked: cells 0 and 1 give the ID and name,
                // then a reload runs. Any exception is swallowed, so fields set before it stay
                // set.
                if (frm.select == 1)
                {
                    txtAccID1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtAccName1.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    btnReload.PerformClick();
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtAccID1_Leave(object sender, EventArgs e)
        {
            if (txtAccID1.Text == string.Empty)
                txtAccName1.Clear();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An empty grid returns without printing. The second tab passes the form name plus "1"
            // as its print key, so the two tabs stay distinct.
            if(tabControl1.SelectedIndex == 0){
                if (dataGridView1.Rows.Count == 0)              
                    return;
                PrintDGV.Print_DataGridView(dataGridView1, lblAcc.Text, this.Name);
            }
            if(tabControl1.SelectedIndex == 1){
                if (dataGridView2.Rows.Count == 0)    
                    return;
                PrintDGV.Print_DataGridView(dataGridView2, lblAcc.Text, this.Name + "1");
            }
        }

        private void frmDelyInInvoiced_Shown(object sender, EventArgs e)
        {
            // The data is loaded first, then any picker showing the zero placeholder or empty text
            // is set to the current date.
            load();

            dateTextValidate(dtpDate);
            dateTextValidate(DtpSpFrom);
            dateTextValidate(DtpSpTo);
            dateTextValidate(dtpDate1);
        }
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            Gen g = new Gen();
            g.col_sum(dataGridView2);
        }

        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The context menu appears only when the grid has rows, at the cursor's screen
            // position.
            if (dataGridView2.Rows.Count == 0)
                return;
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip2.Show(Control.MousePosition);
            }
        }

        private void btnCallSearch_Click(object sender, EventArgs e)
        {
            frmDelyInvoicedSetting frm = new frmDelyInvoicedSetting();
            frm.ShowDialog();
            if (frm.select == 0)
                return;
            // chkPrj is captured before the dialog's value is copied in. This method reloads only
            // when the two values match.
            bool prjChecked = this.chkPrj.Checked ;
            // An empty book skips everything, including the account, month and date fields.
            if (frm.btnBook.Text != string.Empty)
            {
                Book = "دفتر :" + frm.btnBook.Text;
                // Each value is read from the first row of the sales settings for the chosen book,
                // fetched again for each column.
                Book = Book + " - " + set.get_sales_setting(frm.btnBook.Text).Rows[0][45].ToString();

                BookNo = frm.btnBook.Text;
                StartNo = set.get_sales_setting(frm.btnBook.Text).Rows[0][44].ToString();
                BookName = set.get_sales_setting(frm.btnBook.Text).Rows[0][45].ToString();
                Doc1 = set.get_sales_setting(frm.btnBook.Text).Rows[0][0].ToString();
                select = set.get_sales_setting(frm.btnBook.Text).Rows[0][20].ToString();
                // Doc1 falls back to the literal default when column 0 is empty.
                if (Doc1 == string.Empty)
                    Doc1 = "ف/مبيع";
                get_tax_option();
                grt_acc_info();

                txtAccID.Text   = frm.txtAccID.Text;
                txtAccName.Text = frm.txtAccName.Text;
                txtAccID1.Text = frm.txtAccID1.Text;
                txtAccName1.Text = frm.txtAccName1.Text;
                txtMonth.Text   = frm.txtMonth.Text;
                if(!frm.chkLastDayMonth.Checked)
                    dtpDate.Value = frm.dtpDate.Value;
                chkPrj.Checked = frm.chkPrj.Checked;
                // The date is the last day of the given month in the current year. For example,
                // month 4 gives April 1, plus one month is May 1, minus one day is April 30.
                // Non-numeric text or a month outside 1–12 throws.
                if(frm.txtMonth.Text != string.Empty && frm.chkLastDayMonth.Checked)
                {
                    DateTime d = DateTime.Now;
                    DateTime r = new DateTime(d.Year, Convert.ToInt32(frm.txtMonth.Text), 1);
                    dtpDate.Value = r.AddMonths(1).AddDays(-1);
                    }
                if (prjChecked == this.chkPrj.Checked)
                    btnReload.PerformClick();
            }

        }

        private void frmDelyInInvoiced_Load(object sender, EventArgs e)
        {

            // In the simplified edition the book picker is hidden and book "1" is used. Its
            // settings are read from the same columns as in the settings dialog path.
            if (gen.IsSimpyfiedEddition())
            {
                btnBook.Visible = false;
                Book = "1";
                BookNo = "1";
                StartNo = set.get_sales_setting("1").Rows[0][44].ToString();
                BookName = set.get_sales_setting("1").Rows[0][45].ToString();
                Doc1 = set.get_sales_setting("1").Rows[0][0].ToString();
                select = set.get_sales_setting("1").Rows[0][20].ToString();
                if (Doc1 == string.Empty)
                    Doc1 = "ف/مبيع";
                get_tax_option();
                grt_acc_info();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
