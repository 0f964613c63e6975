/*
 * Prints the current project payment voucher and manages the editable entry grid dgvSideEnt. The
 * print buttons set PrintMode and printGroup, and callPrint then checks the posting rule. It sends
 * the job either to PrintFastReport or to a BackgroundWorker whose handler marshals print_Pay back
 * onto the UI thread. print_Pay writes one Print-table row per grid line and drives an Access
 * report through COM interop, either printing copies or leaving a preview open. The grid handlers
 * share the edit flag, which gates every change, plus dt1 and Point_DT. They treat the grid's last
 * row as a totals row: it is painted specially, skipped when printing and kept out of row moves
 * and deletes.
 */
using Aladdin.HASP;
using BarcodeLib;
using ALTENIX.BL;
using ALTENIX.DAL;
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using Greensoft.TlvLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;
using Microsoft.Office.Interop.Access;
using Application = Microsoft.Office.Interop.Access.Application;
using CurrencyInfo1 = ALTENIX.BL.CurrencyInfo;

namespace ALTENIX.PL.Voucher
{
  public partial class frmPrjPayment : Form
  {
    #region print


    #region printfastreport
    private void btnPrint_Click(object sender, EventArgs e)
    {
      // Clearing printGroup marks a single-voucher print, so print_Pay reads the copy count from
      // the printer dialog and no loading dialog is shown or closed.
      printGroup     = false;
      PrintMode      = "print";

      // Only a confirmed printer choice (select == 1) continues, and print_Pay later reads that
      // dialog's txtCopies.
      frmSelectPrenter.get_SelectPrenter.ShowDialog();
      if (frmSelectPrenter.get_SelectPrenter.select == 1)
        callPrint();
    }

    /// <summary>
    /// Runs on the worker thread but does nothing there. Invoke is synchronous and runs print_Pay
    /// on the UI thread because print_Pay reads many form controls. During group printing, the
    /// modal loading dialog's message loop is what processes this invoked delegate.
    /// </summary>
    public void Print_DoWork(object sender, DoWorkEventArgs e)
    {
      Invoke(new MethodInvoker(delegate
      {
        try
        {
          print_Pay();
          // Closes the loading dialog that callPrint opened with ShowDialog for group printing,
          // which lets callPrint return. The catch path repeats this so a failure does not leave
          // the modal dialog open.
          if (printGroup) frmLoading.get_frmLoading.Close();
        }
        catch
        {
          frmOK.get_Ok.lblText.Text            = "تعذر فتح ملف التقارير";
          frmOK.get_Ok.lblText.ForeColor       = Color.Red;
          frmOK.get_Ok.lblText.BackColor       = SystemColors.GradientInactiveCaption;
          frmOK.get_Ok.ShowDialog();
          if (printGroup) frmLoading.get_frmLoading.Close();
        }
      }));
    }
    public void callPrint()
    {
      // Column 2 of the first admin option row permits printing unposted vouchers. When it is
      // false and the posting label shows the unposted text, printing is refused.
      if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
      {
        frmOK.get_Ok.lblText.Text      = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
        frmOK.get_Ok.lblText.ForeColor = Color.Red;
        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
      }
      else
      {
        // Column 0 of the report setting chooses the path. False uses the Access report in
        // print_Pay via a background worker; true calls PrintFastReport directly on the UI thread.
        if (!Convert.ToBoolean(gen
         .getFastReportRpt().Rows[0][0].ToString()))
        {
          BackgroundWorker bw;
          bw                                  = new BackgroundWorker();
          bw.DoWork                           += Print_DoWork;
          bw.RunWorkerAsync();
          // ShowDialog blocks here until Print_DoWork closes the loading dialog, so group printing
          // waits for each voucher to finish.
          if (printGroup) frmLoading.get_frmLoading.ShowDialog();
        }

        else
        {
          try
          {
            PrintFastReport();

          }
          catch
          {

            frmOK.get_Ok.lblText.Text            = "تعذر فتح ملف التقارير";
            frmOK.get_Ok.lblText.ForeColor       = Color.Red;
            frmOK.get_Ok.lblText.BackColor       = SystemColors.GradientInactiveCaption;
            frmOK.get_Ok.ShowDialog();
          }
        }
      }
    }

    #endregion printfastreport

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL or DataTable.Select literal,
    /// and turns null into an empty string. For example, O'Neil becomes O''Neil.
    /// </summary>
    private static string sqlText(object value)
    {
      return value == null ? "" : value.ToString().Replace("'", "''");
    }

