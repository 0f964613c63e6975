/*
 * Prints the attachments of a run of documents, picking a page layout from how many attachments
 * each document has. The user cycles a document type with btnDoc, picks a book and number range in
 * a separate dialog, and sets four count ranges that map to layouts of one, two, four or nine
 * images; these ranges are loaded when the form opens and saved when it closes. On OK, attachments
 * are first copied locally when network sharing is on. Then print_group walks the numbers, fills
 * the hidden dataGridView2 in the matching layout, and prints it through an Access report fed by
 * the Print table or through a FastReport template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using System.ComponentModel;
using ALTENIX.BL;
using ALTENIX.DAL;
using Microsoft.Office.Interop.Access ;
namespace ALTENIX.PL
{
    public partial class frmPrintAttachGroup : Form
    {

        /// <summary>
        /// Registers the first instance in the static frm slot and hooks every TextBox found by
        /// GetAll so it turns yellow on Enter and white on LostFocus; this is in addition to the
        /// designer's Leave handlers that check the range boxes hold numbers.
        /// </summary>
        public frmPrintAttachGroup()
        {
            InitializeComponent();
            if (frm == null) frm = this;
            // GetAll compares exact runtime types, so only plain TextBox controls are returned,
            // including any inside nested containers.
            IEnumerable<Control> c = GetAll(this, typeof(TextBox));
            foreach (Control d in c)
            {
                if (d is TextBox)
                {
                    (d as TextBox).LostFocus += new EventHandler(txt_leave);
                    (d as TextBox).Enter += new EventHandler(txt_enter);
                }
            }
        }


        /// <summary>
        /// Clears the shared instance so the next get_PrintAttachGroup call builds a new form
        /// rather than returning this one.
        /// </summary>
        private static void frm_closed(Object sender, FormClosedEventArgs e)
        {
            frm = null;
        }

        /// <summary>
        /// Shared instance: set by the constructor when empty and by get_PrintAttachGroup, cleared
        /// by frm_closed.
        /// </summary>
        public static frmPrintAttachGroup frm;

        /// <summary>
        /// Creates the form on first access and returns that same object on later calls until frm
        /// is set back to null.
        /// </summary>
        public static frmPrintAttachGroup get_PrintAttachGroup
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmPrintAttachGroup();
                }
                return frm;
            }
        }

        /// <summary>
        /// Set by callPrint; when true, print_group sends every matched layout to PrintFastReport
        /// instead of the Access print methods.
        /// </summary>
        private bool IsFastReport = false;
        /// <summary>
        /// Layout of the current document, one of 1, 2, 4 or 9, set by print_group before the grid
        /// is filled; PrintFastReport reads it to choose its columns and template key.
        /// </summary>
        private int imgCount = 0;
        Gen gen = new Gen();
        /// <summary>
        /// Shared progress dialog: the Access print methods and load_attach_over_net write to its
        /// bar and labels, while callPrint and call_load_attach_over_net show it modally as a
        /// worker runs.
        /// </summary>
        frmLoading1 loding = new frmLoading1();
        frmOK ok = new frmOK();
        /// <summary>
        /// Display names for the fifteen document types, indexed by type; each entry pairs with the
        /// key at the same index in DocName.
        /// </summary>
        private string[] Doc 
        =new string []{"فواتير المبيع","فواتير الشراء", "مرتجع المبيع", "مرتجع الشراء"
        ,"سند القيد"    ,"شيك قبض"    ,    "شيك صرف"  ,   "سند قبض"  ,     "سند صرف",
        "مناقلة مواد" ,     "أمر ادخال مواد",     "أمر اخراج مواد","فاتورة خدمية"
        ,"سند استلام","سند تسليم"
        };
        /// <summary>
        /// Keys passed to the range dialog and to get_attach_print_group; must keep the same length
        /// and order as Doc.
        /// </summary>
        private string[] DocName = new string[] {"sales", "prush", "Sreturn", "Preturn",
                                                "ent","chicin","chicout","rec","pay",
                                                 "Strans","Storin","Storout",
                                                 "ServiceVoucher","DelyIn","dely"};
        /// <summary>
        /// Index into Doc and DocName; it is -1 until btnDoc is first clicked, and during that time
        /// btnDoc.Text stays empty.
        /// </summary>
        private int type = -1;
        /// <summary>
        /// Attachments of the document being processed. Column 0 is a file name that is joined to a
        /// share folder, and column 1 is text copied into the grid's last column.
        /// </summary>
        private DataTable dtAttach = new DataTable();
        /// <summary>
        /// Inclusive bounds of the document numbers, taken from the range dialog; print_group and
        /// the download loop in btnOk_Click both run from No1 to No2.
        /// </summary>
        private int No1 = 0;
        private int No2 = 0;
        /// <summary>
        /// Guards btnOk_Click so printing can only start after a range has been confirmed.
        /// </summary>
        private bool SelectRange = false;
        private string Book = "";
        /// <summary>
        /// Never placed on the form; it acts as a row-and-column buffer that one, tow, four and
        /// Nine fill and the print methods read back through FormattedValue. With
        /// AllowUserToAddRows off, it has no trailing blank row.
        /// </summary>
        DataGridView dataGridView2 = new DataGridView { AllowUserToAddRows = false };
        private GetAttach att = new GetAttach();

        /// <summary>
        /// Cycles through the document types. The first click moves type from -1 to 0, and after
        /// the last index, 14, the next click wraps back to 0; the bound 14 matches the fifteen
        /// entries in Doc and DocName.
        /// </summary>
        private void btnDoc_Click(object sender, EventArgs e)
        {
            type++;
            if (type > 14) type = 0;
            btnDoc.Text = Doc[type].ToString();
        }


        private void btnSelectRange_Click(object sender, EventArgs e)
        {
            // btnDoc has no caption until it has been clicked once, so an empty caption means type
            // is still -1 and DocName[type] below cannot be used.
            if (btnDoc.Text == string.Empty)
            {
                ok.lblText.Text = "يجب تحديد المستند";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            frmSelectRangeToPrintGroup frm = new frmSelectRangeToPrintGroup();
            frm.lblVoucher.Text = "طباعة جماعية لمرفقات  " + btnDoc.Text;
            // The range dialog is given the DocName key of the selected type.
            frm.voucher = DocName[type].ToString();
            frm.ShowDialog();
            // Only a confirmed dialog (select == 1) changes the range; Convert.ToInt32 throws
            // FormatException if either box is not an integer. A cancelled dialog leaves any
            // earlier range in force.
            if (frm.select == 1)
            {
                No1 = Convert.ToInt32(frm.txtFrom.Text);
                No2 = Convert.ToInt32(frm.txtTo.Text);
                Book = frm.txtBookNo.Text;
                SelectRange = true;

            }
        }

       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Lays out one image per grid row: a single image column with one row per attachment, then
        /// a second column holding each attachment's text. With only one image column, x returns to
        /// 0 after every item, so attachment i always lands in row i.
        /// </summary>
        private void one()
        {
            try
            {
                // The same grid is reused for every document number, so the previous document's
                // rows and columns are removed first; any error while clearing is ignored.
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
            }
            catch
            { }

            int x = 0;
            int y = 0;
            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();

            dataGridView2.Columns.Add(txtCol);


            // Rows.Add runs Count times, one row per attachment. The grid keeps no trailing new row
            // (AllowUserToAddRows is off), so every row printed is one of these.
            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                dataGridView2.Rows.Add();
            }
            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                try
                {
                    // On a local share a path is written only when the file exists, and the cell
                    // stays empty otherwise. Over the network the path under SharingOverNet, where
                    // load_attach_over_net wrote the copies, is written without a check.
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString();

                        }
                    }
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[i][0].ToString();
                    }
                    x++;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        y++;
                    }

                }
                catch
                { }
            }

            // The text column is added only after the fill loop, so that Columns.Count in the wrap
            // test counts image columns alone.
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(txtCol2);

            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                dataGridView2.Rows[i].Cells[1].Value = dtAttach.Rows[i][1].ToString();
            }

        }

        /// <summary>
        /// Builds exactly the same grid as one(); the two layouts differ only in the Access report
        /// printTow opens and the Attach2 FastReport template.
        /// </summary>
        private void tow()
        {
            try
            {
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
            }
            catch
            { }

            int x = 0;
            int y = 0;

            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();

            dataGridView2.Columns.Add(txtCol);


            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                dataGridView2.Rows.Add();
            }
            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                try
                {
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString();

                        }
                    }
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[i][0].ToString();
                    }
                    x++;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        y++;
                    }

                }
                catch
                { }
            }

            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(txtCol2);

            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                dataGridView2.Rows[i].Cells[1].Value = dtAttach.Rows[i][1].ToString();
            }
        }

        /// <summary>
        /// Two images per row: Math.Ceiling(n / 2) rows filled left to right, followed by a third
        /// column that holds text.
        /// </summary>
        private void four()
        {
            // Detaches any data source first, because Rows.Clear is not allowed on a data-bound
            // DataGridView.
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            int x = 0;
            int y = 0;

            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();

            dataGridView2.Columns.Add(txtCol);
            dataGridView2.Columns.Add(txtCol1);


            // Example: 5 attachments give Math.Ceiling(2.5) = 3 rows. Dividing by 2.0 keeps the
            // fraction, so an odd last image still gets a row.
            for (int i = 0; i < Math.Ceiling(dtAttach.Rows.Count / 2.0); i++)
            {
                dataGridView2.Rows.Add();
            }
            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                try
                {
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString();

                        }
                    }
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[i][0].ToString();
                    }
                    // Row-major walk: attachment i goes to row i / 2, column i % 2. With 5
                    // attachments, items 0 and 1 share row 0, items 2 and 3 share row 1, and item
                    // 4 sits alone in row 2, column 0.
                    x++;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        y++;
                    }

                }
                catch
                { }
            }

            // Added after the walk so that the wrap test above sees two columns, not three.
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(txtCol2);

            // Grid row i receives the text of dtAttach row i, for i below Math.Ceiling(n / 2).
            for (int i = 0; i < Math.Ceiling(dtAttach.Rows.Count / 2.0); i++)
            {
                dataGridView2.Rows[i].Cells[2].Value = dtAttach.Rows[i][1].ToString();
            }
        }

        /// <summary>
        /// Three images per row: Math.Ceiling(n / 3) rows, so 7 attachments give 3 rows with a
        /// single image in the last one. A fourth text column is then filled the same way as in
        /// four.
        /// </summary>
        private void Nine()
        {
            dataGridView2.DataSource = null;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            int x = 0;
            int y = 0;


            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn txtCol1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn txtCol2 = new DataGridViewTextBoxColumn();

            dataGridView2.Columns.Add(txtCol);
            dataGridView2.Columns.Add(txtCol1);
            dataGridView2.Columns.Add(txtCol2);

            for (int i = 0; i < Math.Ceiling(dtAttach.Rows.Count / 3.0); i++)
            {
                dataGridView2.Rows.Add();
            }
            for (int i = 0; i < dtAttach.Rows.Count; i++)
            {
                try
                {
                    if (!Properties.Settings.Default.ActiveNetShare)
                    {

                        if (File.Exists(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString()))
                        {
                            dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[i][0].ToString();

                        }
                    }
                    if (Properties.Settings.Default.ActiveNetShare)
                    {
                        dataGridView2.Rows[y].Cells[x].Value = Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[i][0].ToString();
                    }
                    x++;
                    if (x >= dataGridView2.Columns.Count)
                    {
                        x = 0;
                        y++;
                    }

                }
                catch
                { }
            }

            DataGridViewTextBoxColumn txtCol3 = new DataGridViewTextBoxColumn();
            dataGridView2.Columns.Add(txtCol3);

            for (int i = 0; i < Math.Ceiling(dtAttach.Rows.Count / 3.0); i++)
            {
                dataGridView2.Rows[i].Cells[3].Value = dtAttach.Rows[i][1].ToString();
            }
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private string sql_text(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Prints the one-image layout through Access. It empties the Print table, inserts one row
        /// per grid row (image path into Pic1, text into F1), opens the report named in row 8,
        /// column 1 of gen.get_report(), and prints it as many times as the printer dialog says.
        /// </summary>
        private void printOne()
        {

            // Progress is counted in grid rows, which is the number of Print rows inserted.
            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.lblCounter.Text = "0";
            loding.Update();

            Gen gen = new Gen();
            // Row 8 of the report list names the report for this layout; printTow, printFour and
            // printNine use rows 9, 10 and 11.
            string rep = gen.get_report().Rows[8][1].ToString();
            DataAccessLayer1 DAL = new DataAccessLayer1();

            gen.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application fs = new Microsoft.Office.Interop.Access.Application();
            // Opens the Access database at reportDir with exclusive set to false and keeps the
            // Access window hidden.
            fs.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            fs.Visible = false;

            try
            {
                // If the data connection cannot be opened, Access is shut down and the method
                // returns without printing and without any message.
                DAL.open();
            }
            catch
            {
                fs.CloseCurrentDatabase();
                fs.Quit(AcQuitOption.acQuitSaveNone);
                fs = null;
                return;
            }
            // Removes rows left by the previous document, so the table holds only this grid's rows
            // when the report opens.
            DAL.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Values come from FormattedValue, so an empty image cell is inserted as an empty
                // string.
                DAL.ExecuteCommand("INSERT INTO Print(Pic1,F1)" +
                    "VALUES('" + sql_text(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();

            }
            DAL.close();

            // Opens the report in preview; PrintOut then prints the active object once for each
            // copy.
            fs.DoCmd.OpenReport(rep, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
            try
            {
                // The copies text is converted on every loop test. Text that is not an integer
                // throws inside the try and is swallowed, so no copy prints but Access is still
                // closed; a value of 0 also prints nothing.
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    fs.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch
            {
            }
            fs.CloseCurrentDatabase();
            fs.Quit(AcQuitOption.acQuitSaveNone);
            fs = null;

        }

        /// <summary>
        /// Same sequence as printOne, using the report named in row 9 of gen.get_report().
        /// </summary>
        private void printTow()
        {
            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.lblCounter.Text = "0";
            loding.Update();

            Gen gen = new Gen();
            string rep = gen.get_report().Rows[9][1].ToString();
            DataAccessLayer1 DAL = new DataAccessLayer1();

            gen.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application fs = new Microsoft.Office.Interop.Access.Application();
            fs.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            fs.Visible = false;

            try
            {
                DAL.open();
            }
            catch
            {
                fs.CloseCurrentDatabase();
                fs.Quit(AcQuitOption.acQuitSaveNone);
                fs = null;
                return;
            }
            DAL.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                DAL.ExecuteCommand("INSERT INTO Print(Pic1,F1)" +
                    "VALUES('" + sql_text(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();

            }
            DAL.close();

            fs.DoCmd.OpenReport(rep, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    fs.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch
            {
            }
            fs.CloseCurrentDatabase();
            fs.Quit(AcQuitOption.acQuitSaveNone);
            fs = null;

        }

        /// <summary>
        /// Same sequence as printOne, using report row 10, with each Print row taking the two image
        /// cells and the text cell.
        /// </summary>
        private void printFour()
        {
            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.lblCounter.Text = "0";
            loding.Update();

            Gen gen = new Gen();
            string rep = gen.get_report().Rows[10][1].ToString();
            DataAccessLayer1 DAL = new DataAccessLayer1();

            gen.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application fs = new Microsoft.Office.Interop.Access.Application();
            fs.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            fs.Visible = false;

            try
            {
                DAL.open();
            }
            catch
            {
                fs.CloseCurrentDatabase();
                fs.Quit(AcQuitOption.acQuitSaveNone);
                fs = null;
                return;
            }
            DAL.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Cells 0 and 1 go to Pic1 and PIc2 and cell 2, the text column added by four,
                // goes to F1.
                DAL.ExecuteCommand("INSERT INTO Print(Pic1,PIc2,F1)" +
                    "VALUES('" + sql_text(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[2].FormattedValue.ToString()) + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();

            }
            DAL.close();

            fs.DoCmd.OpenReport(rep, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    fs.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch
            {
            }
            fs.CloseCurrentDatabase();
            fs.Quit(AcQuitOption.acQuitSaveNone);
            fs = null;

        }

        /// <summary>
        /// Same sequence as printOne, using report row 11, with each Print row taking three image
        /// cells and the text cell.
        /// </summary>
        private void printNine()
        {
            loding.progressBar1.Maximum = dataGridView2.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تجهيز التقرير";
            loding.lblMax.Text = dataGridView2.Rows.Count.ToString();
            loding.lblCounter.Text = "0";
            loding.Update();

            Gen gen = new Gen();
            string rep = gen.get_report().Rows[11][1].ToString();
            DataAccessLayer1 DAL = new DataAccessLayer1();

            gen.add_owner_to_rep();

            Microsoft.Office.Interop.Access.Application fs = new Microsoft.Office.Interop.Access.Application();
            fs.OpenCurrentDatabase(Properties.Settings.Default.reportDir.Trim(), false, "");
            fs.Visible = false;

            try
            {
                DAL.open();
            }
            catch
            {
                fs.CloseCurrentDatabase();
                fs.Quit(AcQuitOption.acQuitSaveNone);
                fs = null;
                return;
            }
            DAL.ExecuteCommand("DELETE FROM Print");
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Cells 0 to 2 go to Pic1, PIc2 and PIc3 and cell 3, the text column added by
                // Nine, goes to F1.
                DAL.ExecuteCommand("INSERT INTO Print(Pic1,PIc2,PIc3,F1)" +
                    "VALUES('" + sql_text(dataGridView2.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[1].FormattedValue.ToString()) + "','"
                    + sql_text(dataGridView2.Rows[i].Cells[2].FormattedValue.ToString()) + "','" + sql_text(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString()) + "')");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();

            }
            DAL.close();

            fs.DoCmd.OpenReport(rep, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
            try
            {
                for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                    fs.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
            }
            catch
            {
            }
            fs.CloseCurrentDatabase();
            fs.Quit(AcQuitOption.acQuitSaveNone);
            fs = null;

        }

        /// <summary>
        /// Handles each document number from No1 to No2 inclusive, and does nothing when No1 is
        /// greater than No2. For each number it loads the attachments, compares their count with
        /// the four ranges, and builds and prints each layout whose range contains that count.
        /// </summary>
        private void print_group()
        {

            for (int i = No1; i <= No2; i++)
            {
                // dtAttach is overwritten for each number; the layout and print methods below read
                // it from the field.
                dtAttach = att.get_attach_print_group(DocName[type].ToString(), Book, i.ToString());
                // The grid, text boxes and loading dialog belong to the UI thread, so this work
                // runs through Invoke. On the Access path print_group is called from a worker
                // thread; on the FastReport path it runs on the UI thread, where Invoke simply
                // runs the delegate.
                MethodInvoker invoker = () =>
                    {
                        
                        // The four checks are separate ifs, so overlapping ranges print the same
                        // document in several layouts, and a count outside every range prints
                        // nothing. Example with ranges 1-1, 2-2, 3-4, 5-9: a document with three
                        // attachments matches only the third range, goes to four() and sets
                        // imgCount to 4. A non-integer bound throws, and the caller's catch
                        // handles it.
                        if (dtAttach.Rows.Count >= Convert.ToInt32(txtFrom1.Text) && dtAttach.Rows.Count <= Convert.ToInt32(txtTo1.Text))
                        {
                            // imgCount must be set before PrintFastReport runs, because it reads
                            // imgCount to choose its columns and template.
                            imgCount = 1;
                            one();
                            if (!IsFastReport)
                                printOne();
                            else
                                PrintFastReport();
                        }
                        if (dtAttach.Rows.Count >= Convert.ToInt32(txtFrom2.Text) && dtAttach.Rows.Count <= Convert.ToInt32(txtTo2.Text))
                        {
                            imgCount = 2;
                            tow();
                            if (!IsFastReport)
                                printTow();
                            else
                                PrintFastReport();
                        }
                        if (dtAttach.Rows.Count >= Convert.ToInt32(txtFrom3.Text) && dtAttach.Rows.Count <= Convert.ToInt32(txtTo3.Text))
                        {
                            imgCount = 4;
                            four();
                            if (!IsFastReport)
                                printFour();
                            else
                                PrintFastReport();
                        }
                        if (dtAttach.Rows.Count >= Convert.ToInt32(txtFrom4.Text) && dtAttach.Rows.Count <= Convert.ToInt32(txtTo4.Text))
                        {
                            imgCount = 9;
                            Nine();
                            if (!IsFastReport)
                                printNine();
                            else
                                PrintFastReport();
                        }
                    };
                this.Invoke(invoker);
            }
        }

        /// <summary>
        /// Requires a confirmed range, then asks for a printer and copy count. On confirmation it
        /// copies attachments first when network sharing is on and then prints. The form closes
        /// whether or not printing was confirmed, and closing saves the range options through
        /// FormClosing.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!SelectRange)
            {
                ok.lblText.Text = "لم يتم تحديد عناصر للطباعة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            frmSelectPrenter.get_SelectPrenter.ShowDialog();
            if (frmSelectPrenter.get_SelectPrenter.select == 1)
            {
                // Every document's attachments are fetched and copied before any printing starts,
                // with one modal loading dialog per document number.
                if (Properties.Settings.Default.ActiveNetShare)
                    for (int i = No1; i <= No2; i++)
                    {
                        dtAttach = att.get_attach_print_group(DocName[type].ToString(), Book, i.ToString());
                        call_load_attach_over_net();
                    }
                callPrint();
            }
            this.Close();
        }

        /// <summary>
        /// Starts the worker and then shows loding modally. ShowDialog blocks here, and its message
        /// loop lets the worker's Invoke run the download on the UI thread; worker_DoWork then
        /// closes loding and this call returns.
        /// </summary>
        public void call_load_attach_over_net()
        {
            BackgroundWorker nw = null;
            nw = new System.ComponentModel.BackgroundWorker();
            nw.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            nw.RunWorkerAsync();
            loding.ShowDialog();
            loding.Update();
        }

        /// <summary>
        /// Removes every row whose cells are all null or empty text. After a removal i is
        /// decremented so the row that moved into that index is checked too: with rows A, empty,
        /// empty, B, both empty rows are removed at index 1 in turn.
        /// </summary>
        private void clearGrid(DataGridView view)
        {
            for (int i = 0; i < view.Rows.Count; i++)
            {
                bool isEmpty = true;
                for (int j = 0; j < view.Columns.Count; j++)
                {
                    object value = view.Rows[i].Cells[j].Value;
                    if (value != null && value.ToString().Length > 0)
                    {
                        isEmpty = false;
                        break;
                    }
                }
                if (isEmpty)
                {
                    view.Rows.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Builds one data row per grid row whose first image cell is set, holding company details,
        /// logo path, user, image paths and document text. It then prints with the template for
        /// imgCount.
        /// </summary>
        private void PrintFastReport()
        {
            // Shows the wait cursor while the report data is built and printed.
            Cursor.Current = Cursors.WaitCursor;

            DataTable personName = new DataTable();
            // Company details come from row 0 of the owner table; if that table is empty, the row
            // fill below throws.
            personName = gen.get_owner();

            FastReport.Report r = new FastReport.Report();

            DataTable dtgen = new DataTable();
            DataTable logo = new DataTable();
            logo = gen.get_logo();
            string lpath = "";
            // A previous logo.png is deleted so that an old image is not left behind when no logo
            // is stored; delete errors are ignored.
            try
            {if (File.Exists("logo.png"))
                File.Delete("logo.png");
            }
            catch { }
            try
            {
                // Writes the stored logo bytes to logo.png in the current working directory, but
                // only when the field is not DBNull.
                if (logo.Rows[0][0] != DBNull.Value)
                {
                    byte[] img2 = (byte[])logo.Rows[0][0];
                    MemoryStream ms2 = new MemoryStream(img2);
                    FileStream stream = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms2.WriteTo(stream);
                    stream.Close();
                    ms2.Close();
                }
            }
            catch { }
            try
            {
                // lpath points at logo.png in the application base directory whether or not a logo
                // was written.
                lpath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }

            dtgen.Rows.Clear();
            dtgen.Columns.Clear();

            // These column names become the field names of the data source registered below as
            // ALTENIX.
            dtgen.Columns.Add("اسم المنشأة عربي Company Name Arabic");
            dtgen.Columns.Add("اسم المنشأة انجليزي Company Name English");
            dtgen.Columns.Add("التلفون Tel");
            dtgen.Columns.Add("الفاكس Fax");
            dtgen.Columns.Add("العنوان عربي Adress Arabic");
            dtgen.Columns.Add("العنوان انجليزي Adress Engilish");
            dtgen.Columns.Add("صندوق البريد PoBox");
            dtgen.Columns.Add("الرقم الضريبي Tax No");
            dtgen.Columns.Add("شعار المنشأة Logo");
            dtgen.Columns.Add("المستخدم الحالي Current user");
            dtgen.Columns.Add("المستند Document");

            // Layouts 1 and 2 both use a single image column, matching one() and tow(); layouts 4
            // and 9 add one column per image in a grid row.
            if (imgCount == 1 || imgCount == 2)
            {
                dtgen.Columns.Add("صورة1 Image1");
            }
            if (imgCount == 4)
            {
                dtgen.Columns.Add("صورة1 Image1");
                dtgen.Columns.Add("صورة2 Image2");
            }
            if (imgCount == 9)
            {
                dtgen.Columns.Add("صورة1 Image1");
                dtgen.Columns.Add("صورة2 Image2");
                dtgen.Columns.Add("صورة3 Image3");
            }
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                // Rows whose first image cell is empty are skipped, for example a local-share
                // attachment whose file was not found.
                if (dataGridView2.Rows[i].Cells[0].FormattedValue.ToString() != string.Empty)
                {
                    DataRow row = dtgen.Rows.Add();
                    row["اسم المنشأة عربي Company Name Arabic"] = personName.Rows[0][0].ToString();
                    row["اسم المنشأة انجليزي Company Name English"] = personName.Rows[0][1].ToString();
                    row["التلفون Tel"] = personName.Rows[0][2].ToString();
                    row["الفاكس Fax"] = personName.Rows[0][3].ToString();
                    row["العنوان عربي Adress Arabic"] = personName.Rows[0][4].ToString();
                    row["العنوان انجليزي Adress Engilish"] = personName.Rows[0][5].ToString();
                    row["صندوق البريد PoBox"] = personName.Rows[0][6].ToString();
                    row["الرقم الضريبي Tax No"] = personName.Rows[0][15].ToString();
                    row["شعار المنشأة Logo"] = lpath;
                    row["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                    if (imgCount == 1 || imgCount == 2)
                    {
                        row["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                        row["المستند Document"] = dataGridView2.Rows[i].Cells[1].FormattedValue.ToString();
                    }
                    else if (imgCount == 4)
                    {
                        row["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                        row["صورة2 Image2"] = dataGridView2.Rows[i].Cells[1].FormattedValue.ToString();
                        row["المستند Document"] = dataGridView2.Rows[i].Cells[2].FormattedValue.ToString();
                    }
                    else if (imgCount == 9)
                    {
                        row["صورة1 Image1"] = dataGridView2.Rows[i].Cells[0].FormattedValue.ToString();
                        row["صورة2 Image2"] = dataGridView2.Rows[i].Cells[1].FormattedValue.ToString();
                        row["صورة3 Image3"] = dataGridView2.Rows[i].Cells[2].FormattedValue.ToString();
                        row["المستند Document"] = dataGridView2.Rows[i].Cells[3].FormattedValue.ToString();
                    }
                }
            }
            // The template file name is looked up under the key Attach1 to Attach4 for the current
            // layout, with "1" as the second argument, and is then loaded from the FastReport
            // folder under the base directory.
            if (imgCount == 1)
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach1", "1").Rows[0][0].ToString());
            if (imgCount == 2)
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach2", "1").Rows[0][0].ToString());
            if (imgCount == 4)
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach3", "1").Rows[0][0].ToString());
            if (imgCount == 9)
                r.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("Attach4", "1").Rows[0][0].ToString());

            // With the dialog turned off the report prints straight away. The copy count comes
            // from the printer selection form, and text there that is not an integer throws
            // FormatException.
            r.RegisterData(dtgen, "ALTENIX");
            r.PrintSettings.ShowDialog = false;
            r.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
            r.Print();
        }


        /// <summary>
        /// The worker thread only hands work over: the whole download runs on the UI thread through
        /// Invoke. Closing loding afterwards ends the ShowDialog in call_load_attach_over_net.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                loding.Update();
                load_attach_over_net();
                loding.Close();
            }));
        }

        /// <summary>
        /// For each attachment, asks att for the bytes of the file path under SharingFolder and
        /// writes them to the same file name under SharingOverNet, replacing any existing file.
        /// </summary>
        private void load_attach_over_net()
        {
            int i = 0;
            loding.progressBar1.Maximum = dtAttach.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار تحميل المرفقات عبر الانترنت";
            loding.lblMax.Text = dtAttach.Rows.Count.ToString();
            loding.Update();
            for (int j = 0; j < dtAttach.Rows.Count; j++)
            {
                // A failed fetch or write skips that file without notice; the counter still
                // advances, so the bar reaches its maximum.
                try
                {
                    byte[] img = (byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + dtAttach.Rows[j][0].ToString()).Rows[0][0];
                    MemoryStream ms = new MemoryStream();
                    ms.Write(img, 0, img.Length);
                    // Rewinds the stream after writing so that CopyTo starts from the first byte;
                    // without this, nothing would be copied.
                    ms.Seek(0, SeekOrigin.Begin);
                    using (System.IO.FileStream output = new System.IO.FileStream(Properties.Settings.Default.SharingOverNet + "\\" + dtAttach.Rows[j][0].ToString(), FileMode.Create))
                    {
                        ms.CopyTo(output);
                        output.Flush();
                    }
                    ms.Close();
                }
                catch
                { }
                i++;
                loding.progressBar1.Value = i;
                loding.lblCounter.Text = i.ToString();
                loding.Update();
            }

        }

        /// <summary>
        /// Reads a flag from row 0 of getFastReportRpt. False runs print_group on a worker with the
        /// Access print methods behind the modal loading dialog; true runs it directly on the UI
        /// thread through FastReport.
        /// </summary>
        public void callPrint()
        {
            if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
            {
                BackgroundWorker nw = null;
                nw = new BackgroundWorker();
                nw.DoWork += new DoWorkEventHandler(Print_DoWork);
                nw.RunWorkerAsync();
                // loding is hidden first because ShowDialog cannot show a form that is already
                // visible.
                loding.Visible = false;
                loding.ShowDialog();
                loding.Update();
            }
            else
            {
                // Any exception on the FastReport path, such as a bad range value or a missing
                // template, stops the remaining documents and shows the report-file message.
                try
                {
                    IsFastReport = true;
                    print_group();
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs print_group off the UI thread, while print_group sends each document's work back
        /// through Invoke. An exception stops at the failing document and shows a message on the UI
        /// thread; loding is closed afterwards either way so the ShowDialog in callPrint returns.
        /// </summary>
        public void Print_DoWork(object sender, DoWorkEventArgs e)
        {
            MethodInvoker invoker = null;
            this.Invoke(new MethodInvoker(() =>
            {
                loding.Update();
            }));
            try
            {
                print_group();
            }
            catch
            {
                if (invoker == null)
                    invoker = () =>
                        {
                            ok.lblText.Text = "تعذر فتح ملف التقارير";
                            ok.lblText.ForeColor = Color.Red;
                            ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                        };
                this.Invoke(invoker);
            }
            this.Invoke(new MethodInvoker(() =>
            {
                loding.Close();
            }));
        }

        /// <summary>
        /// Loads the eight range bounds from row 0 of the stored options in the order from1, to1,
        /// from2, to2, from3, to3, from4, to4; frmPrintAttachGroup_FormClosing saves them back in
        /// the same order.
        /// </summary>
        private void read_option()
        {
            DataTable dt = new DataTable();
            dt = att.get_PrintAttachGroupOption();
            txtFrom1.Text = dt.Rows[0][0].ToString();
            txtTo1.Text = dt.Rows[0][1].ToString();
            txtFrom2.Text = dt.Rows[0][2].ToString();
            txtTo2.Text = dt.Rows[0][3].ToString();
            txtFrom3.Text = dt.Rows[0][4].ToString();
            txtTo3.Text = dt.Rows[0][5].ToString();
            txtFrom4.Text = dt.Rows[0][6].ToString();
            txtTo4.Text = dt.Rows[0][7].ToString();
        }
        private void frmPrintAttachGroup_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus ();
            // KeyPreview lets the form receive key presses first, so frmPrintAttachGroup_KeyDown
            // sees Escape even while a text box has focus.
            KeyPreview = true;
            read_option();
        }

        /// <summary>
        /// Runs on every way of closing (OK, Cancel or Escape), so the range boxes are saved as
        /// they stand even when printing was cancelled.
        /// </summary>
        private void frmPrintAttachGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            att.Update_PrintAttachGroupOption(txtFrom1.Text, txtTo1.Text, txtFrom2.Text,
                txtTo2.Text, txtFrom3.Text, txtTo3.Text, txtFrom4.Text, txtTo4.Text);
        }

        /// <summary>
        /// Replaces any text that does not parse as an int with "1"; "abc", an empty box and "2.5"
        /// all become 1, and valid numbers are left as they are.
        /// </summary>
        private void chk_numiric(TextBox txt)
        {

            int value;
            bool a = int.TryParse(txt.Text, out value);
            if (!a) txt.Text = "1";

        }

        private void txtFrom1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtFrom1);
        }

        private void txtTo1_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTo1);
        }

        private void txtFrom2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtFrom2);
        }

        private void txtTo2_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTo2);
        }

        private void txtFrom3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtFrom3);
        }

        private void txtTo3_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTo3);
        }

        private void txtFrom4_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtFrom4);
        }

        private void txtTo4_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtTo4);
        }

        /// <summary>
        /// Returns every descendant of control whose runtime type is exactly type, listing matches
        /// from nested containers before the direct children; subclasses of type are not included.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                 .Concat(controls)
                 .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Highlights the text box that has focus; txt_leave turns it back to white when focus
        /// leaves.
        /// </summary>
        private void txt_enter(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            (sender as TextBox).BackColor = Color.White;
        }

        private void frmPrintAttachGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which also saves the range options in FormClosing.
            if (e.KeyData == Keys.Escape) this.Close();
        }      

    }
}
