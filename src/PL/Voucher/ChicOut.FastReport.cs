/*
 * Builds one flat table from the cheque-out voucher, with its header fields repeated on every grid
 * line, and hands it to a FastReport report loaded from the file set for the voucher's book.
 * PrintMode then decides whether the report goes straight to the printer or opens in a preview
 * window.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    public partial class ChicOut
    {
        /// <summary>
        /// Prints the voucher through the FastReport file set for "ChequeOut" and its book: one row
        /// per line of the grid (its columns under their header text) with the header fields.
        /// PrintMode "print" prints, "prevew" opens the preview, as on the other vouchers.
        /// </summary>
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = new DataTable();
            // The ten header columns are added first, so they sit at indexes 0 to 9, which the
            // positional assignments r[0] to r[9] below depend on.
            foreach (string c in new string[] { "المستند Document", "رقم السند No", "التاريخ Date", "رقم الشيك Cheque No", "تاريخ الشيك Cheque Date", "البنك Bank", "المبلغ Amount", "المبلغ كتابة Amount in words", "البيان Remarks", "المستفيد Beneficiary" })
                dt.Columns.Add(c);
            // Grid columns are added by header text, and a name already present is skipped. A grid
            // column whose header equals a header column shares that column, so its cell value
            // overwrites the header value in every row.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
                if (!dt.Columns.Contains(col.HeaderText)) dt.Columns.Add(col.HeaderText);
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The grid's new-row placeholder is skipped, so only entered lines print. An empty
                // grid gives a table with no rows.
                if (row.IsNewRow) continue;
                DataRow r = dt.NewRow();
                r[0] = txtDoc.Text; r[1] = txtEntNo.Text; r[2] = dtpDate.Value.ToShortDateString();
                r[3] = txtChecqueNo.Text; r[4] = dtpChecqueDate.Value.ToShortDateString(); r[5] = txtBankName.Text;
                r[6] = txtAmount.Text; r[7] = txtArabicWord.Text; r[8] = txtRemarks.Text; r[9] = txtAccPayOnly.Text;
                foreach (DataGridViewColumn col in dataGridView1.Columns)
                    r[col.HeaderText] = row.Cells[col.Index].FormattedValue.ToString();
                dt.Rows.Add(r);
            }
            FastReport.Report report = new FastReport.Report();
            // The file name is the first cell of the first row returned for "ChequeOut" and this
            // book, loaded from the FastReport folder under the application's base directory.
            report.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("ChequeOut", txtBookNo.Text).Rows[0][0].ToString());
            // The report's data source must use the name "ALTENIX" to find this table.
            report.RegisterData(dt, "ALTENIX");
            report.PrintSettings.ShowDialog = false;
            if (PrintMode == "print")
            {
                // The copy count is the text of the printer dialog's copies box, and text that is
                // not a number throws here.
                report.PrintSettings.Copies = Convert.ToInt32(ALTENIX.PL.frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                report.Print();
            }
            if (PrintMode == "prevew")
            {
                ALTENIX.PL.frmFastReportPrintPrevew frm = new ALTENIX.PL.frmFastReportPrintPrevew();
                // For preview, the report is prepared into the preview control of a new form, and
                // that form is shown after ShowPrepared.
                report.PrintSettings.ShowDialog = true;
                report.Preview = frm.preview1;
                report.Prepare();
                report.ShowPrepared();
                frm.Show();
            }
        }
    }
}
