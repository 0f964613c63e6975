/*
 * Shows the attachment file names recorded for one document and lets the user open, save, delete,
 * search and pass a selection on for printing. load_list picks one of three attachment tables by
 * the IsCash and IsChic flags, reads each file name from column 0 and adds it with an icon chosen
 * by extension. The Load handler first checks the sharing folders and only then calls call_load,
 * which shows the shared loading dialog while the list fills. Each file action runs in one of two
 * modes set by ActiveNetShare: locally it works on SharingFolder directly, over the network it
 * fetches the bytes from the server by the SharingFolder path and writes them under
 * SharingOverNet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using ALTENIX.BL;
using System.Data;
namespace ALTENIX.PL
{
    public partial class frmGetAttachVoucher : Form
    {
        /// <summary>
        /// Document key passed to every attachment lookup and to Delete_attach; the value "demo" is
        /// not forwarded when printing.
        /// </summary>
        public string doc;
        Gen gen = new Gen();
        GetAttach att = new GetAttach();
        /// <summary>
        /// Together with IsChic below, selects which attachment table load_list reads.
        /// </summary>
        public bool IsCash = false;
        public bool IsChic=false ;
        /// <summary>
        /// Shared instance handed out by get_acc; the constructor fills it only while it is null,
        /// so the first form created keeps it.
        /// </summary>
        public static frmGetAttachVoucher frm;
        private static void frm_closed(object sender, FormClosedEventArgs e)
        {
            // Clearing the shared instance makes the next get_acc call build a fresh form.
            frm = null;
        }
        /// <summary>
        /// Creates the form lazily on first access; the constructor then registers it as frm.
        /// </summary>
        public static frmGetAttachVoucher get_acc
        {
            get
            {
                if (frm == null)
                {
                    frm = new frmGetAttachVoucher();

                }
                return frm;

            }


        }
        public frmGetAttachVoucher()
        {
            InitializeComponent();
            if (frm == null)
                frm = this;
            // Applies the program's tooltip texts to this form's controls through the form's
            // tooltip component.
            ToolTripText t = new ToolTripText();
            t.frm = this;
            t.tip = toolTip1;
            t.Apply_toolTip();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread only marshals back to the UI thread, so load_list runs on the UI
            // thread; Invoke waits until that thread pumps messages, which happens inside the
            // modal loop started by ShowDialog in call_load.
            this.Invoke((MethodInvoker)delegate
            {
                frmLoading1.get_loading.Update();
                load_list();
                // Closing the loading dialog ends its ShowDialog call, returning control to
                // call_load and then to the Load handler.
                frmLoading1.get_loading.Close();

            });

        }

        public void call_load()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
            // ShowDialog throws for a form that is already visible, so the loading dialog is
            // hidden first; the worker is started before it because ShowDialog blocks until
            // load_list closes the dialog.
            frmLoading1.get_loading.Visible = false;
            frmLoading1.get_loading.ShowDialog();
            frmLoading1.get_loading.Update();
        }


        void load_list()
        {

            listView1.Items.Clear();
            int ico = 0;
            System.Data.DataTable dt = new System.Data.DataTable();
            // Each lookup replaces dt, so with both flags true the later IsChic lookup decides the
            // table.
            if (IsCash == false && IsChic == false)
                dt = att.get_doc_attach(doc);
            if (IsCash == true)
                dt = att.get_cash_attach_in_table(doc);
            if (IsChic == true)
                dt = att.get_OpenChic_attach_in_table(doc);

            int cc = dt.Rows.Count;

            // Progress runs from 0 to the row count; the loop sets Value to the zero-based index
            // while the counter label is one-based, so 3 rows give values 0, 1, 2 and counter 1,
            // 2, 3.
            frmLoading1.get_loading.progressBar1.Maximum = dt.Rows.Count;
            frmLoading1.get_loading.progressBar1.Value = 0;
            frmLoading1.get_loading.lblProcess.Text = "جار التحميل";
            frmLoading1.get_loading.lblMax.Text = dt.Rows.Count.ToString();
            frmLoading1.get_loading.Update();
                   if (cc > 0)
                   {
                       // Icon indexes follow the image list key order: 0 any other type, 1 png, 2
                       // xls or xlsx, 3 pdf, 4 doc or docx, 5 jpg or jpeg; the extension test
                       // ignores case, so "Scan.PDF" gets 3.
                       for (int i = 0; i < cc; i++)
                       {
                          
                           //-----أيقونة لصورة----------
                           if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".png", StringComparison.InvariantCultureIgnoreCase))
                           {
                               ico = 1;
                           }

                           //-----أيقونة لملف أكسل-----
                           else if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".xls", StringComparison.InvariantCultureIgnoreCase) || Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".xlsx", StringComparison.InvariantCultureIgnoreCase))//
                           {
                               ico = 2;

                           }
                           //-----أيقونة لملف بى دى أف-----
                           else if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
                           {
                               ico = 3;
                           }
                           //-----أيقونة لملف كلمة-----
                           else if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".doc", StringComparison.InvariantCultureIgnoreCase) || Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".docx", StringComparison.InvariantCultureIgnoreCase))
                           {
                               ico = 4;
                           }
                           //----- أيقونة لملف jpg-----
                           else if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".jpg", StringComparison.InvariantCultureIgnoreCase))
                           {
                               ico = 5;
                           }
                           //----- أيقونة لملف jpeg-----
                           else if (Path.GetExtension(dt.Rows[i][0].ToString()).Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase))
                           {
                               ico = 5;
                           }
                           //----أيقونة اخرى----
                           else
                               ico = 0;

                           // Column 0 of each row is the stored file name, which becomes the item
                           // text used later to build every file path.
                           listView1.Items.Add(dt.Rows[i][0].ToString(), ico);
                           frmLoading1.get_loading.progressBar1.Value = i;
                            frmLoading1.get_loading.lblCounter.Text=(i + 1).ToString() ;
                            // Update repaints the loading dialog after each row, since the loop
                            // runs on the UI thread and no messages are pumped until it ends.
                            frmLoading1.get_loading.Update();
                       }


                   }
        }



        private void frmGetAttachVoucher_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Lets the form's KeyDown see Escape, Return and Delete before the list does, so Escape
            // closes the window also when a folder check below leaves it empty.
            KeyPreview = true;

            //--------------------check folder-------------
            if (Properties.Settings.Default.ActiveNetShare == false)
            {
                // In local mode the folder checked depends on check_remote: with rows it is column
                // 13 of the first owner row, otherwise the SharingFolder setting; a missing folder
                // shows the message and returns without calling call_load.
                if (gen.check_remote().Rows.Count > 0)
                {
                    if (!Directory.Exists(gen.get_owner().Rows[0][13].ToString()))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }
                if (gen.check_remote().Rows.Count == 0)
                {
                    if (!Directory.Exists(Properties.Settings.Default.SharingFolder))
                    {
                        frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات غير صالح يرجى التحديد من اعدادات البرنامج";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                }
            }

            //------------check folder---------------
            if (att.chkFolderOverNet(Properties.Settings.Default.SharingFolder).Rows[0][1].ToString() == "0"
                && Properties.Settings.Default.ActiveNetShare == true)
            {
                // Reached when the server reports "0" in column 1 for the SharingFolder check in
                // network mode; chkFolderOverNet is the left operand of &&, so it is called in
                // local mode too.
                frmOK.get_Ok.lblText.Text = "مجلد المشاركة غير صالح على جهاز السيرفر يرجى الضبط على جهاز السيرفر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
            }
            else
                if (!Directory.Exists(Properties.Settings.Default.SharingOverNet) && Properties.Settings.Default.ActiveNetShare == true)
                {
                    // Network mode also needs the local SharingOverNet folder, where downloaded
                    // files are written before opening.
                    frmOK.get_Ok.lblText.Text = "مسار مجلد مشاركة المرفقات المحلي عبر الانترنت غير صالح يرجى التحديد من اعدادات البرنامج";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                    frmOK.get_Ok.ShowDialog();
                }
                else
                {

                    // Reached in local mode once the folder check passed, or in network mode when
                    // both the server folder and SharingOverNet exist; the handler waits here
                    // until the loading dialog closes.
                    call_load();

                    // Brings the list window back in front after the modal loading dialog closes.
                    this.BringToFront();
                    this.Focus();

                }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // Each selected file is opened in turn; a failure on one item shows a message and the
            // loop goes on with the next.
            Cursor.Current = Cursors.WaitCursor;
            foreach (ListViewItem itemRow in listView1.SelectedItems)
            {
                if (Properties.Settings.Default.ActiveNetShare == false)
                {
                    try
                    {

                        // Process.Start on a document path launches the program registered for its
                        // extension.
                        Process.Start(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text);
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = " تعذر فتح الملف " + itemRow.Text + " اما الملف تم حذفه أو انه مشغول من قبل مستخدم آخر";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                    }
                }
                if (Properties.Settings.Default.ActiveNetShare == true)
                {

                    try
                    {

                        // The server lookup takes the SharingFolder path and returns the file
                        // content as bytes in the first cell; an empty result fails on Rows[0] and
                        // lands in the catch below.
                        byte[] streamByte2 = (byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text).Rows[0][0];
                        MemoryStream memstream = new MemoryStream();
                        memstream.Write(streamByte2, 0, streamByte2.Length);
                        memstream.Seek(0, SeekOrigin.Begin);

                        // FileMode.Create replaces an earlier local copy with the same name, so
                        // the file opened holds the bytes just fetched.
                        using (FileStream f = new FileStream(Properties.Settings.Default.SharingOverNet + "\\" + itemRow.Text, FileMode.Create))
                        {
                            memstream.CopyTo(f);
                            f.Flush();
                        }
                        Process.Start(Properties.Settings.Default.SharingOverNet + "\\" + itemRow.Text.ToString());
                        memstream.Close();
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = " تعذر فتح الملف " + itemRow.Text + " اما الملف تم حذفه أو انه مشغول من قبل مستخدم آخر";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                    }



                }

            }
        }

        private void txt_Search_TextChanged(object sender, EventArgs e)
        {

            // Matching looks for the search text wrapped in parentheses inside the lower-cased
            // item name, so "12" finds "scan(12).pdf"; the search text itself is not lower-cased.
            if (txt_Search.Text != "")
            {

                // The loop stops at the first match and scrolls it to the top; items before it are
                // reset to normal colors, items after it keep whatever colors they had.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    ListViewItem rowitem = listView1.Items[i];

                    if (rowitem.Text.ToLower().Contains( "(" + txt_Search.Text + ")"))
                    {
                        rowitem.BackColor = SystemColors.Highlight;
                        rowitem.ForeColor = SystemColors.HighlightText;
                        listView1.TopItem = rowitem;
                        break;
                    }
                    else
                    {
                        rowitem.BackColor = SystemColors.Window;
                        rowitem.ForeColor = SystemColors.WindowText;
                    }
                }
            }
            else
            {
                // An empty search clears every highlight and scrolls back to the first item.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    ListViewItem rowitem = listView1.Items[i];
                    rowitem.BackColor = SystemColors.Window;
                    rowitem.ForeColor = SystemColors.WindowText;
                }
                if (listView1.Items.Count > 0)
                {
                    ListViewItem item = listView1.Items[0];
                    listView1.TopItem = item;
                }
            }
        }

        private void frmGetAttachVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                // Return opens each selected file straight from SharingFolder in local mode, and
                // uses the same server download as double-click in network mode.
                if (Properties.Settings.Default.ActiveNetShare == true)
                    listView1_MouseDoubleClick(listView1, null);
                else
                foreach (ListViewItem itemRow in listView1.SelectedItems)
                {
                    try
                    {
                        Process.Start(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text);
                    }
                    catch
                    {
                        frmOK.get_Ok.lblText.Text = " تعذر فتح الملف " + itemRow.Text + " اما الملف تم حذفه أو انه مشغول من قبل مستخدم آخر";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                        frmOK.get_Ok.ShowDialog();
                    }
                }
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Delete goes through the button so the same empty-selection check and
                // confirmation apply.
                btnDelete.PerformClick();

            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            listView1.Focus();

            // One save dialog is reused and shown once per selected item, prefilled with that
            // item's name; cancelling skips just that file.
            SaveFileDialog dlw = new SaveFileDialog();
            dlw.FilterIndex = 2;
            foreach (ListViewItem itemRow in listView1.SelectedItems)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {

                    dlw.FileName = itemRow.Text;
                    dlw.Title = "تنزيل المرفقات";
                    if (dlw.ShowDialog() == DialogResult.OK)
                    {
                        // File.Copy without overwrite throws when the target exists, which ends in
                        // the catch message; the network branch uses FileMode.Create and replaces
                        // an existing target.
                        if (Properties.Settings.Default.ActiveNetShare == false)
                            File.Copy(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text, dlw.FileName);
                        if (Properties.Settings.Default.ActiveNetShare == true)
                        {
                            // Same server lookup as opening a file: the first cell holds the file
                            // bytes.
                            byte[] streamByte2 = (byte[])att.get_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text).Rows[0][0];
                            MemoryStream memStream = new MemoryStream(streamByte2);
                            FileStream fStream = new FileStream(dlw.FileName, FileMode.Create, FileAccess.Write);
                            memStream.WriteTo(fStream);
                            fStream.Close();
                            memStream.Close();
                        }
                    }
                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = " تعذر تنزيل الملف " + itemRow.Text + " اما الملف تم حذفه أو انه مشغول من قبل مستخدم آخر";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                    frmOK.get_Ok.ShowDialog();
                }
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            listView1.Focus();
            // An empty selection shows a message and stops before the confirmation dialog.
            if (listView1.SelectedItems.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم يتم تحديد أي عنصر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
                return;
            }
            else
            {
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف العناصر المحددة";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmTowBtn.get_TowBtn.ShowDialog();

                // Deletion goes ahead only when the two-button dialog leaves select at 1.
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (ListViewItem itemRow in listView1.SelectedItems)
                    {
                        try
                        {
                            // Local mode removes the file itself first; a failing delete jumps to
                            // the outer catch, so the record and the list item stay.
                            if (Properties.Settings.Default.ActiveNetShare == false)
                            {
                                if (File.Exists(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text))
                                    File.Delete(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text);
                            }
                            // Errors from the server-side delete are swallowed here, so the
                            // attachment record below is removed even when the server file could
                            // not be.
                            try
                            {
                                if (Properties.Settings.Default.ActiveNetShare == true)
                                    att.Delete_attach_over_net(Properties.Settings.Default.SharingFolder + "\\" + itemRow.Text);
                            }
                            catch { }
                            // Removes the attachment record for this document and file name, then
                            // the item from the list.
                            att.Delete_attach(doc, itemRow.Text);
                            listView1.Items.Remove(itemRow);

                        }
                        catch
                        {
                            frmOK.get_Ok.lblText.Text = "تعذر حذف العنصر " + itemRow.Text + " قد يكون قيد الاستخدام من قبل مستخدم اخر او تم التخلص منه";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                            frmOK.get_Ok.ShowDialog();

                        }
                    }
                    Cursor.Current = Cursors.Arrow;
                }

            }
        }

        private void frmGetAttachVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btnPrintGroup_Click(object sender, EventArgs e)
        {
            // Requires a selection; the chosen items are handed to frmGetAttach.
            if (listView1.SelectedItems.Count == 0)
            {
                frmOK.get_Ok.lblText.Text = "لم يتم تحديد أي عنصر";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

                frmOK.get_Ok.ShowDialog();
            }
                else
            {
                // Doc is left unset for the "demo" document; imageCount carries the number of
                // selected items.
                frmGetAttach get = new frmGetAttach();
                if (doc != "demo")
                    get.Doc = doc;
                get.imageCount = listView1.SelectedItems.Count;
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    // Items are cloned because a ListViewItem can belong to only one ListView at a
                    // time.
                    get.List.Items.Add((ListViewItem)item.Clone());
                }

                get.ShowDialog();
                // When that form reports select as 1, this window closes too.
                if (get.select == 1)
                    this.Close();
            }
           

        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            listView1.Focus();
            // Selects every item so Save, Delete and the print button act on the whole list.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                listView1.Items[i].Selected = true;
            }

        }

        private void frmGetAttachVoucher_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

    }
}
