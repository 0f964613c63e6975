/*
 * Runs the toolbar actions of the inventory settlement form that act on the current voucher or on
 * its whole book: attachments, renumbering and sequence checks, group posting, unposting and
 * deletion, reload, single-voucher deletion, printing and freezing. Most handlers share the same
 * gatekeeping: they read the current user's permission row from gen.chech_admin_user, and they
 * check the status text in lblPost. Nearly every refusal or result is shown through the shared
 * frmOK dialog, and confirmations go through frmTowBtn, whose select value must be 1 to proceed.
 * Actions that change vouchers in bulk end by recomputing balances and clicking btnReload. This
 * refreshes the shared dt table and the navigation state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
public partial class frmInventorySettlement 
{
	#region frmInventorySettlement 

    #region AddAttachToVoucher

    /// <summary>
    /// Frozen vouchers cannot take new attachments. Otherwise the attachment form is given the
    /// document number, the voucher type key "InventorySettlement" and the internal ID from
    /// txtLastIntID, so stored attachments are tied to this settlement.
    /// </summary>
    private void btnAddAttach_Click(object sender, EventArgs e)
    {
        if (lblPost.Text == "مجمّد")
        {
            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;

        }
        frmAddAttachToVoucher frm1 = new frmAddAttachToVoucher();
        frm1.Doc = this.txtDoc.Text;
        frm1.Voucher = "InventorySettlement";
        frm1.VoucherID = this.txtLastIntID.Text;
        frm1.ShowDialog();
        // The attachment navigator is refreshed only when its tab is showing and the dialog
        // reports that something was actually appended.
        if (tabControl2.Visible && frm1.AttAppend)
        {
            DocNovigatAttach.Doc = txtDoc.Text;
            DocNovigatAttach.get_attachNovigate();
        }
    }

    /// <summary>
    /// Opens the attachment viewer for the current document number, with a caption that includes
    /// that number. It applies no status or permission checks.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        frmGetAttachVoucher frm = new frmGetAttachVoucher();
        frm.doc =this.txtDoc.Text;
        frm.lblVoucher.Text="المرفقات الخاصة بالسند " + this.txtDoc.Text ;
        frm.ShowDialog();
    }

    #endregion

    #region sortArange
    /// <summary>
    /// Renumbers the whole book in ascending order after three gates: the user must not be
    /// read-only (column 4 of the permission row), the document name must be non-blank, and the
    /// recycle bin returned by book.recycle() must be empty.
    /// </summary>
    private void btnSort_Click(object sender, EventArgs e)
    {
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
        {
            frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            txtDocName.Focus();
            return;
        }
        else
        {
            // set_optons runs before txtStartNo is read, so the start number comes from the
            // refreshed options.
            set_optons();
            // The stored start number is 1-based and the renumbering call takes an offset. A start
            // number of 1 is passed as 0, and 100 as 99. Non-numeric text throws here.
            int startFrom = Convert.ToInt32(txtStartNo.Text) - 1;
            if (book.recycle().Rows.Count > 0)
            {
                frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    acc.sort_InventorySettlement_no(Convert.ToInt32(txtBookNo.Text),startFrom);
                    frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                    frmOK.get_Ok.ShowDialog();
                    // Reloading afterwards makes the grid and navigation show the new numbers.
                    btnReload.PerformClick();
                }
            }
        }
    }

    /// <summary>
    /// Reports whether the book's sequence is intact by comparing the first two columns of the
    /// first row returned by chck_InventorySettlement_sort. Equal values count as intact. An empty
    /// book, no result row, or an empty first cell ends it silently. The query is run again for
    /// each access, so up to four round trips happen.
    /// </summary>
    private void btnChkSort_Click(object sender, EventArgs e)
    {
        if (dt.Rows.Count == 0)
            return;
        // x stays 0 unless the two compared values differ. Only one of the two messages below is
        // ever shown.
        int x = 0;
        if (acc.chck_InventorySettlement_sort(txtBookNo.Text).Rows.Count == 0 || acc.chck_InventorySettlement_sort(txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
            return;
        if (Convert.ToInt64(acc.chck_InventorySettlement_sort(txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(acc.chck_InventorySettlement_sort(txtBookNo.Text).Rows[0][1].ToString()))
        {
            x = 1;
        }
        if (x == 1)
        {
            frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        if (x == 0)
        {
            frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
            frmOK.get_Ok.lblText.ForeColor = Color.Black;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
            frmOK.get_Ok.ShowDialog();
        }
    }

    #endregion

    #region PostVouchers
    /// <summary>
    /// Opens the group posting form for the whole book. The user must not be read-only (column 4)
    /// and must hold the posting right in column 5 of the permission row.
    /// </summary>
    private void btnPost_Click(object sender, EventArgs e)
    {
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][5].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else
        {
            DataTable dtpost = new DataTable();
            // A book with no settlements has nothing to post, so the form is not opened.
            dtpost = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
            if (dtpost.Rows.Count == 0)
                return;
            ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
            frm.lblFrom1.Text = txtStartNo.Text;
            // The entry count shown is the first column of the last row returned for the book. The
            // range therefore runs from the book's start number up to that value.
            frm.lblEntCount.Text = dtpost.Rows[dtpost.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "ترحيل جماعي للتسويات الجردية";
            frm.voucher = "InventorySettlement";
            frm.chkAll.Text = "ترحيل كامل الدفتر";
            // The same frmPostEnt form serves both directions. act selects posting here and
            // unposting in btnUnPostAll_Click.
            frm.act = "post";
            frm.ShowDialog();
            // Balances are rebuilt and the view reloaded only when the form reports a completed
            // run (select == 1).
            if (frm.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }
    }
    #endregion

    #region UnPostGroup
    /// <summary>
    /// Mirror of btnPost_Click for unposting. The gate is column 3 of the permission row instead of
    /// column 5, and act is set to "unpost".
    /// </summary>
    private void btnUnPostAll_Click(object sender, EventArgs e)
    {
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][3].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else
        {
            DataTable dtpost = new DataTable();
            dtpost = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
            if (dtpost.Rows.Count == 0)
                return;
            ALTENIX.PL.frmPostEnt frm = new ALTENIX.PL.frmPostEnt();
            frm.lblFrom1.Text = txtStartNo.Text;
            frm.lblEntCount.Text = dtpost.Rows[dtpost.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "الغاء ترحيل جماعي للتسويات الجردية";
            frm.voucher = "InventorySettlement";
            frm.chkAll.Text = "الغاء ترحيل كامل الدفتر";
            frm.act = "unpost";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }
        }
    }
    #endregion

    #region DeleteGroup
    /// <summary>
    /// Opens the group deletion form for the whole book. UserCmdMsg returning true stops it first.
    /// After that, only the read-only flag is checked, not a per-action right.
    /// </summary>
    private void btnDeleteAll_Click(object sender, EventArgs e)
    {
        if (gen.UserCmdMsg("31", 4))
            return;
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else
        {
            DataTable dtpost = new DataTable();
            dtpost = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
            if (dtpost.Rows.Count == 0)
                return;
            PL.Voucher.frmDeleteGroup frm = new PL.Voucher.frmDeleteGroup();
            frm.lblFrom1.Text = txtStartNo.Text;
            frm.lblEntCount.Text = dtpost.Rows[dtpost.Rows.Count - 1][0].ToString();
            frm.txtBookNo.Text = txtBookNo.Text;
            frm.lblVoucher.Text = "حذف جماعي للتسويات الجردية";
            frm.voucher = "InventorySettlement";
            frm.chkAll.Text = "حذف كامل الدفتر";
            frm.ShowDialog();
            if (frm.select == 1)
            {
                gen.update_all_balance();
                btnReload.PerformClick();
            }

        }
    }
    #endregion

    #region Reload

    /// <summary>
    /// Rebuilds the form from the database. Point_DT is refreshed from gen.get_owner, and all four
    /// navigation buttons are disabled until the load code decides which to enable.
    /// </summary>
    private void btnReload_Click(object sender, EventArgs e)
    {
        Point_DT = gen.get_owner();
        
        btnNext.Enabled = false;
        btnBack.Enabled = false;
        btnLastest.Enabled = false;
        btnfirstest.Enabled = false;
        set_optons();
        // When edit is 0 the vouchers are reloaded through load1. When it is non-zero only the
        // column options are re-read, so the voucher being edited is kept.
        if (edit == 0)
            load1();
        else read_col_option();
        tabControl1.SelectedIndex = 0;
        // Columns are resized after the first tab is selected, so the sizing applies to the grid
        // that is now in view.
        auto_size_col(DGV_voucher, 0);
        
    }
    #endregion

    #region DeleteEnt
    /// <summary>
    /// Deletes the current voucher by moving it to the recycle bin. The guards run in order and
    /// each one returns: the UserCmdMsg check, the read-only flag, a reservation by another machine
    /// (ChkDocRes), checked vouchers without the right in column 6, and frozen status. A posted
    /// voucher only produces a warning, and deletion can still go ahead after confirmation.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        
        if (gen.UserCmdMsg("31", 4))
            return;
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;
        }
        else if (gen.ChkDocRes(txtLastIntID.Text, "InventorySettlement").Rows.Count > 0)
        {
            // The reservation query is run a second time to put the name of the reserving machine
            // into the message.
            frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + gen.ChkDocRes(txtLastIntID.Text, "InventorySettlement").Rows[0][0].ToString();
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;
        }
        else if (!Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;
        }
        else if (lblPost.Text == "مجمّد")
        {
            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;

        }
        else
        {
            if (lblPost.Text == "مرحل")
            {
                frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
            }
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف التسوية الجردية الحالية";
            frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1)
            {
                // The order is: mark the document deleted, move the header and then the entry
                // details to the recycle bin, then reset both to the same status string that
                // unfreezing writes. This lets a restored voucher come back with that status
                // rather than posted.
                gen.setDocDeleted(txtDoc.Text, true);
                acc.sent_InventorySettlement_no_to_recycle(txtDoc.Text);
                acc.sent_ent_detles_to_recycle(txtDoc.Text);
                acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "غير مرحل");
                acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                // position is the 0-based index into dt, and txtPosition shows it 1-based.
                // Deleting at index 2 leaves position 1 with display "2". Deleting at index 0
                // leaves -1 with display "0".
                position -= 1;
                txtPosition.Text = (position + 1).ToString();
                gen.update_all_balance();
                // dt is refetched after the deletion, so the row count used below no longer
                // includes the deleted voucher.
                dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                // If the first voucher was deleted but others remain, the index is moved back to
                // the new first row.
                if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }
                // The recycle button icon is switched according to whether gen.recycle() returns
                // any rows.
                if (gen.recycle().Rows.Count > 0)
                    frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
                else frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
                // Deleting the only voucher brings the display to 0 or below. It is reset to 1,
                // and the actions that need a voucher are disabled.
                if (Convert.ToInt32(txtPosition.Text) <= 0)
                {
                    txtPosition.Text = "1";
                    position = 0;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnDuplicatVocher.Enabled = false;
                    btnExportToExel.Enabled = false;
                }
                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // These checks compare the 1-based display number with dt.Rows.Count - 1. When the
                // two are equal, both conditions hold and the second one re-enables Next and Last.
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
                // Back and First are always disabled on the first row, even if they were enabled
                // by the position check above.
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                // The form's header and detail fields are reloaded for the new position. Any
                // exception is swallowed, which covers an empty book after the last voucher is
                // deleted.
                try
                {
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch
                {
                }
            }
        }
    }
    #endregion

    #region GetAllControls
    /// <summary>
    /// Returns every control under the given control, at any depth, whose runtime type is exactly
    /// the given type. Subclasses do not match. Each child's descendants come before the direct
    /// children themselves. The result is lazy, so the tree is walked each time it is enumerated.
    /// </summary>
    public IEnumerable<Control> GetAll(Control control, Type type)
    {
        var controls = control.Controls.Cast<Control>();
        return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                  .Concat(controls)
                                  .Where(c => c.GetType() == type);
    }
    #endregion

    #region Print
    /// <summary>
    /// Frozen vouchers cannot be printed. printGroup is cleared so the copy count comes from the
    /// printer selection dialog. Printing starts only if that dialog confirms with select 1.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        if (lblPost.Text == "مجمّد")
        {
            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;

        }
        printGroup = false;
        PrintMode = "print";
        frmSelectPrenter.get_SelectPrenter.ShowDialog();
        if (frmSelectPrenter.get_SelectPrenter.select == 1)
            callPrint();
    }
    /// <summary>
    /// Chooses the print path. Unposted vouchers are refused unless column 2 of the admin options
    /// allows them. When column 0 of getFastReportRpt is false, the Access report path runs behind
    /// a loading dialog. Otherwise PrintFastReport is used, and any failure shows a generic
    /// cannot-open-reports message.
    /// </summary>
    public void callPrint()
    {
        if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }

        else if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
        {
            // The worker only marshals print() back onto the UI thread through Invoke. The modal
            // loading dialog pumps messages so that call can run. The dialog is closed at the end
            // of the invoked block.
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Print_DoWork);
            worker.RunWorkerAsync();
            // The loading form is hidden first, because ShowDialog throws for a form that is
            // already visible.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }
        else
        {
            try
            {
                PrintFastReport();
            }
            catch
            {
                frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
                frmOK.get_Ok.ShowDialog();
            }
        }
    }
    /// <summary>
    /// Runs on a worker thread but does all its work through this.Invoke, because print() reads and
    /// writes controls. The loading dialog is closed whether print() succeeds or fails. Any
    /// exception is replaced by the cannot-open-reports message.
    /// </summary>
    public void Print_DoWork(object sender, DoWorkEventArgs e)
    {
        this.Invoke(new MethodInvoker(() =>
       {
           try
           {
               print();
           }
           catch
           {
               frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
               frmOK.get_Ok.lblText.ForeColor = Color.Red;
               frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
               frmOK.get_Ok.ShowDialog();
           }
           frmLoading1.get_loading.Close();
       }));

    }
    /// <summary>
    /// Makes a value usable inside a single-quoted SQL literal by doubling its quotes, and turns
    /// null into an empty string. For example, a'b becomes a''b.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }
    /// <summary>
    /// Fills the shared Print table with one row per voucher line and then opens an Access report
    /// over it. The report is either sent to the printer or left open in preview, depending on
    /// PrintMode.
    /// </summary>
    private void print()
    {
        string reportName = "";
        string jvno = "";
        // jvno is the first cell of the journal voucher lookup for this document. It stays empty
        // when there is none.
        if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0)
            jvno = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();
        
        // The grid's last row is not printed (see the loop below), so the progress maximum and the
        // shown total are RowCount - 1.
        frmLoading1.get_loading.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
        frmLoading1.get_loading.progressBar1.Value = 0;
        frmLoading1.get_loading.lblProcess.Text = "جار تجهيز التقرير";
        frmLoading1.get_loading.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
        frmLoading1.get_loading.Update();

          
        Microsoft.Office.Interop.Access.Application oAccess = new Microsoft.Office.Interop.Access.Application();
        BL.Gen geno = new BL.Gen();
        // When no report has been chosen in btnSelectReport, the name comes from row 44, column 1
        // of the report list.
        if (btnSelectReport.Text == string.Empty)
            reportName = geno.get_report().Rows[44][1].ToString();
        else reportName = btnSelectReport.Text;
        string barcodeFileName = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
        string voucherNo;
        // A CODE39 barcode image is written to BarCode.png in the application base directory only
        // when the generated voucher number has exactly 12 characters. Any failure is ignored. The
        // file path is still sent to the report either way.
        try
        {
            voucherNo = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
            if (voucherNo.Length == 12)
            {
                if (File.Exists("BarCode.png"))
                    File.Delete("BarCode.png");
                BarcodeLib.Barcode Barcode1 = new BarcodeLib.Barcode();
                Barcode1.EncodedType = BarcodeLib.TYPE.CODE39;
                Barcode1.Height = 50;
                Barcode1.BackColor = Color.White;
                Barcode1.ForeColor = Color.Black;
                Barcode1.IncludeLabel = true;
                Barcode1.LabelFont = new Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                Barcode1.AlternateLabel = voucherNo;
                Barcode1.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                Image barcode = Barcode1.Encode(BarcodeLib.TYPE.CODE39, voucherNo);
                barcode.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
            }

        }
        catch
        {
        }

        
        
        DAL.DataAccessLayer1 daprint = new DAL.DataAccessLayer1();
        geno.add_owner_to_rep();
        // If the print database cannot be opened, the Access instance created above is quit
        // without saving, and printing ends.
        try
        {
            daprint.open();
        }
        catch
        {
            oAccess.CloseCurrentDatabase();
            oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            oAccess = null;
            return;
        }

        // Print is a scratch table. It is cleared first so that the report shows only this
        // voucher's lines.
        daprint.ExecuteCommand("DELETE FROM Print");

        // Stops before the grid's last row. With 6 grid rows, rows 0 to 4 are inserted.
        for(int i = 0; i < DGV_voucher.RowCount - 1; i++)
        {
            // Grid cells 0–15 go to F1–F16 and cells 18–20 go to F17–F19. Cells 16 and 17 are not
            // printed. F20–F25 repeat the header values (entry number, date, book, remarks,
            // negative and positive amounts) on every row. They are followed by the barcode path,
            // the tax amount and the journal voucher number. Every text value goes through
            // SqlText.
            daprint.ExecuteCommand("INSERT INTO Print(" +
                    "F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,F16,F17,F18,F19,F20,F21,F22,F23,F24,F25,PIc2,F26,f80)" +
                    "VALUES('" +
                    SqlText(DGV_voucher.Rows[i].Cells[0].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[5].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[6].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[7].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[8].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[9].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[10].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[11].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[12].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[13].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[14].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[15].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[18].Value.ToString()) + "','" +
                    SqlText(DGV_voucher.Rows[i].Cells[19].Value.ToString()) + "','" +
                     SqlText(DGV_voucher.Rows[i].Cells[20].Value.ToString()) + "','" +
                    SqlText(txtEntNo.Text) + "','" +
                    SqlText(dtpDate.Text) + "','" +
                    SqlText(txtBook.Text) + "','" +
                    SqlText(txtRemarks.Text) + "','" +
                    SqlText(txtNegAmt.Text) + "','" +
                    SqlText(txtposAmt.Text) + "','" +
                    SqlText(barcodeFileName) + "','" +
                    SqlText(lblTaxAmount.Text) + "','" + SqlText(jvno) + "')");
            frmLoading1.get_loading.progressBar1.Value = i+ 1;
            frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
            frmLoading1.get_loading.Update();
        }
        daprint.close();

        // In print mode the report is opened hidden in preview and printed once per copy. The copy
        // count comes from the printer dialog, or from the group print form when printGroup is
        // set. Print errors are ignored, and Access is always closed and quit afterwards.
        if (PrintMode == "print")
        {
            oAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
            oAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing
                , Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
            oAccess.Visible = false;
            try
            {
                if (!printGroup)
                {
                    // A non-numeric copy count throws here. The catch below swallows that, so
                    // nothing is printed but Access is still closed.
                    for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); i++)
                        oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
                if (printGroup)
                {
                    for (int i = 0; i < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); i++)
                        oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                }
            }
            catch { }
            oAccess.CloseCurrentDatabase();
            oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
            oAccess = null;
        }
        else
        {
            oAccess.OpenCurrentDatabase(Settings.Default.reportDir.Trim(), false, "");
            oAccess.Visible = true;
            oAccess.DoCmd.OpenReport(reportName, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing
                , Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal, Type.Missing);
            oAccess.DoCmd.Maximize();    
        }
    }
    /// <summary>
    /// Frozen vouchers cannot be previewed. Any PrintMode value other than "print" sends print()
    /// down its preview branch. printGroup is not reset here.
    /// </summary>
    private void btnPrintPreviw_Click(object sender, EventArgs e)
    {
        if (lblPost.Text == "مجمّد")
        {
            frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
            return;

        }
        PrintMode = "prevew";
        callPrint();
    }
    #endregion

    #region FREEZE

    /// <summary>
    /// Toggles the frozen status of the current voucher. It does nothing when the book is empty,
    /// and it is refused for read-only users and for posted vouchers.
    /// </summary>
    private void btnFreez_Click(object sender, EventArgs e)
    {

        DataTable dtpost = new DataTable();
        dtpost = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
        if (dtpost.Rows.Count == 0)
            return;
        if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
        {
            frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else if (lblPost.Text == "مرحل")
        {
            frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
            frmOK.get_Ok.lblText.ForeColor = Color.Red;
            frmOK.get_Ok.lblText.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            frmOK.get_Ok.ShowDialog();
        }
        else
        {
            // Freezing writes the frozen status to the settlement header, to its entry details,
            // and to the settlement details under both flags 0 and 1. The label is then updated,
            // and dt is refetched so navigation sees the new status.
            if (lblPost.Text != "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "مجمّد");
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "مجمّد", 0.ToString());
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "مجمّد", 1.ToString());
                    lblPost.Text = "مجمّد";
                    lblPost.BackColor = SystemColors.ControlDark;
                    dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                    // This return is needed: without it, the block below would see the label it
                    // just set and immediately offer to unfreeze.
                    return;
                }
            }
            // Unfreezing writes the same status string that deletion writes to the same tables.
            // The label is set to that string on a yellow background.
            if (lblPost.Text == "مجمّد")
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الغاء تجميد السند ؟";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.lblText.BackColor = Color.FromKnownColor(KnownColor.ButtonFace);
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    acc.post_InventorySettlement(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", 0.ToString());
                    acc.post_InventorySettlement_deteles(txtDoc.Text, "غير مرحل", 1.ToString());
                    lblPost.Text = "غير مرحل";
                    lblPost.BackColor = Color.Yellow;
                    dt = acc.get_last_InventorySettlement(Convert.ToInt32(txtBookNo.Text));
                    tabControl1.SelectedIndex = 0;
                }
            }
            
        }
    }
    #endregion

	#endregion
}
}
