/*
 * Button handlers of the production-request voucher form. New and duplicate both fetch the next
 * internal id and entry number and write a header through AddPrdRequestNo straight away. They then
 * switch to edit mode with enable_btn, which also reserves the document for this machine.
 * Disable_btn releases that reservation and returns to browse mode. edit == 1 gates all
 * row-editing buttons. The book in txtBookNo drives numbering and navigation, and the grid is
 * bound to dt1. Column 11 holds a per-line flag: edit warns when any flag is set, and duplicate
 * clears the flags.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
  public partial class frmPrdRequist : Form
  {
    private void btnNew_Click(object sender, EventArgs e)
    {
      // A true result from UserCmdMsg ends the handler before anything is read or written.
      if (gen.UserCmdMsg("32", 2))
        return;
      // Column 4 of the current user's first row from chech_admin_user is read as a boolean. When
      // it is true, the user is refused with the read-only message.
      if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
      {
        frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        return;
      }
      // The document name is the prefix of the document code built below, so an empty name is
      // refused before any number is taken.
      if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
      {
        frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح" + "\n" + "The Document Name is Invalid";
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        return;
      }
      // When column 12 of get_owner's first row is true, the voucher date is reset to now.
      // Otherwise the date left on screen is kept.
      if (Convert.ToBoolean((gen.get_owner()).Rows[0][12].ToString()))
        dtpDate.Value = DateTime.Now;
      edit = 1;
      printed = false;
      // The internal id is fetched before the entry number, because LastDocSerial below takes it
      // as input.
      txtLastIntID.Text = acc.get_PrdRequestNo_ID().Rows[0][0].ToString();
      // A result of 1 from get_PrdRequestNo_no means the book's start number is used. Example:
      // with a start number of 500, a result of 1 gives entry 500, and a result of 7 gives 7.
      if (Convert.ToInt32(acc.get_PrdRequestNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
        txtEntNo.Text = txtStartNo.Text;
      else
        txtEntNo.Text = acc.get_PrdRequestNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
      // When IsDocStartFromOne is true, LastDocSerial replaces whichever number was chosen above.
      if (Einvoice.IsDocStartFromOne())
        txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
      // Example: document name PR, book 3 and entry 15 give PR3/15.
      txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
      // The header is written here, before any line exists. It carries the store texts still shown
      // from the previous voucher, because they are cleared only after this call.
      acc.AddPrdRequestNo(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text, txtBookNo.Text, txtLastIntID.Text, btnSrcStor.Text, btnTrgStor.Text, txtBookName.Text, txtStartNo.Text);
      txtRemarks.Clear();
      btnTrgStor.Text = "";
      btnSrcStor.Text = "";
      // Clearing the rows or columns of a data-bound grid throws; the empty catch lets the
      // unbinding and rebinding below go on.
      try
      {
        DGV_voucher.Rows.Clear();
        DGV_voucher.Columns.Clear();
      }
      catch
      {
      }
      DGV_voucher.DataSource = null;
      // dt is reread for this book so that its row count includes the header just added.
      dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
      dt1 = acc.get_last_PrdRecuestDetales(txtLastIntID.Text);
      // New lines get false in column 11 instead of a null value, so blank lines start with the
      // flag cleared.
      dt1.Columns[11].DefaultValue = false;
      // Ten empty lines are added so the user can type straight into the new voucher.
      for (int i = 0; i < 10; i++)
        dt1.Rows.Add();
      DGV_voucher.DataSource = dt1;
      resize_dgv(DGV_voucher);
      row_num(DGV_voucher);
      write();
      try
      {
        // The position is the number of vouchers in the book, which places the new one last; if
        // the count fails, it falls back to 1.
        txtPosition.Text = dt.Rows.Count.ToString();
      }
      catch
      {
        txtPosition.Text = "1";
      }
      call_balance();
      enable_btn();
      // The attachment pane is refreshed only when it is shown, pointing it at the new document
      // code.
      if (tabControl2.Visible)
      {
        DocNovigatAttach.Doc = txtDoc.Text;
        DocNovigatAttach.get_attachNovigate();
      }
    }
    private void enable_btn()
    {
      // Edit mode: it always returns to the first tab, marks the document reserved with
      // DocRes(..., true) and shows this machine's name in lblRes. Disable_btn is the matching
      // call that clears the mark.
      if (tabControl1.SelectedIndex != 0)
        tabControl1.SelectedIndex = 0;
      lblRes.Visible = true;
      lblRes.Text = "محجوز من قبل الجهاز " + System.Environment.MachineName;
      gen.DocRes(txtLastIntID.Text, "PrdRecuest", true);
      btnAddGroup.Enabled = true;
      btnTrgStor.Enabled = true;
      btnSrcStor.Enabled = true;
      btnDeleteAll.Enabled = false;
      btnAddAttach.Enabled = true;
      btnDuplicateAll.Enabled = true;
      btnPrint.Enabled = false;
      btnDuplicatVocher.Enabled = false;
      txtRemarks.Enabled = true;
      dtpDate.Enabled = true;
      btnSave.Enabled = true;
      btnEdit.Enabled = false;
      btnNew.Enabled = false;
      btnBook.Enabled = false;
      btnDelete.Enabled = false;
      btnDelRow.Enabled = true;
      btnDuplicate.Enabled = true;
      btnInertRow.Enabled = true;
      btnNext.Enabled = false;
      btnBack.Enabled = false;
      txtPosition.Enabled = false;
      btnMoveUp.Enabled = true;
      btnMoveDown.Enabled = true;
      btnLastest.Enabled = false;
      btnfirstest.Enabled = false;
      btnAddNewRow.Enabled = true;
      btnEmportFromExel.Enabled = true;
      btnExportToExel.Enabled = false;
      // A white background shows edit mode; Disable_btn restores ButtonFace.
      BackColor = System.Drawing.Color.White;
      tabPage1.BackColor = System.Drawing.Color.White;
      tabPage3.BackColor = System.Drawing.Color.White;
      DGV_voucher.BackgroundColor = System.Drawing.Color.White;
      btnSort.Enabled = false;
      btnChkSort.Enabled = false;
      btnPrintGroup.Enabled = false;
    }
    private void Disable_btn()
    {
      // Browse mode: releases the reservation with DocRes(..., false) and hides lblRes. It
      // disables txtEntNo and enables btnReload, neither of which enable_btn touches.
      lblRes.Visible = false;
      gen.DocRes(txtLastIntID.Text, "PrdRecuest", false);
      btnAddGroup.Enabled = false;
      btnTrgStor.Enabled = false;
      btnSrcStor.Enabled = false;
      btnDeleteAll.Enabled = true;
      btnDuplicateAll.Enabled = false;
      btnReload.Enabled = true;
      btnDuplicatVocher.Enabled = true;
      txtEntNo.Enabled = false;
      txtRemarks.Enabled = false;
      dtpDate.Enabled = false;
      btnSave.Enabled = false;
      btnNew.Enabled = true;
      btnDelete.Enabled = true;
      txtPosition.Enabled = true;
      btnEdit.Enabled = true;
      btnBook.Enabled = true;
      btnDelRow.Enabled = false;
      btnDuplicate.Enabled = false;
      btnInertRow.Enabled = false;
      btnPrint.Enabled = true;
      btnMoveUp.Enabled = false;
      btnMoveDown.Enabled = false;
      btnAddNewRow.Enabled = false;
      btnExportToExel.Enabled = true;
      btnEmportFromExel.Enabled = false;
      tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
      tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
      BackColor = System.Drawing.SystemColors.ButtonFace;
      DGV_voucher.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
      btnSort.Enabled = true;
      btnChkSort.Enabled = true;
      btnPrintGroup.Enabled = true;
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      // The same permission and read-only checks as new, with a different argument to UserCmdMsg.
      if (gen.UserCmdMsg("32", 3))
        return;
      if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
      {
        frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        return;
      }

      // A row from ChkDocRes means the voucher is already reserved. The machine name in its column
      // 0 is shown and editing stops; the query is run again to build the message.
      if (gen.ChkDocRes(txtLastIntID.Text, "PrdRecuest").Rows.Count > 0)
      {
        frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "PrdRecuest").Rows[0][0].ToString();
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        return;
      }

      // Counts lines whose column 11 is true. The loop stops one short of Rows.Count, so the
      // grid's last row is not checked.
      int finishedChange = 0;    
      for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
      {
        if (Convert.ToBoolean(DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString()))
          finishedChange++;
      }
      // Any flagged line first shows a warning and then asks for confirmation; only a select of 1
      // continues into edit mode.
      if (finishedChange > 0)
      {
        frmOK.get_Ok.lblText.Text = "بعض بنود الطلبية تمت فوترتها";
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        frmTowBtn.get_TowBtn.lblText.Text = "تعديل الطلبية على مسؤليتك ؟";
        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
        frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
        frmTowBtn.get_TowBtn.ShowDialog();
        if (frmTowBtn.get_TowBtn.select != 1)
          return;
      }

      // An empty grid gets ten blank lines before editing starts.
      if (DGV_voucher.Rows.Count == 0)
      {
        for (int i = 0; i < 10; i++)
          dt1.Rows.Add();
        DGV_voucher.DataSource = dt1;
      }

      // dt is reread for the current book before the form switches into edit mode.
      dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
      resize_dgv(DGV_voucher);
      row_num(DGV_voucher);
      edit = 1;
      enable_btn();
      write();
    }

    private void btnBook_Click(object sender, EventArgs e)
    {
      frmPrdRequistBook b = new frmPrdRequistBook();

      // The current book number is stored in the user settings and saved before the picker opens.
      Properties.Settings.Default.prdRequestBook = txtBookNo.Text;
      Properties.Settings.Default.Save();

      b.ShowDialog();
      if (b.select == 1)
      {
        try
        {
          // BookPasswordRequr gates the chosen book; when it returns false, every field is left
          // unchanged.
          if (!gen.BookPasswordRequr(b.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "PrdRecuest"))
          { return; }
          // Cells 0, 1 and 2 of the picked row fill the book label, txtBookNo, txtBookName and
          // txtStartNo. Note that txtBookNo takes cell 0 and txtStartNo takes cell 2.
          txtBook.Text = "دفتر :" + b.dataGridView1.CurrentRow.Cells[0].Value.ToString();
          txtBook.Text += " - " + b.dataGridView1.CurrentRow.Cells[1].Value.ToString();
          txtBookNo.Text = b.dataGridView1.CurrentRow.Cells[0].Value.ToString();
          txtStartNo.Text = b.dataGridView1.CurrentRow.Cells[2].Value.ToString();
          txtBookName.Text = b.dataGridView1.CurrentRow.Cells[1].Value.ToString();
          btnNew.Enabled = true;
          btnPrint.Enabled = true;
          btnDuplicatVocher.Enabled = true;
          btnAddAttach.Enabled = true;
          dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
          get_last_pruch_deteles();
          read_option();
          read_col_option();
        }
        catch
        {
          // Any failure above, such as having no current row, shows the message, reopens the
          // picker once and disables the record buttons.
          frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
          frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
          frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
          frmOK.get_Ok.ShowDialog();
          b.ShowDialog();
          btnNew.Enabled = false;
          btnEdit.Enabled = false;
          btnDelete.Enabled = false;
          btnPrint.Enabled = false;
          btnDuplicatVocher.Enabled = false;
          btnAddAttach.Enabled = false;
        }
      }
      try
      {
        if (b.select == 1)
        {
          btnBack.Enabled = false;
          btnNext.Enabled = false;
          // The position is set to the last voucher of the book. An empty book gives 0, which is
          // shown as 1.
          position = dt.Rows.Count - 1;
          txtPosition.Text = (position + 1).ToString();
          if (txtPosition.Text == "0")
            txtPosition.Text = "1";
          btnBack.Enabled = false;
          btnfirstest.Enabled = false;
          btnNext.Enabled = false;
          btnLastest.Enabled = false;
          // Next and last are enabled only when the position is before the end; back and first
          // only past the first voucher. With a single voucher, all four stay disabled.
          if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
          {
            btnNext.Enabled = true;
            btnLastest.Enabled = true;
          }
          if (Convert.ToInt32(txtPosition.Text) > 1)
          {
            btnBack.Enabled = true;
            btnfirstest.Enabled = true;
          }
          get_last_pruch_no();
          get_last_pruch_deteles();
        }
      }
      catch
      {
      }
      // With no vouchers in the book, the form is reset to two blank lines and the record-level
      // buttons are disabled.
      if (dt.Rows.Count > 0)
      {
        btnEdit.Enabled = true;
        btnDelete.Enabled = true;
        btnPrint.Enabled = true;
        btnDuplicatVocher.Enabled = true;
        btnExportToExel.Enabled = true;
        btnAccStatment.Enabled = true;
        btnAddAttach.Enabled = true;
      }
      else
      {
        btnEdit.Enabled = false;
        btnDelete.Enabled = false;
        btnPrint.Enabled = false;
        btnDuplicatVocher.Enabled = false;
        btnExportToExel.Enabled = false;
        btnAccStatment.Enabled = false;
        btnAddAttach.Enabled = false;
        txtRemarks.Clear();
        btnTrgStor.Text = "";
        btnSrcStor.Text = "";
        dt1.Rows.Clear();
        dt1.Rows.Add();
        dt1.Rows.Add();
        call_balance();
        DGV_voucher.DataSource = dt1;
        txtEntNo.Clear();
      }
    }

    private void btnReload_Click(object sender, EventArgs e)
    {
      // Rereads the owner settings into Point_DT, which Decimal_Point_AddGrp uses for its number
      // formats.
      Point_DT = gen.get_owner();
      btnNext.Enabled = false;
      btnBack.Enabled = false;
      btnLastest.Enabled = false;
      btnfirstest.Enabled = false;
      set_optons();
      // Outside edit mode the voucher is loaded again; while editing, load is skipped and only the
      // column options are reread.
      if (edit == 0)
        load();
      else
        read_col_option();
      tabControl1.SelectedIndex = 0;
      auto_size_col(DGV_voucher, 0);
    }

    private void btnDuplicatVocher_Click(object sender, EventArgs e)
    {
      if (gen.UserCmdMsg("32", 2))
        return;
      set_optons();
      if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
      {
        frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        frmOK.get_Ok.ShowDialog();
        return;
      }
      // Duplicating keeps the lines on screen and, after a confirmation, saves them under a new
      // number.
      frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
      frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
      frmTowBtn.get_TowBtn.ShowDialog();
      if (frmTowBtn.get_TowBtn.select == 1)
      {
        // Outside the simplified edition, a book is picked. In the simplified edition, the book
        // values are fixed to 1 and the book button is hidden.
        if(!gen.IsSimpyfiedEddition())
        {
          frmPrdRequistBook book = new frmPrdRequistBook();
          book.ShowDialog();
          try
          {
            if (book.select == 1)
            {
              if (!gen.BookPasswordRequr(book.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "PrdRecuest"))
              { return; }
              txtBook.Text = "دفتر :" + book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
              txtBook.Text += " - " + book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
              txtBookNo.Text = book.dataGridView1.CurrentRow.Cells[0].Value.ToString();
              txtStartNo.Text = book.dataGridView1.CurrentRow.Cells[2].Value.ToString();
              txtBookName.Text = book.dataGridView1.CurrentRow.Cells[1].Value.ToString();
              read_option();
              read_col_option();
              // On each copied line, column 11 is set back to False and column 10 is emptied, so
              // the copy does not keep those values from the shown voucher.
              for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
              {
                DGV_voucher.Rows[i].Cells[11].Value = "False";
                DGV_voucher.Rows[i].Cells[10].Value = "";
              }
            }
          }
          catch
          {
          }
          // Cancelling the book picker stops here, before any number is taken or any header is
          // written.
          if (book.select == 0)
            return;
        }
        else
        {
          btnBook.Visible = false;
          txtBookNo.Text = "1";
          txtStartNo.Text = "1";
          txtBookName.Text = "1";
          txtBook.Text = "1";
          read_option();

          for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
          {
            DGV_voucher.Rows[i].Cells[11].Value = "False";
            DGV_voucher.Rows[i].Cells[10].Value = "";
          }
        }

        // From here, the numbering and the header write follow the same steps as new, but the grid
        // keeps the lines already shown.
        edit = 1;
        if (Convert.ToBoolean((gen.get_owner()).Rows[0][12].ToString()))
          dtpDate.Value = DateTime.Now;
        printed = false;
        write();

        txtLastIntID.Text = acc.get_PrdRequestNo_ID().Rows[0][0].ToString();
        if (Convert.ToInt32(acc.get_PrdRequestNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) == 1)
          txtEntNo.Text = txtStartNo.Text;
        else
          txtEntNo.Text = acc.get_PrdRequestNo_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
        if (Einvoice.IsDocStartFromOne())
          txtEntNo.Text = Einvoice.LastDocSerial(txtLastIntID.Text);
        txtDoc.Text = txtDocName.Text + txtBookNo.Text + "/" + txtEntNo.Text;
        acc.AddPrdRequestNo(txtEntNo.Text, dtpDate.Value, txtRemarks.Text, txtDoc.Text, txtBookNo.Text, txtLastIntID.Text, btnSrcStor.Text, btnTrgStor.Text, txtBookName.Text, txtStartNo.Text);
        enable_btn();
        call_balance();
        try
        {
          // The position is the book's new voucher count, so the copy is shown as last; if the
          // count fails, it becomes 1.
          txtPosition.Text = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text)).Rows.Count.ToString();
        }
        catch
        {
          txtPosition.Text = "1";
        }
        txtPosition.Enabled = false;
        btnNext.Enabled = false;
        btnBack.Enabled = false;
        if (tabControl2.Visible)
        {
          DocNovigatAttach.Doc = txtDoc.Text;
          DocNovigatAttach.get_attachNovigate();
        }
      }
    }

    private void btnAddAttach_Click(object sender, EventArgs e)
    {
      frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
      frm.Doc = txtDoc.Text;
      frm.Voucher = "PrdRecuest";
      frm.VoucherID = txtLastIntID.Text;
      frm.ShowDialog();
      // The pane is refreshed only when it is visible and AttAppend is true after the dialog
      // closes.
      if (tabControl2.Visible && frm.AttAppend)
      {
        DocNovigatAttach.Doc = txtDoc.Text;
        DocNovigatAttach.get_attachNovigate();
      }
    }

    private void button1_Click(object sender, EventArgs e)
    {
      frmGetAttachVoucher frm = new frmGetAttachVoucher();
      frm.doc = txtDoc.Text;
      frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
      frm.ShowDialog();
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      // While editing, exit asks first. On yes, it rereads the voucher and returns to browse mode
      // instead of closing. Outside edit mode it closes the form.
      if (edit == 1)
      {
        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟" + "\n" + "Exit Without Saving , Yes?";
        frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
        frmTowBtn.get_TowBtn.ShowDialog();
        if (frmTowBtn.get_TowBtn.select == 1)
        {
          dt = acc.getLastPrdRequestNo(Convert.ToInt32(txtBookNo.Text));
          read();
          Disable_btn();
          // position is zero-based while txtPosition is one-based, so 1 on screen is position 0.
          position = Convert.ToInt32(txtPosition.Text) - 1;
          if (position > 0)
          {
            btnBack.Enabled = true;
            btnfirstest.Enabled = true;
          }
          // The two tests overlap. Example with 5 vouchers: text 4 meets both, and the second,
          // applied last, leaves next enabled; text 5 meets only the first and disables it; text 3
          // enables it.
          if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
          {
            btnNext.Enabled = false;
            btnLastest.Enabled = false;
          }
          if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
          {
            btnNext.Enabled = true;
            btnLastest.Enabled = true;
          }
          if (position == 0)
          {
            btnBack.Enabled = false;
            btnfirstest.Enabled = false;
          }
          edit = 0;
        }
      }
      else
        Close();
    }

    private void btnStorImport_Click(object sender, EventArgs e)
    {
      frmStor f = new frmStor();
      f.ShowDialog();
      // Only the first cell of the picked store row is copied into the button's text, and only
      // when the picker returns select 1.
      if (f.select == 1)
        btnTrgStor.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
    }

    private void btnRakImport_Click(object sender, EventArgs e)
    {
      frmStor f = new frmStor();
      f.ShowDialog();
      if (f.select == 1)
        btnSrcStor.Text = f.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
    }

    private void btnSwtch_Click(object sender, EventArgs e)
    {
      // The first click saves the tab control's bounds and shrinks it to 60% of its width, giving
      // 40% to the attachment pane. The second click restores the saved bounds.
      if (!IsShow)
      {
        tabxL = tabControl1.Location.X;
        tabyL = tabControl1.Location.Y;

        tabH = tabControl1.Size.Height;
        tabW = tabControl1.Size.Width;
        tabControl1.Size = new System.Drawing.Size(Convert.ToInt32(tabW - tabW * 0.4), tabH);
        // Subtracting a negated offset moves X to the right by 40% of the width: a width of 1000
        // at X 10 becomes a width of 600 at X 410.
        tabControl1.Location = new System.Drawing.Point(tabxL - Convert.ToInt32(-(tabW * 0.4)), tabyL);
        tabControl2.Size = new System.Drawing.Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);

        tabControl2.Visible = true;

        IsShow = true;
        // TopLevel must be false before a Form can be added as a child control of the tab page
        // container.
        DocNovigatAttach.TopLevel = false;
        DocNovigatAttach.Size = new System.Drawing.Size(tabControl2.Size.Width, tabControl2.Size.Height);
        DocNovigatAttach.Dock = DockStyle.Fill;
        tabControl2.Controls.Add(DocNovigatAttach);
        DocNovigatAttach.Doc = txtDoc.Text;
        DocNovigatAttach.Show();
        auto_size_col(DGV_voucher, 0);
        btnSwtch.ToolTipText = "اخفاء مرفقات السند";
        btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
        tabPage1.HorizontalScroll.Value = 100;
        tabPage1.PerformLayout();
        DocNovigatAttach.Doc = txtDoc.Text;
        DocNovigatAttach.get_attachNovigate();
      }
      else
      {
        tabControl1.Size = new System.Drawing.Size(tabW, tabH);
        tabControl1.Location = new System.Drawing.Point(tabxL, tabyL);
        tabControl2.Visible = false;
        IsShow = false;
        auto_size_col(DGV_voucher, 0);
        btnSwtch.ToolTipText = "اظهار مرفقات السند";
        btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
      }
    }

    private void btnAddNewRow_Click(object sender, EventArgs e)
    {
      if (edit == 1)
      {
        dt1.Rows.Add();
        DGV_voucher.DataSource = dt1;
        // Rows.Count - 2 is the row above the grid's last row, which the row moves also keep out
        // of reach.
        DGV_voucher.CurrentCell = DGV_voucher[1, DGV_voucher.Rows.Count - 2];
        row_num(DGV_voucher);
        call_balance();
        DGV_voucher.Focus();
      }
    }

    private void btnDelRow_Click(object sender, EventArgs e)
    {
      // A grid holding only its last row has nothing to delete.
      if (DGV_voucher.Rows.Count == 1)
        return;
      frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
      frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Red;
      frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      frmTowBtn.get_TowBtn.ShowDialog();
      if (frmTowBtn.get_TowBtn.select == 0)
      { }
      else
      {
        try
        {
          // The grid's last row is never removed. AcceptChanges afterwards commits the deletions
          // in the bound table.
          foreach (DataGridViewRow row in DGV_voucher.SelectedRows)
          {
            if (row.Index != DGV_voucher.Rows.Count - 1)
              DGV_voucher.Rows.Remove(row);
          }
          row_num(DGV_voucher);
        }
        catch
        {
        }
        ((DataTable)(DGV_voucher.DataSource)).AcceptChanges();
      }
    }

    private void btnDuplicate_Click(object sender, EventArgs e)
    {
      try
      {
        if (edit == 1)
        {
          // Walks x upward past rows whose cell in the current column is empty, then copies the
          // nearest non-empty value above into the current row; in column 1 the next column is
          // copied too. If no row above has a value, the index runs out of range, the exception is
          // caught, and nothing is copied.
          int x = DGV_voucher.CurrentCell.RowIndex;
          int y = DGV_voucher.CurrentCell.ColumnIndex;
          for (int i = 0; i < DGV_voucher.Rows.Count; i++)
          {
            if (DGV_voucher.Rows[x - 1].Cells[y].Value.ToString() == string.Empty)
              x--;
          }
          DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;
          if (y == 1)
          {
            DGV_voucher.CurrentRow.Cells[y].Value = DGV_voucher.Rows[x - 1].Cells[y].Value;
            DGV_voucher.CurrentRow.Cells[y + 1].Value = DGV_voucher.Rows[x - 1].Cells[y + 1].Value;
          }
        }
      }
      catch
      {
      }
    }

    private void btnDuplicateAll_Click(object sender, EventArgs e)
    {
      // Copies the current cell's value down the same column into every later row, overwriting
      // what they held.
      int x = DGV_voucher.CurrentCell.RowIndex;
      int y = DGV_voucher.CurrentCell.ColumnIndex;
      try
      {
        if (edit == 1)
        {
          for (int i = x + 1; i < DGV_voucher.RowCount; i++)
            DGV_voucher.Rows[i].Cells[y].Value = DGV_voucher.Rows[x].Cells[y].Value;
        }
      }
      catch
      {
      }
    }

    private void btnInertRow_Click(object sender, EventArgs e)
    {
      if (edit == 1)
      {
        // Adds a row at the end, then shifts each row from the end down to x+1 to take the text of
        // the row above, and blanks row x. Example: with row 2 current in 5 rows, rows 2 to 4 move
        // to 3 to 5. Column 0 is left for row_num, and column 11 gets false.
        dt1.Rows.Add();
        DGV_voucher.DataSource = dt1;
        int x = DGV_voucher.CurrentCell.RowIndex;
        for (int i = (DGV_voucher.RowCount - 1); i > x; i--)
        {
          for (int j = 0; j < DGV_voucher.Columns.Count; j++)
          {
            // Values are copied as formatted text, so moved numbers come back as strings.
            DGV_voucher.Rows[i].Cells[j].Value = DGV_voucher.Rows[i - 1].Cells[j].FormattedValue.ToString();
          }
        }
        for (int k = 1; k < DGV_voucher.Columns.Count; k++)
        {
          if (k != 11)
            DGV_voucher.Rows[x].Cells[k].Value = "";
          if (k == 11)
            DGV_voucher.Rows[x].Cells[k].Value = false;
        }
        row_num(DGV_voucher);
      }
    }

    private void btnMoveUp_Click(object sender, EventArgs e)
    {
      try
      {
        if (edit == 1)
          row_up();
        row_num(DGV_voucher);
      }
      catch
      {
      }
    }

    private void btnMoveDown_Click(object sender, EventArgs e)
    {
      try
      {
        if (edit == 1)
          row_down();
        row_num(DGV_voucher);
      }
      catch
      {
      }
    }

    private void row_up()
    {
      // Swaps every cell of the selected row with the row above it, then moves the selection to
      // follow. The first row stays where it is.
      if (DGV_voucher.SelectedRows[0].Index != 0)
      {
        for (int i = 0; i < DGV_voucher.Columns.Count; i++)
        {
          var temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
          DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value;
          DGV_voucher[i, DGV_voucher.SelectedRows[0].Index - 1].Value = temp;
        }
        int x = DGV_voucher.SelectedRows[0].Index;
        DGV_voucher.ClearSelection();
        DGV_voucher.Rows[x - 1].Selected = true;
      }
    }

    private void row_down()
    {
      // Rows.Count - 2 is the last row that can move down, so the grid's last row is never swapped
      // in.
      if (DGV_voucher.SelectedRows[0].Index != DGV_voucher.Rows.Count - 2)
      {
        for (int i = 0; i < DGV_voucher.Columns.Count; i++)
        {
          var temp = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value;
          DGV_voucher[i, DGV_voucher.SelectedRows[0].Index].Value = DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value;
          DGV_voucher[i, DGV_voucher.SelectedRows[0].Index + 1].Value = temp;
        }
        int x = DGV_voucher.SelectedRows[0].Index;
        DGV_voucher.ClearSelection();
        DGV_voucher.Rows[x + 1].Selected = true;
      }
    }
    #region decimal

    private void Decimal_Point_AddGrp(int cell, int col, int row)
    {
      // Reformats a numeric cell using the pattern text held in column col of Point_DT. Example: a
      // setting of 00 makes the format #,0.00, which turns 1234.5 into 1,234.50. Cells that do not
      // parse are left as they are.
      DGV_voucher.EndEdit();
      decimal Dec;
      bool isDec = decimal.TryParse(DGV_voucher.Rows[row].Cells[cell].FormattedValue.ToString(), out Dec);
      if (isDec)
        DGV_voucher.Rows[row].Cells[cell].Value = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][col].ToString() + "}", Convert.ToDecimal(DGV_voucher.Rows[row].Cells[cell].Value.ToString())));
    }

    #endregion
  }
}