    private void print_Pay()
      {
      // Takes the first column of the first row of the journal cost-center lookup for this
      // document, or stays empty when the lookup returns no rows.
      string CostCenter = "";
      if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
        CostCenter = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();


      
        string ar_dec         = "";
        string rpt_name       = "";
        Cursor.Current        = Cursors.WaitCursor;
        // An Access COM instance is started here. Each exit path must deal with it: a failed
        // DA.open and the print branch close and quit it, while the preview branch leaves it
        // running and visible for the user.
        Application ap        = new Application();
        Gen get_rpt           = new Gen();

        // With no report chosen on btnSelectReport, the name comes from row 41, column 1 of the
        // report list.
        if (btnSelectReport.Text == string.Empty)
          rpt_name            = get_rpt.get_report().Rows[41][1].ToString();
        else
          rpt_name            = btnSelectReport.Text;


          // This path is stored in the Print row so the report can load the barcode image from the
          // application folder.
          string pathUri        = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
        string barcode;
        try
        {
          barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();

          // Only a 12-character voucher barcode is rendered. Otherwise no new image is written and
          // the report gets whatever file already sits at pathUri.
          if (barcode.Length == 12)
          {
          if (File.Exists("BarCode.png")) File.Delete("BarCode.png");
          BarcodeLib.Barcode b = new BarcodeLib.Barcode();
          b.EncodedType       = BarcodeLib.TYPE.CODE39;
          b.Height            = 50;
          b.BackColor         = Color.White;
          b.ForeColor         = Color.Black;
          b.IncludeLabel      = true;
          b.LabelFont         = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
          b.AlternateLabel    = barcode;
          b.LabelPosition     = LabelPositions.BOTTOMCENTER;
          // Encodes the text as Code 39 with the label centered below the bars. The empty catch
          // lets printing go on without a new image if lookup or encoding fails.
          Image img           = b.Encode(TYPE.CODE39, barcode);
          img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");

          }
        }
        catch
        { }
        DataAccessLayer1 DA = new DataAccessLayer1();
      List<CurrencyInfo1> currencyList  = new List<CurrencyInfo1>();
      currencyList.Add(new CurrencyInfo1(CurrencyInfo1.Currencies1.Gencurrency));

      // Refreshes the total text boxes so Debit and credit below use the current grid values.
      call_balance();
      string Debit          = (Convert.ToDouble(txtDebitTotal.Text) + Convert.ToDouble(txtDebitTotal1.Text)).ToString();
      // Point_DT row 0, column 18 holds the digit pattern for decimals. For example, with "00" the
      // sum 1234.5 becomes "1,234.50".
      Debit                 = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDecimal(Debit)));
      string credit         = (Convert.ToDouble(txtCreditTotal.Text) + Convert.ToDouble(txtCreditTotal1.Text)).ToString();
      credit                = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18] + "}", Convert.ToDecimal(credit)));
      try
      {
        // Converts the formatted debit total to words. If parsing or conversion fails, ar_dec
        // stays empty and the report prints no amount in words.
        ToWord toWord       = new ToWord(Convert.ToDecimal(Debit), currencyList[0]);
        ar_dec              = toWord.ConvertToArabic();
      }
      catch
      { }
      get_rpt.add_owner_to_rep();
      try
      {
        DA.open();
      }
      catch
      {
        // If the data connection cannot open, the Access instance started above is shut down
        // before returning, so no hidden Access process is left behind.
        ap.CloseCurrentDatabase();
        ap.Quit(AcQuitOption.acQuitSaveNone);
        ap                  = null;
        return;
      }

      // Emptying Print first means the report shows only this voucher's lines.
      DA.ExecuteCommand("DELETE FROM Print");
      // The loop stops before the last grid row, the totals row, so each real entry line becomes
      // one Print row. Header fields repeat on every row, with that line's debit, credit, account
      // name and details. An empty grid inserts nothing.
      for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
        DA.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,f8,f9,F10,F11,F12,F13,F14,F15,F16,f17,f18,F19,F20,F21,F22,F23,F24,F25,f26,f27,F28,F29,F30,F31,F32,F33,F34,f35,f36,PIc2,f37,f38,f39,f40,f41,f42,f80)" +
                          "VALUES('" + sqlText(txtEntNo.Text) + "'," +
                                   "'" + sqlText(dtpDate.Text) + "'," +
                                   "'" + sqlText(txtBook.Text) + "'," +
                                   "'" + sqlText(txtDoc.Text) + "'," +
                                   "'" + sqlText(txtRemarks.Text) + "'," +
                                   "'" + sqlText(btnPrj.Text) + "'," +
                                   "'" + sqlText(txtOwner.Text) + "'," +
                                   "'" + sqlText(txtTaxNo.Text) + "'," +
                                   "'" + sqlText(txtPrjVal.Text) + "'," +
                                   "'" + sqlText(txtAdv.Text) + "'," +
                                   "'" + sqlText(txtStageNo.Text) + "'," +
                                   "'" + sqlText(txtPrevPrec.Text) + "'," +
                                   "'" + sqlText(txtCurentPrev.Text) + "'," +
                                   "'" + sqlText(txtNetPerce.Text) + "'," +
                                   "'" + sqlText(txtAllconsPerec.Text) + "'," +
                                   "'" + sqlText(txtsuperPerce.Text) + "'," +
                                   "'" + sqlText(txtconsuNet.Text) + "'," +
                                   "'" + sqlText(txtConsPerce.Text) + "'," +
                                   "'" + sqlText(txtContraNet.Text) + "'," +

                                   "'" + sqlText(txtaccName1.Text) + "'," +
                                   "'" + sqlText(txtAmt1.Text) + "'," +
                                   "'" + sqlText(txtaccName2.Text) + "'," +
                                   "'" + sqlText(txtAmt2.Text) + "'," +
                                   "'" + sqlText(txtaccName3.Text) + "'," +
                                   "'" + sqlText(txtAmt3.Text) + "'," +
                                   "'" + sqlText(txtaccName4.Text) + "'," +
                                   "'" + sqlText(txtAmt4.Text) + "'," +
                                   "'" + sqlText(txtaccName5.Text) + "'," +
                                   "'" + sqlText(txtAmt5.Text) + "'," +
                                   "'" + sqlText(txtaccName6.Text) + "'," +
                                   "'" + sqlText(txtAmt6.Text) + "'," +
                                   "'" + sqlText(txtCostName.Text) + "'," +
                                   "'" + sqlText(txtDeteles.Text) + "'," +
                                   "'" + sqlText(Debit) + "'," +
                                   "'" + sqlText(credit) + "'," +
                                   "'" + sqlText(ar_dec) + "'," +
                                   "'" + sqlText(pathUri) + "'," +
                                   "'" + sqlText(dgvSideEnt.Rows[i].Cells[1].FormattedValue) + "'," +
                                   "'" + sqlText(dgvSideEnt.Rows[i].Cells[2].FormattedValue) + "'," +
                                   "'" + sqlText(dgvSideEnt.Rows[i].Cells[4].FormattedValue) + "'," +
                                   "'" + sqlText(dgvSideEnt.Rows[i].Cells[5].FormattedValue) + "'," +
                                   "'" + sqlText(txtaccName7.Text) +"'," +
                                   "'" + sqlText(txtAmt7.Text) +"'," +
                                   "'" + sqlText(CostCenter) +"'" +

                                   ")");

      // The data connection is closed before Access opens the report database.
      DA.close();

      if (PrintMode == "print")
      {

        ap.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
        // The report opens in preview but stays hidden, and PrintOut below sends it to the
        // printer.
        ap.DoCmd.OpenReport(rpt_name, AcView.acViewPreview, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);

        ap.Visible = false;

        try
        {
        if (!printGroup)
        {
          // A single print takes its copy count from the printer dialog, and a group print takes
          // it from frmPrintAll. A non-numeric count throws, the empty catch swallows it, and the
          // Access instance is still closed afterwards.
          for (int j = 0; j < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); j++)
          {
            ap.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
          }
        }
        if (printGroup)
        {
          for (int j = 0; j < Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text); j++)
          {
            ap.DoCmd.PrintOut(AcPrintRange.acPrintAll, Type.Missing, Type.Missing, AcPrintQuality.acHigh, Type.Missing, Type.Missing);
          }
        }
      }
      catch { }
        // Closing the database and quitting without saving ends the Access instance after
        // printing.
        ap.CloseCurrentDatabase();
        ap.Quit(AcQuitOption.acQuitSaveNone);
        ap                = null;
      }
      else
      {
        ap.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
        ap.DoCmd.OpenReport(rpt_name, AcView.acViewPreview,
          Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
        // In preview the Access window is shown maximized and left open. Access is not quit here,
        // so the user closes it.
        ap.Visible = true;
        ap.DoCmd.Maximize();
      }
    }

    private void btnPrintPreviw_Click(object sender, EventArgs e)
    {
      // Any PrintMode other than "print" leads print_Pay to the preview branch. No printer dialog
      // is shown and printGroup is left unchanged.
      PrintMode     = "prevew";
      callPrint();
    }
    #endregion print
    #region sandsedit

    /// <summary>
    /// View mode: whole-row selection with every column read-only.
    /// </summary>
    private void read()
    {
      dgvSideEnt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
      {
        dgvSideEnt.Columns[i].ReadOnly = true;
      }
    }
    /// <summary>
    /// Edit mode opens columns 1, 2, 3 and 5 (debit, credit, account code, details). Columns 0 and
    /// 4 keep their earlier state, which read sets to read-only, so the account name is filled only
    /// from the account search.
    /// </summary>
    private void write()
    {

      dgvSideEnt.SelectionMode           = DataGridViewSelectionMode.RowHeaderSelect;
      dgvSideEnt.Columns[1].ReadOnly     = false;
      dgvSideEnt.Columns[2].ReadOnly     = false;
      dgvSideEnt.Columns[3].ReadOnly     = false;
      dgvSideEnt.Columns[5].ReadOnly     = false;

    }

    /// <summary>
    /// Stretches every visible column except col to fill the grid width, then lets col size to its
    /// content.
    /// </summary>
    private void auto_size_col(DataGridView dgv, int col = 0)
    {
      if (dgv.ColumnCount == 0)
        return;
      int columnCount = 0;
      int remainWidth = 0;
      int usedWidth   = 0;
      int vsWidth     = 0;
      // Each column is measured once by its displayed cells and then fixed at that width, so later
      // widths start from content size.
      for (int i = 0; i < dgv.Columns.Count; i++)
      {
        dgv.Columns[i].MinimumWidth      = 2;
        dgv.Columns[i].AutoSizeMode      = DataGridViewAutoSizeColumnMode.DisplayedCells;
        int width                        = dgv.Columns[i].Width;
        dgv.Columns[i].AutoSizeMode      = DataGridViewAutoSizeColumnMode.None;
        dgv.Columns[i].Width             = width;
      }
      for (int i = 0; i < dgv.Columns.Count; i++)
      {
        if (dgv.Columns[i].Visible && col != i)
        {
          usedWidth                       = usedWidth + dgv.Columns[i].Width;
          columnCount                     =  columnCount + 1;
        }
      }

      // The vertical scrollbar width is reserved only when visible rows are taller than the grid.
      if (dgv.Height < dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible))
      { vsWidth  = SystemInformation.VerticalScrollBarWidth; }
      else
      { vsWidth  = 0; }
      // Example: grid 800 wide, five other visible columns using 500, col 40 wide and no
      // scrollbar. That leaves remainWidth = 260, so each of the five columns grows by 52. A
      // negative remainder leaves the widths as measured.
      remainWidth                        =  dgv.Width - usedWidth - dgv.Columns[col].Width - vsWidth;
      if (remainWidth < 0)
        return;
      for (int i = 0; i < dgv.Columns.Count; i++)
      {
        if (dgv.Columns[i].Visible && col != i)
        {
          // Integer division drops leftover pixels. Raising MinimumWidth to the new width stops
          // these columns from shrinking later.
          dgv.Columns[i].Width       += (remainWidth / columnCount);
          dgv.Columns[i].MinimumWidth = dgv.Columns[i].Width;
        }
      }
      dgv.Columns[col].AutoSizeMode  = DataGridViewAutoSizeColumnMode.DisplayedCells;

    }
    /// <summary>
    /// The English headers also document the column layout used throughout: 0 serial, 1 debit, 2
    /// credit, 3 account code, 4 account name, 5 details.
    /// </summary>
    private void En_colName()
    {
      dgvSideEnt.Columns[0].HeaderText  = "SN";
      dgvSideEnt.Columns[1].HeaderText  = "Debit";
      dgvSideEnt.Columns[2].HeaderText  = "Credit";   
      dgvSideEnt.Columns[3].HeaderText  = "Acc Code";
      dgvSideEnt.Columns[4].HeaderText  = "Acc Name";
      dgvSideEnt.Columns[5].HeaderText  = "Details";

    }
    private void resize_dgv(DataGridView dgv)
    {

      if (dgv.Columns.Count == 0)
        return;
      // Sorting is turned off so rows stay in entry order, which row_num, the row moves and the
      // totals row depend on.
      foreach (DataGridViewColumn c in dgvSideEnt.Columns)
      {
        c.SortMode = DataGridViewColumnSortMode.NotSortable;
      }
      read();
      if (Settings.Default.language == "en")
        En_colName();
      auto_size_col(dgvSideEnt, 0);
    }

    /// <summary>
    /// Writes 1-based serials as strings in column 0 of every row, including the last one.
    /// CellPainting draws this value for each row.
    /// </summary>
    private void row_num(DataGridView dgv)
    {
      foreach (DataGridViewRow row in dgv.Rows)
      {
        row.Cells[0].Value = (row.Index + 1).ToString();
      }

    }

    #region dgvSideEnt_events

    #region custimize dgv

    /// <summary>
    /// Owner-draws three kinds of cell: header cells, column 0 cells and every cell of the last
    /// row. Setting e.Handled stops the default painting for those cells. Any exception, such as no
    /// current cell, is swallowed and that cell falls back to default painting.
    /// </summary>
    private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        SolidBrush brush    = new SolidBrush(Color.Black);
        int currentCell     = dgvSideEnt.CurrentCell.ColumnIndex;
        StringFormat format = new StringFormat();
        format.Alignment    = StringAlignment.Center;
        int x;
        int y               = e.CellBounds.Y;
        x                   = e.CellBounds.X;
        int w               = e.CellBounds.Width;
        int h               = e.CellBounds.Height;
        // Text is drawn 5 pixels below the cell top and centered horizontally; the border uses the
        // grid line color.
        RectangleF rect     = new RectangleF(x, y + 5, w, h);
        Pen p               = new Pen(dgvSideEnt.GridColor, 1);
        for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
        {
          if (e.RowIndex < 0 && e.ColumnIndex == i)
          {
            Font f          = new Font(
              "Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
            // In edit mode the current cell's column header gets the selected background image and
            // blue text.
            if (i == currentCell && edit == 1)
              brush         = new SolidBrush(Color.Blue);
            else
              brush         = new SolidBrush(Color.Black);
            if (i == currentCell && edit == 1)
              e.Graphics.DrawImage(Resources.selectedColumn, e.CellBounds);
            else
              e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
            e.Graphics.DrawString(
             dgvSideEnt.Columns[i].HeaderText, f, brush, rect, format);
            e.Graphics.DrawRectangle(p, x, y, w, h);
            e.Handled       = true;
            brush.Dispose();
          }

        }
        for (int i = 0; i < dgvSideEnt.RowCount; i++)
        {
          // Draws the serial number from column 0 over the background image. For the last row this
          // is painted over again by the loop below.
          if (e.RowIndex == i && e.ColumnIndex == 0)
          {
            Font f          = new Font(
              "Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
            brush           = new SolidBrush(Color.Black);
            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
            e.Graphics.DrawString(
              dgvSideEnt.Rows[i].Cells[0].Value.ToString(), f, brush, e.CellBounds, format);
            e.Handled       = true;
            brush.Dispose();
          }
        }

        for (int i = 0; i < dgvSideEnt.ColumnCount; i++)
        {
          // The last row is drawn as a totals row: column 1 shows txtDebitTotal1, column 2 shows
          // txtCreditTotal1, column 5 shows a caption, and the other cells show only background
          // and border.
          if (e.RowIndex == dgvSideEnt.Rows.Count - 1 && e.ColumnIndex == i)
          {
            Font f          = new Font(
              "Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
            brush           = new SolidBrush(Color.Black);
            e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
            if (i == 1)
              e.Graphics.DrawString(txtDebitTotal1.Text, f, brush, rect, format);
            if (i == 2)
              e.Graphics.DrawString(txtCreditTotal1.Text, f, brush, rect, format);
            if (i == 5)
              e.Graphics.DrawString("مجـــاميــع", f, brush, rect, format);
            e.Graphics.DrawRectangle(p, x, y, w, h);
            e.Handled       = true;
            brush.Dispose();
          }
        }
         
      }
      catch { }
    }

    #endregion custimize dgv
    #region copmontent

    /// <summary>
    /// Balances the voucher on the current row. It zeroes the row's debit and credit, recalculates,
    /// and in edit mode moves the remaining difference into that row. For example, a balance of
    /// -150 sets debit to 150 and blanks credit, while +150 sets credit to 150.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      int row = 0;
      try
      {
        row                               = dgvSideEnt.CurrentCell.RowIndex;
        dgvSideEnt.Rows[row].Cells[1].Value = "0";
        dgvSideEnt.Rows[row].Cells[2].Value = "0";
        call_balance();

        if (edit == 1)
        {
          call_balance();
          if (Convert.ToDecimal(txtBalance.Text) < 0)
          {
            dgvSideEnt.Rows[row].Cells[2].Value = "";
            dgvSideEnt.Rows[row].Cells[1].Value = (Convert.ToDecimal(txtBalance.Text) * -1).ToString();
          }
          if (Convert.ToDecimal(txtBalance.Text) > 0)
          {
            dgvSideEnt.Rows[row].Cells[1].Value = "";
            dgvSideEnt.Rows[row].Cells[2].Value = txtBalance.Text;
          }
          call_balance();
        }
      }
      catch { }
    }
    private void btnDelRow_Click(object sender, EventArgs e)
    {

      // When the grid holds only the totals row there is nothing to delete.
      if (dgvSideEnt.Rows.Count == 1)
        return;
      frmTowBtn.get_TowBtn.lblText.Text       = "الغاء سطر /اسطر ؟";
      frmTowBtn.get_TowBtn.lblText.ForeColor  = Color.Red;
      frmTowBtn.get_TowBtn.lblText.BackColor  = SystemColors.GradientInactiveCaption;
      frmTowBtn.get_TowBtn.ShowDialog();
      // select == 0 is the cancel answer of the two-button confirmation.
      if (frmTowBtn.get_TowBtn.select == 0)
        return;
      try
      {

        foreach (DataGridViewRow r in dgvSideEnt.SelectedRows)
        {

          // The last row is the totals row and is never removed, even when selected.
          if (r.Index == dgvSideEnt.Rows.Count - 1)
          {
          }
          else
            dgvSideEnt.Rows.Remove(r);
        }
        row_num(dgvSideEnt);

      }
      catch { }

    }
    /// <summary>
    /// In edit mode, copies the current column's value from the nearest row above whose cell is not
    /// empty. Example: at row 5 with rows 4 and 3 empty, the loop walks row down to 3 and the value
    /// comes from row 2. At the top row the lookup throws and is swallowed.
    /// </summary>
    private void btnDuplicate_Click(object sender, EventArgs e)
    {
      try
      {
        if (edit == 1)
        {
          int row                         = dgvSideEnt.CurrentCell.RowIndex;
          int col                         = dgvSideEnt.CurrentCell.ColumnIndex;
          for (int i = 0; i < dgvSideEnt.Rows.Count; i++)
          {
            if (dgvSideEnt.Rows[row - 1].Cells[col].Value.ToString() == string.Empty)
              row = row - 1;
          }
          dgvSideEnt.CurrentRow.Cells[col]
            .Value                        = dgvSideEnt.Rows[row - 1].Cells[col].Value;
          // Account code (3) and account name (4) are copied as a pair so the two stay consistent.
          if (col == 3)
          {
            dgvSideEnt.CurrentRow.Cells[col].Value
                                          = dgvSideEnt.Rows[row - 1].Cells[col].Value;
            dgvSideEnt.CurrentRow.Cells[col + 1]
              .Value                      = dgvSideEnt.Rows[row - 1].Cells[col + 1].Value;
          }
          if (col == 4)
          {
            dgvSideEnt.CurrentRow.Cells[col]
              .Value                      = dgvSideEnt.Rows[row - 1].Cells[col].Value;
            dgvSideEnt.CurrentRow.Cells[col - 1]
              .Value                      = dgvSideEnt.Rows[row - 1].Cells[col - 1].Value;
          }
       }
      }
      catch { }
    }
    private void btnDuplicateAll_Click(object sender, EventArgs e)
    {
      int row = dgvSideEnt.CurrentCell.RowIndex;
      int col = dgvSideEnt.CurrentCell.ColumnIndex;
      try
      {
        if (edit == 1)
        {
          // Copies the current cell's value down the same column into every later row, including
          // the last one.
          for (int i = row + 1; i < dgvSideEnt.RowCount; i++)
            dgvSideEnt.Rows[i].Cells[col].Value
                = dgvSideEnt.Rows[row].Cells[col].Value;
        }
      }
      catch { }
    }
    private void btnInertRow_Click(object sender, EventArgs e)
    {
      if (edit == 1)
      {
        // Adding a row to dt1 and rebinding makes room at the bottom for the rows shifted down
        // below.
        dt1.Rows.Add();

        dgvSideEnt.DataSource             = dt1;
        int row                           = dgvSideEnt.CurrentCell.RowIndex;
        // Shifts each row below the cursor down by one, copying formatted text, so moved values
        // become strings. Example: with 6 rows after the add and the cursor on row 2, rows 5, 4
        // and 3 take the values of rows 4, 3 and 2.
        for (int i = dgvSideEnt.RowCount - 1; i > row; i--)
        {
          for (int j = 0; j < dgvSideEnt.Columns.Count; j++)
          {
            dgvSideEnt.Rows[i].Cells[j].Value
              = dgvSideEnt.Rows[i - 1].Cells[j].FormattedValue.ToString();
          }
        }
        // The vacated row is blanked from column 1 on; its serial in column 0 is rewritten by
        // row_num.
        for (int j = 1; j < dgvSideEnt.Columns.Count; j++)
        {

          dgvSideEnt.Rows[row].Cells[j].Value ="";
        }
        row_num(dgvSideEnt);
      }
    }
    private void btnMoveUp_Click(object sender, EventArgs e)
    {
      try
      {
        // Moves happen only in edit mode, but serials are renumbered either way.
        if (edit == 1)
          row_up();

        row_num(dgvSideEnt);
      }
      catch { }
    }
    private void btnMoveDown_Click(object sender, EventArgs e)
    {
      try
      {
        if (edit == 1)
          row_down();

        row_num(dgvSideEnt);
      }
      catch { }
    }
    /// <summary>
    /// Swaps every cell of the selected row with the row above, then moves the selection up with it
    /// so repeated clicks keep moving the same line. It needs a selected row, and the first row
    /// does not move.
    /// </summary>
    private void row_up()
    {
      if (dgvSideEnt.SelectedRows[0].Index != 0)
      {

        for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
        {
          object temp                     = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
          dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value
                                          = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value;
          dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index - 1].Value
                                          = temp;
        }
        int tr                            = dgvSideEnt.SelectedRows[0].Index;
        dgvSideEnt.ClearSelection();
        dgvSideEnt.Rows[tr - 1].Selected  = true;
      }
    }
    private void row_down()
    {
      // Stops one row before the end so a line is never swapped into the totals row.
      if (dgvSideEnt.SelectedRows[0].Index != dgvSideEnt.Rows.Count - 2)
      {

        for (int i = 0; i < dgvSideEnt.Columns.Count; i++)
        {
          object temp                     = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value;
          dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index].Value
                                          = dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value;
          dgvSideEnt[i, dgvSideEnt.SelectedRows[0].Index + 1].Value
                                          = temp;
        }
        int tr                            = dgvSideEnt.SelectedRows[0].Index;
        dgvSideEnt.ClearSelection();
        dgvSideEnt.Rows[tr + 1].Selected  = true;
      }
    }
    /// <summary>
    /// The context menu items forward to their toolbar buttons through PerformClick, so each
    /// action's logic exists once.
    /// </summary>
    private void toolStripMenuItem1_Click(object sender, EventArgs e)
    {
      btnDelRow.PerformClick();
    }
    private void حشرسطرعندالمؤشرToolStripMenuItem_Click(object sender, EventArgs e)
    {
      btnInertRow.PerformClick();
    }
    private void نقلالسطرإلىأعلىToolStripMenuItem_Click(object sender, EventArgs e)
    {
      btnMoveUp.PerformClick();
    }
    private void نقلالسطرإلىأسفلToolStripMenuItem_Click(object sender, EventArgs e)
    {
      btnMoveDown.PerformClick();
    }


    #endregion copmontent
    #region test row

    /// <summary>
    /// In edit mode, clicking the serial column switches to whole-row selection so deletes and
    /// moves act on selected rows. Any other column returns to RowHeaderSelect for cell editing. If
    /// there is no current cell, col stays 0.
    /// </summary>
    private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      int col = 0;
      try
      {
        col = dgvSideEnt.CurrentCell.ColumnIndex;
      }
      catch { }
      if (col == 0 && edit == 1)
      {
        dgvSideEnt.SelectionMode        = DataGridViewSelectionMode.FullRowSelect;
      }
      else if (edit == 1)
      {
        dgvSideEnt.SelectionMode        = DataGridViewSelectionMode.RowHeaderSelect;
      }
    }
    /// <summary>
    /// Only a double-click on the account code column (3) does anything: in edit mode, and not on
    /// the totals row, it opens the account search.
    /// </summary>
    private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (dgvSideEnt.RowCount == 0)
        return;
      int row                           = dgvSideEnt.CurrentCell.RowIndex;
      if (e.RowIndex != -1)
      {

        switch (e.ColumnIndex)
        {
          case 3:
            if (edit == 1 && dgvSideEnt.CurrentCell.RowIndex != dgvSideEnt.Rows.Count - 1)
            {

              frmAccNameSearch.get_AccNameSearch.mode
                                          = 1;
              frmAccNameSearch.get_AccNameSearch.txtSearch.Clear();
              // A code already in the cell is stored in Settings.Default.AccID before the search
              // dialog opens.
              if (dgvSideEnt.Rows[row].Cells[3].FormattedValue.ToString() != string.Empty)
                Settings.Default.AccID    = dgvSideEnt.Rows[row].Cells[3].FormattedValue.ToString();
              frmAccNameSearch.get_AccNameSearch.ShowDialog();
              if (frmAccNameSearch.get_AccNameSearch.select == 1)
              {
                try
                {

                  // Commits any pending edit before the code and name are written from the
                  // dialog's current row (cells 0 and 1), then the widths are refitted.
                  dgvSideEnt.NotifyCurrentCellDirty(true);
                  dgvSideEnt.EndEdit();

                  dgvSideEnt.Rows[row].Cells[3]
                    .Value                = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                  dgvSideEnt.Rows[row].Cells[4]
                    .Value                = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
                  auto_size_col(dgvSideEnt, 0);
                }
                catch { }
              }

            }
                break;
        }
      }
    }
    #endregion test row
    #region click cell
    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Edits outside edit mode do not trigger renumbering or recalculation.
      if (edit == 0)
        return;
      row_num(dgvSideEnt);
      call_balance();
      int col                           = dgvSideEnt.CurrentCell.ColumnIndex;
      if (edit == 1)
        auto_size_col(dgvSideEnt, 0);
    }
    private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      int col                           = dgvSideEnt.CurrentCell.ColumnIndex;
      int row                           = dgvSideEnt.CurrentCell.RowIndex;

      // In edit mode the entered cell and its column header are highlighted. The serial column is
      // left alone; CellLeave clears the styles again.
      if (col != 0 && edit == 1)
      {
        DataGridViewColumn dg           = dgvSideEnt.Columns[col];
        dg.HeaderCell.Style.BackColor   = Color.Orange;
        dg.HeaderCell.Style.ForeColor   = Color.Blue;
        dgvSideEnt.CurrentCell.Style.BackColor
                                        = Color.Yellow;
        dgvSideEnt.CurrentCell.Style.ForeColor
                                        = Color.Blue;
      }
    }
    private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
      // Moving focus back to the grid before EndEdit pulls it out of an open editing control.
      if (dgvSideEnt.IsCurrentCellInEditMode)
      {
        dgvSideEnt.Focus();
      }


      dgvSideEnt.EndEdit();
      try
      {
        int col                         = dgvSideEnt.CurrentCell.ColumnIndex;
        int row                         = dgvSideEnt.CurrentCell.RowIndex;
        if (col != 0)
        {
          DataGridViewColumn dg         = dgvSideEnt.Columns[col];
          dg.HeaderCell.Style.BackColor = SystemColors.ButtonFace;
          dgvSideEnt.CurrentCell.Style.BackColor
                                        = Color.White;
          dg.HeaderCell.Style.ForeColor = Color.Black;
          dgvSideEnt.CurrentCell.Style.ForeColor
                                        = Color.Black;
        }
        if (edit == 1)
        {
          // Reformats the current row's debit and credit with the decimal pattern in Point_DT
          // column 18 before the numeric check below.
          Decimal_Point(1, 18);
          Decimal_Point(2, 18);
        }
      }
      catch { }
        // Removing every cell's own style clears the highlight set in CellEnter, wherever it was.
        for (int i = 0; i < dgvSideEnt.RowCount; i++)
          {
            for (int j = 0; j < dgvSideEnt.ColumnCount; j++)
              {
                 if (dgvSideEnt.Rows[i].Cells[j].HasStyle)
                 {
                      dgvSideEnt.Rows[i].Cells[j].Style = null;
                 }
              }
          }

      // An account code not found in the main form's account card table, empty codes included, is
      // cleared together with its name, so only known codes stay in the grid.
      if(  frmMain.get_main.AccCard.Select("الرمز = '" + 
        sqlText(dgvSideEnt.CurrentRow.Cells[3].FormattedValue) + "'").Length == 0)
      {
        dgvSideEnt.CurrentRow.Cells[3].Value = "";
        dgvSideEnt.CurrentRow.Cells[4].Value = "";

      }

      // Any debit or credit that still does not parse as a number is blanked before the balance is
      // recalculated.
      chk_numiric(1);
      chk_numiric(2);

      call_balance();
    }
    private void chk_numiric(int cell)
    {
      dgvSideEnt.EndEdit();
      decimal value;
      // decimal.TryParse accepts group separators, so values already formatted like "1,234.50"
      // pass.
      bool isNum                        = decimal.TryParse(dgvSideEnt.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
      if (!isNum)
        dgvSideEnt.CurrentRow.Cells[cell].Value
                                        = "";
    }
    /// <summary>
    /// cell is the grid column and col is the Point_DT column holding the decimal pattern. For
    /// example, "1234.5" with pattern "00" becomes "1,234.50". Non-numeric text is left unchanged.
    /// </summary>
    private void Decimal_Point(int cell,int col)
    {
      dgvSideEnt.EndEdit();
      decimal value;
      bool isNum                        = decimal.TryParse(dgvSideEnt.CurrentRow.Cells[cell].FormattedValue.ToString(), out value);
      if (isNum)
        dgvSideEnt.CurrentRow.Cells[cell].Value
                                        = Convert.ToString(
                                            string.Format("{0:#,0." + Point_DT.Rows[0][col] + "}", Convert.ToDecimal(
                                            dgvSideEnt.CurrentRow.Cells[cell].Value.ToString())));
    }

    #endregion click cell
    private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        DataGridViewCell cell           = dgvSideEnt.Rows[e.RowIndex].Cells[e.ColumnIndex];
        // The tooltip shows the cell's formatted value. Null values and header cells throw, the
        // catch swallows it, and the tooltip stays as it was.
        cell.ToolTipText                = e.Value.ToString();
      }
      catch { }
    }
    private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.RowIndex == -1)
      {
        int col                         = dgvSideEnt.Columns[e.ColumnIndex].Index;
        frmColumnsSearch frmColumnsSearch
                                        = new frmColumnsSearch();
        // Debit and credit are marked numeric for the search form. Read-only columns set
        // enable_replace to 1.
        if (col == 1 || col == 2)
          frmColumnsSearch.isNum        = true;
        if (dgvSideEnt.Columns[col].ReadOnly)
          frmColumnsSearch.enable_replace
                                        = 1;

        frmColumnsSearch.lblColName.Text
                                        = dgvSideEnt.Columns[col].Name;
        frmColumnsSearch.dgv            = dgvSideEnt;
        frmColumnsSearch.selectedRow    = dgvSideEnt.CurrentCell.RowIndex;
        frmColumnsSearch.col            = dgvSideEnt.Columns[e.ColumnIndex].Index;
        // Any open form registered as "frmColumnsSearch" is closed first, so only one search
        // window stays open. The new one is shown modeless and owned by this form.
        Form frmTosearch                = System.Windows.Forms.Application.OpenForms["frmColumnsSearch"];
        if (frmTosearch != null) frmTosearch.Close();
        frmColumnsSearch.Show(this);

      }
    }
    #endregion dgvSideEnt_events


    #endregion sandsedit
  }
}
