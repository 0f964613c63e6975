/*
 * Drives the payment voucher form's startup, freeze and unfreeze, group printing, currency totals
 * and lookup fields. frmPayNot_Shown picks the voucher book (through a picker dialog, the stored
 * book, or the fixed book "1" in the simplified edition), checks the book password, loads that
 * book's voucher list into the shared table dt, and sets position and the navigation buttons from
 * its row count. Later handlers read the same dt, position, txtBookNo and lblPost state. Leave
 * handlers check typed codes against lookups and clear fields with no match. call_Balance turns
 * amounts into default-currency totals using the exchange rate.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using Aladdin.HASP;
using ALTENIX.BL;
using ALTENIX.Properties;
namespace ALTENIX.PL.Voucher
{
    public partial class frmPayNot : Form
    {
        private void frmPayNot_Shown(object sender, EventArgs e)
        {
            // Lets pending paint and layout messages run before the permission and database calls
            // below.
            Application.DoEvents();
            // The check box is disabled unless column 6 of the current user's admin record parses
            // as true. A value that is not "True" or "False" throws here.
            if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
            if (Properties.Settings.Default.language == "en")
            {
                lblPostEn.Visible = true;
            }
            // Column 8 of the same admin record controls whether the cash account can be searched
            // or typed.
            if (!Convert.ToBoolean( gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][8].ToString()))
            {
                btnSearch5.Enabled = false;
                txtCashID.Enabled = false;
            }
            // Caches the default currency code and shows it on the currency button before any
            // other currency is picked.
            DefultCrn = crn.getDeffultCrn().Rows[0][0].ToString();
            btnCrn.Text = DefultCrn;
             // Update repaints first, so the form is drawn and focused before the modal book
             // dialogs below open over it.
             Update(); BringToFront(); Focus();
            KeyPreview = true;
            // In the simplified edition there is no book choice: the book button is hidden and
            // every book field is set to "1".
            if (!gen.IsSimpyfiedEddition())
            {
                // The book picker opens when the first type-6 book has an empty name, or when
                // owner column 8 is "True" while mode is 0 and no document is loaded. Otherwise
                // the stored book or the already filled book fields are used.
                if (book.get_books("6").Rows[0][1].ToString() == string.Empty || gen.get_owner().Rows[0][8].ToString() == "True" && mode == 0 && txtDoc.Text == string.Empty)
                {
                    frmPayNotBook.get_PayNotBook.ShowDialog();
                    // A select value of 1 means a book row was confirmed in the picker, and 0
                    // means the picker was cancelled.
                    if (frmPayNotBook.get_PayNotBook.select == 1)
                    {
                        // If the picker has no current row, reading its cells throws. The catch
                        // then shows the same "choose or create a book" prompt as the cancel
                        // branch and disables the voucher actions.
                        try
                        {
                            // Picker cells 0, 1 and 2 feed the book number, book name and starting
                            // number. txtBook shows number and name together with a
                            // language-specific prefix.
                            if (Settings.Default.language == "ar") txtBook.Text = "دفتر :" + frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            if (Settings.Default.language == "en") txtBook.Text = "Book :" + frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtBook.Text += " - " + frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            txtBookNo.Text = frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                            txtStartNo.Text = frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                            txtBookName.Text = frmPayNotBook.get_PayNotBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                            btnNew.Enabled = true;
                            btnPrint.Enabled = true; btnDuplicatVocher.Enabled = true;
                            btnSearch.Enabled = false; btnSearch1.Enabled = false;
                            btnDuplicatVocher.Enabled = true;
                            btnAddAttach.Enabled = true;
                            // read_option runs only after a book is known, in every branch that
                            // sets one.
                            read_option();
                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnPrint.Enabled = false;
                            btnAddAttach.Enabled = false;
                        }
                    }
                    if (frmPayNotBook.get_PayNotBook.select == 0)
                    {
                        frmOK.get_Ok.lblText.Text = "يجب اختيار / انشاء دفتر واحد على الأقل";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        btnNew.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;       
                        btnAddAttach.Enabled = false;
                    }
                }
                else
                {
                    // In mode 0 the first type-6 book row supplies the book fields. In any other
                    // mode the fields already hold a book, so only the caption is rebuilt from
                    // them.
                    if (mode == 0)
                    {
                        if (Settings.Default.language == "ar") txtBook.Text = "دفتر :" + book.get_books("6").Rows[0][0].ToString();
                        if (Settings.Default.language == "en") txtBook.Text = "Book :" + book.get_books("6").Rows[0][0].ToString();
                        txtBook.Text += " - " + book.get_books("6").Rows[0][1].ToString();
                        txtBookNo.Text = book.get_books("6").Rows[0][0].ToString();
                        txtStartNo.Text = book.get_books("6").Rows[0][2].ToString();
                        txtBookName.Text = book.get_books("6").Rows[0][1].ToString();
                    }
                    else
                    {
                        if (Settings.Default.language == "ar") txtBook.Text = "دفتر :" + txtBookNo.Text +" - "+ txtBookName.Text;
                        if (Settings.Default.language == "en") txtBook.Text = "Book :" + txtBookNo.Text + " - " + txtBookName.Text;
                    }
                    read_option();
                }
            }
            else
            {
                btnBook.Visible = false;
                txtBookNo.Text = "1"; txtStartNo.Text = "1"; txtBookName.Text = "1"; txtBook.Text = "1";
                read_option();
            }
            // When BookPasswordRequr returns false the form closes here, and no voucher list is
            // loaded.
            if (!gen.BookPasswordRequr(txtBookNo.Text, "Pay"))
            {
                Close();
            }
            else
            {
                try
                {
                    // dt holds every voucher of the chosen book. Navigation, freezing and group
                    // printing all read this shared table later.
                    dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                    // In mode 0 the form opens on the last voucher. For example, 5 rows give
                    // position 4 and show "5". An empty book gives position -1 and "0", which the
                    // next line raises to "1".
                    if (mode == 0)
                    {
                        position = dt.Rows.Count - 1;
                        txtPosition.Text = (position + 1).ToString();
                    }
                    if (txtPosition.Text == "0") txtPosition.Text = "1";
                    // Next and last are enabled only when the shown 1-based position is below the
                    // row count. Back and first are enabled only above 1.
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    if (dt.Rows.Count > 0)
                    {
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                        btnPrint.Enabled = true;
                        btnDuplicatVocher.Enabled = true;
                        btnAddAttach.Enabled = true;
                    }
                    else
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnDuplicatVocher.Enabled = false;
                        btnAddAttach.Enabled = false;
                        // For an empty book no voucher is loaded; the date default and the tab
                        // permission check below still run.
                    }
                    // The header and detail loaders run only when the book has vouchers, since
                    // they read the row at position.
                    if (dt.Rows.Count > 0)
                    {
                        get_last_pay_not_no();
                        get_last_pay_not_deteles();
                    }
                }
                catch { }
                // Runs outside the try, so an empty or invalid date gets today's value even if
                // loading failed.
                dateTextValidate(dtpDate);
                // Moving tabPage2 to a TabControl that is never shown takes it out of tabControl1
                // without disposing it. It is hidden when column 5 of the command permission "4"
                // is false.
                TabControl fakeParent = new TabControl();
                if (!Convert.ToBoolean(gen.getUserSecureCmdPermission("4").Rows[0][5].ToString()))
                {
                    tabPage2.Parent = fakeParent;
                    tabControl1.Refresh();
                }
            }

        }
        /// <summary>
        /// Uses the non-short-circuit |, so both comparisons are evaluated. Either the zero
        /// placeholder or an empty text resets the picker to the current time.
        /// </summary>
        void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;
        }
        /// <summary>
        /// The cost centre code and name are cleared when the lookup returns no rows. Any code that
        /// matches is kept as typed.
        /// </summary>
        private void txtCostID_Leave(object sender, EventArgs e)
        {
            DataTable dt1 = new DataTable();
            dt1 = cst.get_coast_search1(txtCostID.Text);
            if (dt1.Rows.Count == 0)
            {
                txtCostID.Clear();
                txtCostName.Clear();
            }
        }
        /// <summary>
        /// The summary dialog opens only when the account has summary rows. Otherwise the click
        /// does nothing.
        /// </summary>
        private void btnAccStatment_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.AccSummary sum = new ALTENIX.PL.AccSummary();
            if (rec.Get_Acc_Summry(txtAccID.Text).Rows.Count > 0)
            {
                sum.AccID = txtAccID.Text;
                sum.ShowDialog();
            }
        }
        /// <summary>
        /// Runs before Shown. It hides the currency controls when currency permission is off, and
        /// hides delete, sort and post buttons when Einvoice.EnableDelete returns true.
        /// </summary>
        private void frmPayNot_Load(object sender, EventArgs e)
        {
            if (!Spec.CRNPermission())
            {
                lblCrnName.Visible = false;
                btnCrn.Visible = false;
                lblEqu.Visible = false;
                txtCrnEq.Visible = false;
                lblDescCrn.Visible = false;
            }
            if (Einvoice.EnableDelete())
            {
                btnDelete.Visible = false;
                btnSort.Visible = false;
                btnChkSort.Visible = false;
                btnPost.Visible = false;
                btnUnPostAll.Visible = false;
            }
        }
        /// <summary>
        /// Nothing happens when the book has no vouchers. Then a read-only user (admin column 4
        /// true) and a posted voucher are both refused with a message.
        /// </summary>
        private void btnFreez_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
            if (dt.Rows.Count == 0) return;
            if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else { //else2
                // Any status other than frozen is offered freezing. Both the voucher header and
                // its entry details get the frozen status, and dt is reloaded so navigation sees
                // it.
                if (lblPost.Text != "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        acc.post_pay_not_no(Convert.ToString(txtDoc.Text), "مجمّد");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                        lblPost.Text = "مجمّد";
                        lblPost.BackColor = SystemColors.ControlDark;
                        this.dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                        // Returning here is required. Without it the next block would see the new
                        // frozen status and at once offer to unfreeze the same voucher.
                        return;
                    }
                }
                // Unfreezing sets header and details back to the not-posted status and colours the
                // label yellow, matching what lblPost_TextChanged maps to "Not Posted".
                if (lblPost.Text == "مجمّد")
                {
                    frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                    frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                    frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        acc.post_pay_not_no(Convert.ToString(txtDoc.Text), "غير مرحل");
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                        this.dt = acc.get_last_pay_not_no(Convert.ToInt32(txtBookNo.Text));
                        tabControl1.SelectedIndex = 0;
                    }
                }
            }// EndIF2
        }
        /// <summary>
        /// Walks the control tree recursively. It returns the matches from each child's subtree
        /// first, then the matching direct children. Only exact type matches count, since GetType
        /// is compared, so subclasses of type are left out.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        /// <summary>
        /// Shows the wait cursor while the print dialog opens. If no report is selected,
        /// SelectedItem is null and the exception is swallowed, so the button text and options stay
        /// unchanged.
        /// </summary>
        private void btnSelectReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmPrintDialog print_dlg = new frmPrintDialog();
            print_dlg.ShowDialog();
            try
            {
                if (print_dlg.select == 1)
                {
                    btnSelectReport.Text = print_dlg.lstARReports.SelectedItem.ToString();
                    // set_option runs only after a report name is picked, so the stored options
                    // follow the new selection.
                    set_option();
                }
            }
            catch { }
        }

        /// <summary>
        /// The project code is cleared when no voucher project matches it.
        /// </summary>
        private void txtPrj_Leave(object sender, EventArgs e)
        {
            if (rec.get_prj_in_voucher(txtPrj.Text).Rows.Count == 0)
            {
                txtPrj.Clear();
            }
        }

        /// <summary>
        /// The print-all dialog is pre-filled with column 0 of the first and the last dt row as the
        /// range bounds.
        /// </summary>
        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0) return;
            frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
            frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
            frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لسندات الصرف";
            frmPrintAll.get_printAll.ShowDialog();
            if (frmPrintAll.get_printAll.select == 1)
            {
                printGroup = true;
                PrintMode = "print";
                // Single quotes are doubled so the typed From number cannot break the DataTable
                // filter expression. When no voucher matches, nothing is printed.
                DataRow[] drFrom = dt.Select("PayNotNo = '" + frmPrintAll.get_printAll.txtFrom.Text.Replace("'", "''") + "'");             
                if (drFrom.Length == 0) return;
                // Column 10 of the matched row is used as the 1-based position of the From
                // voucher.
                txtPosition.Text = drFrom[0][10].ToString();
                try
                {
                    // The position is clamped into 1..row count, with the navigation buttons set
                    // to match. For example, with 8 rows a stored position of 12 becomes 8, and
                    // next and last are disabled.
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                    }
                    else { btnBack.Enabled = false; btnfirstest.Enabled = false; txtPosition.Text = "1"; }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true; btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                    }
                    else
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false; btnLastest.Enabled = false;
                    }
                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true; btnfirstest.Enabled = true;
                    }
                    // position is 0-based, one less than the shown value, before the voucher
                    // header and details are loaded.
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pay_not_no();
                    get_last_pay_not_deteles();
                }
                catch { }
                // A frozen starting voucher stops group printing before anything prints.
                if (lblPost.Text == "مجمّد")
                {
                    frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
                else { //حتى لا تطبع سندات مجمدة
                    callPrint();
                    // Each pass advances through btnNext and prints, so the loop ends when
                    // txtRecNotNo reaches the To number or no further voucher exists. Vouchers
                    // between From and To are printed in list order.
                    while (Convert.ToInt32(txtRecNotNo.Text) < Convert.ToInt32(frmPrintAll.get_printAll.txtTo.Text))
                    {
                        // When btnNext leaves the voucher number unchanged there is no later
                        // voucher, so the loop breaks instead of printing the last one again.
                        string prevRecNo = txtRecNotNo.Text;
                        btnNext.PerformClick();
                        if (txtRecNotNo.Text == prevRecNo) break;
                        // A frozen voucher inside the range shows a message and ends the whole
                        // run, so later vouchers are not printed.
                        if (lblPost.Text == "مجمّد")
                        {
                            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();
                            return;
                        }
                        callPrint();
                    }//endWhile
                }//endIF
            }
        }
        /// <summary>
        /// Looks for other vouchers of type "pay" that use the same special number, leaving out the
        /// current voucher ID. One message box appears for each match.
        /// </summary>
        private void txtSno_Leave(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt = gen.chk_sNo_inDelyIn(txtSno.Text, txtLastRecNotID.Text, "pay");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالسند رقم " + dt.Rows[i][0].ToString();
                frmOK.get_Ok.lblText.ForeColor = Color.Black;
                frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                frmOK.get_Ok.ShowDialog();
            }
        }
        /// <summary>
        /// Passes the current document, date and check state to DocPeriodAcive each time the box
        /// changes.
        /// </summary>
        private void ChkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            gen.DocPeriodAcive(txtDoc.Text, dtpDate.Value, ChkPeriod.Checked);
        }
        /// <summary>
        /// Mirrors the status label into the English label. Any status other than the three handled
        /// ones leaves the English text unchanged.
        /// </summary>
        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            if (lblPost.Text == "مرحل") lblPostEn.Text = "Posted";
            if (lblPost.Text == "غير مرحل") lblPostEn.Text = "Not Posted";
            if (lblPost.Text == "مجمّد") lblPostEn.Text = "Frozen";
        }

        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            lblPostEn.BackColor = lblPost.BackColor;
        }

        /// <summary>
        /// The first click saves the tab control's geometry, then gives 40% of its width to the
        /// attachment panel. With width 1000, tabControl1 becomes 600 wide and moves right by 400,
        /// and tabControl2 gets 400.
        /// </summary>
        private void btnSwtch_Click(object sender, EventArgs e)
        {
            if (!IsShow)
            {
                //position
                tabxL = tabControl1.Location.X;
                tabyL = tabControl1.Location.Y;
                tabH = tabControl1.Size.Height;
                tabW = tabControl1.Size.Width;
                tabControl1.Size = new Size(Convert.ToInt32(tabW - (tabW * 0.40)), tabH);
                //position
                tabControl1.Location = new Point((tabxL - Convert.ToInt32(-(tabW * 0.40))), tabyL);
                tabControl2.Size = new Size(Convert.ToInt32((tabW * 0.40)), tabControl2.Height);
                tabControl2.Visible = true;
                IsShow = true;
                // The attachment form must stop being top-level before it can be added as a child
                // control and docked to fill tabControl2.
                DocNovigatAttach.TopLevel = false;
                DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                //Show Doc Nov Attach
                DocNovigatAttach.Dock = DockStyle.Fill;
                tabControl2.Controls.Add(DocNovigatAttach);
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.Show();

                btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                btnSwtch.Image = Properties.Resources.Hide;
                tabPage1.HorizontalScroll.Value = 100;
                tabPage1.PerformLayout();
                // The current document is passed in before get_attachNovigate, so the attachments
                // listed belong to the shown voucher.
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            else
            {
                // The restore branch reuses the geometry saved on the show click, so it depends on
                // the two clicks alternating through IsShow.
                tabControl1.Size = new Size(tabW, tabH);
                tabControl1.Location = new Point(tabxL, tabyL);
                tabControl2.Visible = false;
                IsShow = false;
                btnSwtch.ToolTipText = "اظهار مرفقات السند";
                btnSwtch.Image = Properties.Resources.image_link;
            }
        }

        /// <summary>
        /// Seeds the shared account search with the current code, and fills code and name only when
        /// a row is confirmed.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtAccIDDesc.Text != string.Empty) Settings.Default.AccID = txtAccIDDesc.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtAccIDDesc.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccNameDesc.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();             
            }
        }

        /// <summary>
        /// After the numeric check, owner column 18 is placed after the decimal point of the
        /// format. If it holds "00", 1234.5 becomes "1,234.50". When formatting fails the text is
        /// left as it is.
        /// </summary>
        private void txtDescAmt_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtDescAmt);
            try
            {
                txtDescAmt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(txtDescAmt.Text)));
            }
            catch
            {

            }
           
        }

        private void txtAccIDDesc_Leave(object sender, EventArgs e)
        {
            DataTable di = new DataTable();
            di = rec.Search_acc_name(txtAccIDDesc.Text);
            if (di.Rows.Count == 0)
            {
                txtAccIDDesc.Clear(); txtAccNameDesc.Clear();
            }

        }

        /// <summary>
        /// Only the Enter key opens a new search dialog pre-filled with the typed code. Errors
        /// while reading the chosen row are swallowed.
        /// </summary>
        private void txtAccIDDesc_KeyDown(object sender, KeyEventArgs e)
        {
            Account.frmAccNameSearch acc = new Account.frmAccNameSearch();
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    acc.txtSearch.Text = txtAccIDDesc.Text;
                    acc.ShowDialog();
                    if (acc.select == 1)
                    {
                        txtAccIDDesc.Text = acc.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtAccNameDesc.Text = acc.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Empty fields default to 0 for the amounts and to 1 for the rate before multiplying. For
        /// example, amount 100 at rate 3.75 gives 375, formatted with owner column 18 and shown
        /// with the default currency code.
        /// </summary>
        void call_Balance()
        {
            if (txtAmount.Text == string.Empty) txtAmount.Text = "0";
            if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0";
            if (txtCrnEq.Text == string.Empty) txtCrnEq.Text = "1";
            OtherCrnTotal = Convert.ToDouble(txtAmount.Text) * Convert.ToDouble(txtCrnEq.Text);
            DescCrnTotal = Convert.ToDouble(txtDescAmt.Text) * Convert.ToDouble(txtCrnEq.Text);
            lblGenAmt.Text = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(OtherCrnTotal))) + " " + crn.getDeffultCrn().Rows[0][0].ToString();
            // AmountToPrint keeps the same formatted total without the currency suffix.
            AmountToPrint = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(OtherCrnTotal)));
        }

        /// <summary>
        /// Cells 0 and 2 of the chosen currency row supply the code and rate. call_Balance runs
        /// even when the dialog is cancelled, so the totals are always recalculated.
        /// </summary>
        private void btnCrn_Click(object sender, EventArgs e)
        {
            frmCurrencyList frm = new frmCurrencyList();
            frm.ShowDialog();
            if (frm.select == 1)
            {
                btnCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                txtCrnEq.Text = frm.dataGridView1.CurrentRow.Cells[2].FormattedValue.ToString();
                lblDescCrn.Text = frm.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
            }
            call_Balance();
        }

        private void txtCrnEq_Leave(object sender, EventArgs e)
        {
            chk_numiric(txtCrnEq);
            call_Balance();
        }

        /// <summary>
        /// Column 16 of the user's menu permissions allows opening the journal. An existing journal
        /// window is closed and a new one is created for the current document, so only one stays
        /// open.
        /// </summary>
        private void btnVewJournal_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text == string.Empty) return;
            Gen gen = new Gen();
            DataTable dt = new DataTable();
            dt = gen.get_menu_permmesions(Properties.Settings.Default.User);
            if (!Convert.ToBoolean(dt.Rows[0][16].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                if (txtDoc.Text == string.Empty) return;
                if (frmMain.get_main.journal == null)
                {
                    frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
                else
                {
                    frmMain.get_main.journal.Close();
                    frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
            }
        }

        /// <summary>
        /// The cash account search only works when column 8 of the admin record allowed it at
        /// startup. set_option runs after a confirmed pick.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
            if (txtCashID.Text != string.Empty) Settings.Default.AccID = txtCashID.Text;
            Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
            if (Account.frmAccNameSearch.get_AccNameSearch.select == 1)
            {
                txtCashID.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtCashName.Text = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                set_option();
            }
        }

        private void txtCashID_Leave(object sender, EventArgs e)
        {
            DataTable di = new DataTable();
            di = rec.Search_acc_name(txtCashID.Text);
            if (di.Rows.Count == 0)
            {
                txtCashID.Clear(); txtCashName.Clear();
            }
        }

        /// <summary>
        /// The password dialog opens in set mode for the current book and the "Pay" voucher type,
        /// and only when a book number exists.
        /// </summary>
        private void btnBookPass_Click(object sender, EventArgs e)
        {            
           frmBookPassword frm = new frmBookPassword();
           if (txtBookNo.Text == string.Empty) return;
           frm.SetPassord = true;
           frm.BookNo = txtBookNo.Text;
           frm.Voucher = "Pay";
           frm.ShowDialog();
        }

        /// <summary>
        /// Opens the fast report for the current book's payment vouchers. It does nothing when no
        /// book caption is set.
        /// </summary>
        private void btnFastReprt_Click(object sender, EventArgs e)
        {
            if (txtBook.Text == string.Empty) return;
            frmFastReportVoucher frm = new frmFastReportVoucher();
            frm.voucher = "PayCachReceipt";
            frm.book = txtBookNo.Text;
            frm.RptNum1 = true;
            frm.lblRbtTitle1.Text = "سند الصرف";
            frm.ShowDialog();

        }
    }
}
