/*
 * Finds which kind of stored document a typed number belongs to and opens it in its own window
 * inside frmMain, after checking the user's menu permission and, for some kinds, the licence.
 * search_doc saves the number in Doc, starts a BackgroundWorker and shows the loading form
 * modally. The worker marshals search_doc1 onto frmMain's thread and closes the loading form
 * afterwards, which lets search_doc return. search_doc1 asks one lookup per kind in a fixed order,
 * and the first whose table has rows decides the outcome. Most opened forms live in fields of
 * frmMain, where an existing one is closed and rebuilt unless it is in edit mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ALTENIX.BL;
using ALTENIX.PL.OwnerExtract;
using ALTENIX.PL.CoponFolder;
using ALTENIX.PL.ClaimsFolder;
using ALTENIX.PL.Voucher;
using ALTENIX.PL.Stock;
using ALTENIX.PL.Salary;
using ALTENIX.PL.Subcontractor;
using ALTENIX.PL.AllDocument;

namespace ALTENIX.PL
{
    /// <summary>
    /// One instance carries one search at a time. The number lives in the Doc field between
    /// search_doc and search_doc1, so two overlapping searches on the same instance would both read
    /// whichever number was written last. The class returns nothing to its caller; its only effect
    /// is the window left open in frmMain or the message shown to the user.
    /// </summary>
    class searchDoc
    {
        /// <summary>
        /// Serves the two checks that are not document lookups: the simplified-edition test that
        /// search_doc1 runs before anything else, and get_menu_permmesions. Every matching branch
        /// calls get_menu_permmesions again, each time with the user name stored in the application
        /// settings at that moment, so the permission row is never cached between kinds or between
        /// searches.
        /// </summary>
        private ALTENIX.BL.Gen gen = new Gen();
        /// <summary>
        /// Both start false and nothing in this class sets them. The salary-entry and borrow
        /// lookups near the end of search_doc1 run only when the caller sets the matching flag
        /// before calling search_doc. Even then they come after all the voucher, stock and cheque
        /// kinds, so a number that matches one of those earlier kinds never reaches them.
        /// </summary>
        public bool borrow = false, Salary = false;
        /// <summary>
        /// Licence feature tests. ChicPermission gates the search_openChic_doc branch and both
        /// cheque voucher branches; ClimPermission gates the claims branch. A false result refuses
        /// the document whatever the trial state, unlike the don checks, which refuse only while
        /// trial() returns true.
        /// </summary>
        private SpecInstall Spec = new SpecInstall();
        /// <summary>
        /// Coupon lookup, checked after the opening-entry label and before every document-table
        /// kind. It is the only lookup whose match opens a window without ending the search.
        /// </summary>
        private  CoponCls cpn = new CoponCls();
        /// <summary>
        /// Licence module tests Stock, Cont and Salary, plus trial. Every branch that uses them
        /// refuses only when trial() returns true and the modules it needs are all missing, so when
        /// trial() returns false those branches always go on to open the form.
        /// </summary>
        private DonglePermmision don = new DonglePermmision();
        /// <summary>
        /// Each search_ or serach_ method returns a table whose row count says whether Doc belongs
        /// to that kind. The first row supplies the record number and, for most kinds, the book
        /// fields copied into the opened form. The column layout differs between kinds, so each
        /// branch reads its own columns.
        /// </summary>
        private ALTENIX.BL.DocumentBrows doc = new ALTENIX.BL.DocumentBrows();
        /// <summary>
        /// Message dialog reused for every refusal shown through this field. Each use rewrites the
        /// text and both colours before ShowDialog, so nothing from an earlier message shows
        /// through. The subcontractor and owner-contract branches show their refusals on
        /// frmOK.get_Ok instead of this instance.
        /// </summary>
        private  frmOK ok = new frmOK();
        /// <summary>
        /// Written by search_doc before the worker starts, then read by search_doc1 and by every
        /// lookup it makes on frmMain's thread. Because the write comes first, the value is in
        /// place before the marshalled search can begin.
        /// </summary>
        private string Doc;
        /// <summary>
        /// Starts a search and blocks its caller until the search has ended: the loading form is
        /// shown modally, and only the finally block in worker_DoWork closes it. The lookups do not
        /// run on the worker thread; the worker only hands search_doc1 back to frmMain's thread.
        /// </summary>
        public void search_doc(string Doc1,Form frm1)
        {
            // Stored before the empty check, so even an empty number replaces the previous value
            // of Doc, although the search then stops.
            Doc = Doc1;
            // Only the empty string returns here, with no message and no loading form. A null Doc1
            // is not equal to string.Empty, so it still starts the worker and every lookup then
            // runs with Doc null.
            if (Doc1 == string.Empty)
                return;            
            // A fresh worker for each search, so no state from an earlier search is reused. Only
            // DoWork is wired, so an exception that escapes DoWork is kept by the worker and is
            // not read anywhere in this class.
            BackgroundWorker searchdoc_worker = null;
            searchdoc_worker = new BackgroundWorker();
            searchdoc_worker.WorkerSupportsCancellation = true;
            // The handler is this instance's worker_DoWork, so the search uses this instance's
            // Doc, its Salary and borrow flags and its helper objects.
            searchdoc_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            // Returns at once. The delegate that worker_DoWork sends through Invoke cannot run
            // until frmMain's thread handles its message queue; when search_doc is called on that
            // thread, that first happens inside the ShowDialog below. So the loading form is
            // already showing when the search starts, and the Close in worker_DoWork finds it
            // open.
            searchdoc_worker.RunWorkerAsync();
            // Paints the loading form before it becomes modal; Update repaints without letting
            // queued messages, such as the marshalled search, run first.
            frmLoading.get_frmLoading.Update();
            // Blocks here for the whole search. Any message, coupon window or modal note opened by
            // search_doc1 runs inside this dialog's message loop, and the dialog ends only when
            // worker_DoWork closes it.
            frmLoading.get_frmLoading.ShowDialog();
            // Reached only after worker_DoWork has closed the dialog, when search_doc1 has already
            // finished.
            frmLoading.get_frmLoading.Update();
        }
        /// <summary>
        /// Runs on the worker thread but does no work there: Invoke blocks that thread until the
        /// delegate has finished on frmMain's thread, so the worker ends only after search_doc1 and
        /// the Close call.
        /// </summary>
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {            
            // Marshalling is required because search_doc1 creates forms, sets MdiParent and shows
            // dialogs, which all belong on the thread that owns frmMain. If the delegate throws,
            // Invoke raises the exception again on the worker thread, after the finally block has
            // already closed the loading form.
            frmMain.get_main.Invoke(new MethodInvoker(delegate
            {
                // Repaints the loading form once more before the lookups start; they hold this
                // thread until the search ends, so the form is not repainted again while they run.
                frmLoading.get_frmLoading.Update();
                try
                {
                    // All lookups and every window they open run here, on frmMain's thread, while
                    // the loading form's modal loop is still on the call stack.
                    search_doc1();
                }
                finally
                {
                    // Ends the ShowDialog in search_doc, which lets search_doc return to its caller.
                    // It runs after search_doc1 whether search_doc1 opened a form, showed a refusal,
                    // found nothing, or threw.
                    frmLoading.get_frmLoading.Close();
                }
            }));      
        }
        /// <summary>
        /// Tries each document kind in a fixed order and acts on the first whose lookup returns
        /// rows, so a number present in two kinds always opens the earlier one. A matching branch
        /// reads the user's permission row, may check the licence, then opens its form at the
        /// document's record or shows a refusal, and returns. Each kind except the
        /// simplified-edition, coupon and point-of-sale checks sits in a try with an empty catch,
        /// so an error in one kind ends it silently and the search moves on. If nothing matches,
        /// the method ends without a message.
        /// </summary>
        public void search_doc1()
        {
            // Set once for the whole search. Most branches set it again just before their
            // permission read; the stock-transfer branch is the one matching branch that does not.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Runs before any other lookup and outside any try, so an exception here leaves
            // search_doc1 and the search ends with only the loading form closed. Any row found for
            // Doc stops the whole search with a licence message, whatever kind the number would
            // otherwise match.
            if (gen.getDocIsSimplifiedEddition(Doc).Rows.Count > 0)
            {
                // Arabic only, unlike the permission and edit-mode messages further down, which
                // add an English line after the \n.
                ok.lblText.Text = "رخصتكم لا تحوي على فعالية تعدد الدفاتر";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                // Modal: the search waits here until the user dismisses the message, and the
                // return that follows ends it with nothing opened.
                ok.ShowDialog();
                return;
            }
            // Reused by every branch for the permission row. Each branch assigns it from a new
            // get_menu_permmesions call before reading it, so no row carries over from a kind
            // checked earlier.
            System.Data.DataTable dt;
            // The first two kinds are fixed labels rather than table lookups: Doc must equal the
            // label exactly. Their try blocks swallow any error, for example a permission table
            // with no rows, and the search then goes on to the next kind without any message.
            try
            {
                // String == is an exact ordinal comparison, so a typed label with an extra space
                // or different characters does not match, and the search goes on to the coupon
                // lookup instead.
                if ("القيد الافتتاحي" == Doc)
                { 
                    //صلاحية متابعة القيد الافتتاحي   11                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    // Only the first row of the returned table is read. If the table has no rows,
                    // Rows[0] throws, the empty catch swallows it, the opening-entry form is not
                    // opened, and the search continues with the coupon lookup.
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 11 holds this permission as text. Convert.ToBoolean accepts True or
                    // False in any letter case, so a stored False refuses with the message; an
                    // empty value, as from a database null, or any other text throws
                    // FormatException and ends this branch without a message.
                    if (System.Convert.ToBoolean(dt.Rows[0][11].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // frmMain keeps one reference per form type. Null means no opening-entry
                        // form is recorded there, so a new one is created, attached to frmMain as
                        // an MDI child and shown without waiting.
                        if (frmMain.get_main.openEnt == null)
                        {
                            // The new form goes into frmMain.openEnt before it is shown, so the
                            // next search that reaches this label finds it there and applies the
                            // edit-mode check.
                            frmMain.get_main.openEnt = new frmOpenEntry();
                            frmMain.get_main.openEnt.MdiParent = frmMain.get_main;
                            frmMain.get_main.openEnt.Show();
                        }
                        else
                        {
                            // An existing form whose edit equals 1 is left as it is, and the
                            // search stops with the edit-mode message; any other value of edit
                            // lets the form be closed and replaced.
                            if (frmMain.get_main.openEnt.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            // The old form is closed before the new one takes the same field, so
                            // the window frmMain no longer references does not stay on screen.
                            frmMain.get_main.openEnt.Close();
                            frmMain.get_main.openEnt = new frmOpenEntry();
                            frmMain.get_main.openEnt.MdiParent = frmMain.get_main;
                            frmMain.get_main.openEnt.Show();
                        }
                        // Ends the search after either the new form or the replacement; without it
                        // the coupon and table lookups would also run for this label.
                        return;
                    }
                }
            }
            catch { }
            // Outside a try, so an exception here leaves search_doc1. The query runs once for this
            // test and again below to read the number. There is no return after the dialog, so
            // when the coupon window closes the search continues and can still open a voucher form
            // for the same Doc.
            if (cpn.getCoponToBrows(Doc).Rows.Count > 0)
            {
                frmDeleverCopon obj_setcpn = new frmDeleverCopon();
                // Both properties are set before ShowDialog, so they are in place when the coupon
                // window opens; CoponNo is the text of column 0 of the first matching row.
                obj_setcpn.Isbrows = true;
                obj_setcpn.CoponNo = cpn.getCoponToBrows(Doc).Rows[0][0].ToString();
                // Modal: search_doc1, the worker and the loading form all wait here until the
                // coupon window is closed, and only then do the later lookups run.
                obj_setcpn.ShowDialog();
            }
            try
            {
                // Second fixed label, handled like the opening entry but gated by permission
                // column 62 and opening frmOpenStock in frmMain.OpenStock. No record position is
                // passed; the form is only created and shown.
                if ("الأرصدة الافتتاحية" == Doc)
                {
                    //صلاحية متابعة الارصدة الافتتاحية       62                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Same text rule as column 11: the stored value must read True for the form to
                    // open, and a refusal returns before frmMain.OpenStock is touched.
                    if (System.Convert.ToBoolean(dt.Rows[0][62].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Null means no frmOpenStock is recorded in frmMain, so a new one is
                        // created as an MDI child.
                        if (frmMain.get_main.OpenStock == null)
                        {
                            frmMain.get_main.OpenStock = new frmOpenStock();
                            frmMain.get_main.OpenStock.MdiParent = frmMain.get_main;
                            frmMain.get_main.OpenStock.Show();
                        }
                        else
                        {
                            // An open frmOpenStock with edit equal to 1 blocks replacement; the
                            // user must leave that mode before this label can reopen it.
                            if (frmMain.get_main.OpenStock.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            // Closed first and then reassigned, so after this branch
                            // frmMain.OpenStock refers to the form actually on screen.
                            frmMain.get_main.OpenStock.Close();
                            frmMain.get_main.OpenStock = new frmOpenStock();
                            frmMain.get_main.OpenStock.MdiParent = frmMain.get_main;
                            frmMain.get_main.OpenStock.Show();
                        }
                        // Ends the search for this label whether the form was new or replaced, so
                        // no document-table lookup runs for it.
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // First lookup against a document table. In a matching branch it runs three times:
                // here for the test, then twice more for the record number, each read taking its
                // value from a separate call.
                if (doc.search_openChic_doc(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 16 gates this kind; the chash branch further down reads the same
                    // column, so one permission covers both.
                    if (System.Convert.ToBoolean(dt.Rows[0][16].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Licence feature test with no trial condition: a false result refuses
                        // even though the permission column allowed the user.
                        if (Spec.ChicPermission() == false)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.openChic == null)
                            {
                                // Created here or in the replacement path below; both paths fill
                                // the same fields in the same order before Show, so the result
                                // does not depend on whether a form was already open.
                                frmMain.get_main.openChic = new frmOpenChic();
                                // mode 1 is set on each voucher form that receives a position in
                                // this search, always before Show; what mode 1 does is decided
                                // inside the form.
                                frmMain.get_main.openChic.mode = 1;
                                // This lookup keeps the record number in column 0. It is shown
                                // unchanged in txtPosition and stored one lower in position, so a
                                // stored 7 gives position 6.
                                frmMain.get_main.openChic.txtPosition.Text = doc.search_openChic_doc(Doc).Rows[0][0].ToString();
                                // A value that is not a whole number makes Convert.ToInt32 throw;
                                // the empty catch then ends this kind and the search moves on to
                                // the next lookup.
                                frmMain.get_main.openChic.position = System.Convert.ToInt32(doc.search_openChic_doc(Doc).Rows[0][0].ToString()) - 1;
                                frmMain.get_main.openChic.MdiParent = frmMain.get_main;
                                frmMain.get_main.openChic.Show();
                            }
                            else
                            {
                                // The existing form's edit field decides: 1 ends the search with
                                // the edit-mode message, anything else lets the form be replaced.
                                if (frmMain.get_main.openChic.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                // The old window is closed before the field is reassigned, so it
                                // is not left open without a reference in frmMain.
                                frmMain.get_main.openChic.Close();
                                frmMain.get_main.openChic = new frmOpenChic();
                                frmMain.get_main.openChic.mode = 1;
                                frmMain.get_main.openChic.txtPosition.Text = doc.search_openChic_doc(Doc).Rows[0][0].ToString();
                                frmMain.get_main.openChic.position = System.Convert.ToInt32(doc.search_openChic_doc(Doc).Rows[0][0].ToString()) - 1;
                                frmMain.get_main.openChic.MdiParent = frmMain.get_main;
                                frmMain.get_main.openChic.Show();
                            }
                        }
                        // Reached after Show in either path; both refusals above have already
                        // returned, so a match here always ends the search unless something threw.
                        return;
                    }
                }
            }
            catch
            {  }           
            try
            {
                // The lookup runs here for the test and once more below into dt0; every field of
                // the new form then comes from that single copy.
                if (doc.search_ent_doc(Doc).Rows.Count > 0)
                {
                    System.Data.DataTable dt0 = new System.Data.DataTable();
                    // Caching the table in dt0 means all five values come from one result, unlike
                    // the branches that call their lookup again for every field.
                    dt0 = doc.search_ent_doc(Doc);
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 14 gates frmEntVoucher1; this branch has no licence check, so the
                    // permission alone decides.
                    if (System.Convert.ToBoolean(dt.Rows[0][14].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.EntVoucher == null)
                        {
                            // Held in frmMain.EntVoucher; the same field is checked for edit mode
                            // by the next search that matches this kind.
                            frmMain.get_main.EntVoucher = new frmEntVoucher1();
                            frmMain.get_main.EntVoucher.mode = 1;
                            // Column layout shared by most voucher lookups: column 2 record
                            // number, 1 book number, 3 book name, 4 start number. A row with 12 in
                            // column 2 shows 12 in txtPosition and sets position 11.
                            frmMain.get_main.EntVoucher.txtPosition.Text = dt0.Rows[0][2].ToString();
                            frmMain.get_main.EntVoucher.position = System.Convert.ToInt32(dt0.Rows[0][2].ToString()) - 1;
                            // The book fields are copied as text with no conversion, so an empty
                            // value from a database null reaches the form as an empty box; only
                            // the record number must parse.
                            frmMain.get_main.EntVoucher.txtBookNo.Text = dt0.Rows[0][1].ToString();
                            frmMain.get_main.EntVoucher.txtBookName.Text = dt0.Rows[0][3].ToString();
                            frmMain.get_main.EntVoucher.txtStartNo.Text = dt0.Rows[0][4].ToString();
                            frmMain.get_main.EntVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.EntVoucher.Show();
                        }
                        else
                        {
                            // edit equal to 1 on the existing voucher form keeps it open and stops
                            // the search; the user has to leave edit mode first.
                            if (frmMain.get_main.EntVoucher.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            // The replacement gets exactly the same field values as a first
                            // opening, so the result is the same whether or not a form was already
                            // open.
                            frmMain.get_main.EntVoucher.Close();
                            frmMain.get_main.EntVoucher = new frmEntVoucher1();
                            frmMain.get_main.EntVoucher.mode = 1;
                            frmMain.get_main.EntVoucher.txtPosition.Text = dt0.Rows[0][2].ToString();
                            frmMain.get_main.EntVoucher.position = System.Convert.ToInt32(dt0.Rows[0][2].ToString()) - 1;
                            frmMain.get_main.EntVoucher.txtBookNo.Text = dt0.Rows[0][1].ToString();
                            frmMain.get_main.EntVoucher.txtBookName.Text = dt0.Rows[0][3].ToString();
                            frmMain.get_main.EntVoucher.txtStartNo.Text = dt0.Rows[0][4].ToString();
                            frmMain.get_main.EntVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.EntVoucher.Show();
                        }
                        // Returns from both paths so that no later kind is asked about the same
                        // number.
                        return;
                    }
                }
            }
            catch { }         
            try
            {
                // frmRecNote kind, gated by permission column 17 with no licence test. A match
                // runs search_rec_not_doc six times: once for this test and once for each of the
                // five fields copied below.
                if (doc.search_rec_not_doc(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // The stored text must read True; a stored False refuses with the message,
                    // while text that is neither throws and this kind is dropped without a
                    // message.
                    if (System.Convert.ToBoolean(dt.Rows[0][17].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.recNot == null)
                        {
                            // Created, filled and attached as an MDI child before Show, so it
                            // appears inside frmMain with its position already set.
                            frmMain.get_main.recNot = new frmRecNote();
                            frmMain.get_main.recNot.mode = 1;
                            // Same column layout as the entry voucher: column 2 record number, 1
                            // book number, 3 book name, 4 start number; a stored 5 sets position
                            // 4.
                            frmMain.get_main.recNot.txtPosition.Text = doc.search_rec_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.recNot.position = System.Convert.ToInt32(doc.search_rec_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.recNot.txtBookNo.Text = doc.search_rec_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.recNot.txtBookName.Text = doc.search_rec_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.recNot.txtStartNo.Text = doc.search_rec_not_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.recNot.MdiParent = frmMain.get_main;
                            frmMain.get_main.recNot.Show();
                        }
                        else
                        {
                            // This form's edit state is read from a field named en, not edit; the
                            // value 1 still means the search must stop with the edit-mode message.
                            if (frmMain.get_main.recNot.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            // The open frmRecNote is closed only after the en check passed, so a
                            // form with en equal to 1 is never closed by a search.
                            frmMain.get_main.recNot.Close();
                            frmMain.get_main.recNot = new frmRecNote();
                            frmMain.get_main.recNot.mode = 1;
                            frmMain.get_main.recNot.txtPosition.Text = doc.search_rec_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.recNot.position = System.Convert.ToInt32(doc.search_rec_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.recNot.txtBookNo.Text = doc.search_rec_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.recNot.txtBookName.Text = doc.search_rec_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.recNot.txtStartNo.Text = doc.search_rec_not_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.recNot.MdiParent = frmMain.get_main;
                            frmMain.get_main.recNot.Show();
                        }
                        // Ends the search for this kind once the form has been shown.
                        return;
                    }
                }
            }
            catch { }            
            try
            {
                // frmCreditNote kind, gated by permission column 172 with no licence test; the
                // lookup is called again for each field.
                if (doc.search_Credit_not_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة سند دائن                   172                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // As in every branch, only the first permission row is read; its column 172
                    // must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][172].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.CreditNot == null)
                        {
                            // This form gets no MdiParent, so it opens as a separate window rather
                            // than inside frmMain.
                            frmMain.get_main.CreditNot = new frmCreditNote();
                            frmMain.get_main.CreditNot.mode = 1;
                            frmMain.get_main.CreditNot.txtPosition.Text = doc.search_Credit_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CreditNot.position = System.Convert.ToInt32(doc.search_Credit_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CreditNot.txtBookNo.Text = doc.search_Credit_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CreditNot.txtBookName.Text = doc.search_Credit_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CreditNot.txtStartNo.Text = doc.search_Credit_not_doc(Doc).Rows[0][4].ToString();
                            // Modal: search_doc1 waits here until the note is closed, and the
                            // loading form stays open behind it until then, because its Close runs
                            // only after search_doc1 returns.
                            frmMain.get_main.CreditNot.ShowDialog();
                        }
                        else
                        {
                            // Edit state read from en; the value 1 ends the search with the
                            // edit-mode message and leaves the open note untouched.
                            if (frmMain.get_main.CreditNot.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.CreditNot.Close();
                            frmMain.get_main.CreditNot = new frmCreditNote();
                            frmMain.get_main.CreditNot.mode = 1;
                            frmMain.get_main.CreditNot.txtPosition.Text = doc.search_Credit_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CreditNot.position = System.Convert.ToInt32(doc.search_Credit_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CreditNot.txtBookNo.Text = doc.search_Credit_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CreditNot.txtBookName.Text = doc.search_Credit_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CreditNot.txtStartNo.Text = doc.search_Credit_not_doc(Doc).Rows[0][4].ToString();
                            // Also modal after a replacement, so the return below is reached only
                            // once the user closes the new note.
                            frmMain.get_main.CreditNot.ShowDialog();
                        }
                        // Returns whether the note was opened fresh or replaced, so no later
                        // lookup runs for this number.
                        return;
                    }

                }
            }
            catch { }
            try
            {
                // frmCrnSales kind, gated by permission column 197 with no licence test; unlike
                // frmCreditNote it opens as an MDI child with Show.
                if (doc.search_CrnSales_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة إشعار دائن مبيعات  197                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 197 must hold True; an error while reading it drops this kind and the
                    // search continues with the CrnPurchase lookup.
                    if (System.Convert.ToBoolean(dt.Rows[0][197].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Held in frmMain.CrnSales; null means none recorded, so a new form is
                        // built from the standard column layout.
                        if (frmMain.get_main.CrnSales == null)
                        {
                            frmMain.get_main.CrnSales = new frmCrnSales();
                            frmMain.get_main.CrnSales.mode = 1;
                            frmMain.get_main.CrnSales.txtPosition.Text = doc.search_CrnSales_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CrnSales.position = System.Convert.ToInt32(doc.search_CrnSales_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CrnSales.txtBookNo.Text = doc.search_CrnSales_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CrnSales.txtBookName.Text = doc.search_CrnSales_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CrnSales.txtStartNo.Text = doc.search_CrnSales_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.CrnSales.MdiParent = frmMain.get_main;
                            frmMain.get_main.CrnSales.Show();
                        }
                        else
                        {
                            // Edit state again read from en, as for the other note forms in this
                            // group.
                            if (frmMain.get_main.CrnSales.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.CrnSales.Close();
                            frmMain.get_main.CrnSales = new frmCrnSales();
                            frmMain.get_main.CrnSales.mode = 1;
                            frmMain.get_main.CrnSales.txtPosition.Text = doc.search_CrnSales_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CrnSales.position = System.Convert.ToInt32(doc.search_CrnSales_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CrnSales.txtBookNo.Text = doc.search_CrnSales_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CrnSales.txtBookName.Text = doc.search_CrnSales_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CrnSales.txtStartNo.Text = doc.search_CrnSales_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.CrnSales.MdiParent = frmMain.get_main;
                            frmMain.get_main.CrnSales.Show();
                        }
                        // Ends the search once the frmCrnSales form is shown.
                        return;
                    }

                }
            }
            catch { }            
            try
            {
                // CrnPurchase kind, gated by permission column 196, one below the CrnSales column,
                // with no licence test.
                if (doc.search_CrnPurchase_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة إشعار دائن مشريات    196                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 196 must read True for the form to open.
                    if (System.Convert.ToBoolean(dt.Rows[0][196].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // frmMain holds this form in a field spelled CrnPurshase, while the lookup
                        // and the form type are spelled Purchase; the field has to be used exactly
                        // as spelled.
                        if (frmMain.get_main.CrnPurshase == null)
                        {
                            frmMain.get_main.CrnPurshase = new frmCrnPurchase();
                            frmMain.get_main.CrnPurshase.mode = 1;
                            frmMain.get_main.CrnPurshase.txtPosition.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CrnPurshase.position = System.Convert.ToInt32(doc.search_CrnPurchase_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CrnPurshase.txtBookNo.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CrnPurshase.txtBookName.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CrnPurshase.txtStartNo.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.CrnPurshase.MdiParent = frmMain.get_main;
                            frmMain.get_main.CrnPurshase.Show();
                        }
                        else
                        {
                            // en, not edit, carries the edit state here as well; 1 stops the
                            // search.
                            if (frmMain.get_main.CrnPurshase.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.CrnPurshase.Close();
                            frmMain.get_main.CrnPurshase = new frmCrnPurchase();
                            frmMain.get_main.CrnPurshase.mode = 1;
                            frmMain.get_main.CrnPurshase.txtPosition.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.CrnPurshase.position = System.Convert.ToInt32(doc.search_CrnPurchase_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.CrnPurshase.txtBookNo.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.CrnPurshase.txtBookName.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.CrnPurshase.txtStartNo.Text = doc.search_CrnPurchase_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.CrnPurshase.MdiParent = frmMain.get_main;
                            frmMain.get_main.CrnPurshase.Show();
                        }
                        return;
                    }

                }
            }
            catch { }            
            try
            {
                // frmDebitNote kind, gated by permission column 170 with no licence test; like
                // frmCreditNote it is shown modally with no MdiParent.
                if (doc.search_Debit_not_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة سند مدين                   170                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // The check compares the converted value with false, so only a stored False
                    // produces the message; unreadable text throws and drops the kind silently.
                    if (System.Convert.ToBoolean(dt.Rows[0][170].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.DebitNot == null)
                        {
                            frmMain.get_main.DebitNot = new frmDebitNote();
                            frmMain.get_main.DebitNot.mode = 1;
                            frmMain.get_main.DebitNot.txtPosition.Text = doc.search_Debit_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.DebitNot.position = System.Convert.ToInt32(doc.search_Debit_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.DebitNot.txtBookNo.Text = doc.search_Debit_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.DebitNot.txtBookName.Text = doc.search_Debit_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.DebitNot.txtStartNo.Text = doc.search_Debit_not_doc(Doc).Rows[0][4].ToString();
                            // The search, the worker and the loading form all wait here until this
                            // note is closed.
                            frmMain.get_main.DebitNot.ShowDialog();
                        }
                        else
                        {
                            // en carries the edit state for this form; 1 keeps the open note and
                            // ends the search.
                            if (frmMain.get_main.DebitNot.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.DebitNot.Close();
                            frmMain.get_main.DebitNot = new frmDebitNote();
                            frmMain.get_main.DebitNot.mode = 1;
                            frmMain.get_main.DebitNot.txtPosition.Text = doc.search_Debit_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.DebitNot.position = System.Convert.ToInt32(doc.search_Debit_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.DebitNot.txtBookNo.Text = doc.search_Debit_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.DebitNot.txtBookName.Text = doc.search_Debit_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.DebitNot.txtStartNo.Text = doc.search_Debit_not_doc(Doc).Rows[0][4].ToString();
                            // Modal again after replacement; the return runs once the user closes
                            // the new debit note.
                            frmMain.get_main.DebitNot.ShowDialog();
                        }
                        return;
                    }

                }
            }
            catch { }           
            try
            {
                // frmPayNot kind, gated by permission column 19 with no licence test, and opened
                // as an MDI child.
                if (doc.search_pay_not_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة سند الصرف                19                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 19 must read True for the voucher to open.
                    if (System.Convert.ToBoolean(dt.Rows[0][19].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // frmMain.paynot holds the form; null means none is recorded, so one is
                        // created and shown.
                        if (frmMain.get_main.paynot == null)
                        {
                            frmMain.get_main.paynot = new frmPayNot();
                            frmMain.get_main.paynot.mode = 1;
                            frmMain.get_main.paynot.txtPosition.Text = doc.search_pay_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.paynot.position = System.Convert.ToInt32(doc.search_pay_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.paynot.txtBookNo.Text = doc.search_pay_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.paynot.txtBookName.Text = doc.search_pay_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.paynot.txtStartNo.Text = doc.search_pay_not_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.paynot.MdiParent = frmMain.get_main;
                            frmMain.get_main.paynot.Show();
                        }
                        else
                        {
                            // en again carries the edit state; the value 1 stops the search.
                            if (frmMain.get_main.paynot.en == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.paynot.Close();
                            frmMain.get_main.paynot = new frmPayNot();
                            frmMain.get_main.paynot.mode = 1;
                            frmMain.get_main.paynot.txtPosition.Text = doc.search_pay_not_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.paynot.position = System.Convert.ToInt32(doc.search_pay_not_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.paynot.txtBookNo.Text = doc.search_pay_not_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.paynot.txtBookName.Text = doc.search_pay_not_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.paynot.txtStartNo.Text = doc.search_pay_not_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.paynot.MdiParent = frmMain.get_main;
                            frmMain.get_main.paynot.Show();
                        }
                        return;
                    }

                }
            }
            catch { }            
            try
            {
                // frmSalesVoucher kind. The table is copied into dt1 below, so all fields come
                // from one result; the branch is gated by permission column 63 and the stock
                // licence rule.
                if (doc.serach_sales_doc(Doc).Rows.Count > 0)
                {
                    System.Data.DataTable dt1 = new System.Data.DataTable();
                    // Second call to the lookup; from here on only dt1 is read, so this branch
                    // queries it twice in all.
                    dt1 = doc.serach_sales_doc(Doc);
                    //صلاحية متابعة فاتورة البيع                     63                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 63 is also read by the frmServiceVocher branch below, so one
                    // permission gates both forms.
                    if (System.Convert.ToBoolean(dt.Rows[0][63].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Refuses only when the stock module is missing and trial() is true. Stock
                        // false and trial true shows the message; Stock false and trial false
                        // opens the invoice; Stock true always opens it.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            // salesInvo1 in frmMain holds the form; null means none is recorded,
                            // so a new one is built from dt1.
                            if (frmMain.get_main.salesInvo1 == null)
                            {
                                frmMain.get_main.salesInvo1 = new frmSalesVoucher();
                                frmMain.get_main.salesInvo1.mode = 1;
                                // Record number from column 2 of dt1: a stored 25 shows 25 and
                                // sets position 24.
                                frmMain.get_main.salesInvo1.txtPosition.Text = dt1.Rows[0][2].ToString();
                                frmMain.get_main.salesInvo1.position = System.Convert.ToInt32(dt1.Rows[0][2].ToString()) - 1;
                                frmMain.get_main.salesInvo1.txtBookNo.Text = dt1.Rows[0][1].ToString();
                                frmMain.get_main.salesInvo1.txtBookName.Text = dt1.Rows[0][3].ToString();
                                frmMain.get_main.salesInvo1.txtStartNo.Text = dt1.Rows[0][4].ToString();
                                frmMain.get_main.salesInvo1.MdiParent = frmMain.get_main;
                                frmMain.get_main.salesInvo1.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.salesInvo1.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.salesInvo1.Close();
                                frmMain.get_main.salesInvo1 = new frmSalesVoucher();
                                frmMain.get_main.salesInvo1.mode = 1;
                                frmMain.get_main.salesInvo1.txtPosition.Text = dt1.Rows[0][2].ToString();
                                frmMain.get_main.salesInvo1.position = System.Convert.ToInt32(dt1.Rows[0][2].ToString()) - 1;
                                frmMain.get_main.salesInvo1.txtBookNo.Text = dt1.Rows[0][1].ToString();
                                frmMain.get_main.salesInvo1.txtBookName.Text = dt1.Rows[0][3].ToString();
                                frmMain.get_main.salesInvo1.txtStartNo.Text = dt1.Rows[0][4].ToString();
                                frmMain.get_main.salesInvo1.MdiParent = frmMain.get_main;
                                frmMain.get_main.salesInvo1.Show();
                            }
                            // The return sits inside the licence else block; both refusals above
                            // return on their own, so the effect matches the other branches.
                            return;
                        }
                    }
                }
            }
            catch { }
            try
            {
                // frmServiceVocher kind, gated by the same permission column 63 as the sales
                // invoice but with no licence check; the lookup runs again for each field.
                if (doc.serach_service_voucher_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة فاتورة البيع           63                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Same column as the sales-invoice permission, so a user allowed one of these
                    // forms is allowed both.
                    if (System.Convert.ToBoolean(dt.Rows[0][63].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.ServiceVoucher == null)
                        {
                            // Created in frmMain.ServiceVoucher, filled from the standard column
                            // layout, then shown as an MDI child.
                            frmMain.get_main.ServiceVoucher = new frmServiceVocher();
                            frmMain.get_main.ServiceVoucher.mode = 1;
                            frmMain.get_main.ServiceVoucher.txtPosition.Text = doc.serach_service_voucher_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.ServiceVoucher.position = System.Convert.ToInt32(doc.serach_service_voucher_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.ServiceVoucher.txtBookNo.Text = doc.serach_service_voucher_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.ServiceVoucher.txtBookName.Text = doc.serach_service_voucher_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.ServiceVoucher.txtStartNo.Text = doc.serach_service_voucher_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.ServiceVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.ServiceVoucher.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.ServiceVoucher.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.ServiceVoucher.Close();
                            frmMain.get_main.ServiceVoucher = new frmServiceVocher();
                            frmMain.get_main.ServiceVoucher.mode = 1;
                            frmMain.get_main.ServiceVoucher.txtPosition.Text = doc.serach_service_voucher_doc(Doc).Rows[0][2].ToString();
                            frmMain.get_main.ServiceVoucher.position = System.Convert.ToInt32(doc.serach_service_voucher_doc(Doc).Rows[0][2].ToString()) - 1;
                            frmMain.get_main.ServiceVoucher.txtBookNo.Text = doc.serach_service_voucher_doc(Doc).Rows[0][1].ToString();
                            frmMain.get_main.ServiceVoucher.txtBookName.Text = doc.serach_service_voucher_doc(Doc).Rows[0][3].ToString();
                            frmMain.get_main.ServiceVoucher.txtStartNo.Text = doc.serach_service_voucher_doc(Doc).Rows[0][4].ToString();
                            frmMain.get_main.ServiceVoucher.MdiParent = frmMain.get_main;
                            frmMain.get_main.ServiceVoucher.Show();
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // ChicIn kind, gated by permission column 21 and then by Spec.ChicPermission, so
                // both must pass before the form opens.
                if (doc.search_checqueIn_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة سند قبض شيك الكتروني21                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 21 is read first; if it refuses, the licence is not checked at all.
                    if (System.Convert.ToBoolean(dt.Rows[0][21].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Licence feature check with no trial condition: a false result always
                        // refuses.
                        if (Spec.ChicPermission() == false)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.ChicIn == null)
                            {
                                // The form type and the frmMain field are both named ChicIn; the
                                // field is filled from the standard layout before Show.
                                frmMain.get_main.ChicIn = new ChicIn();
                                frmMain.get_main.ChicIn.mode = 1;
                                frmMain.get_main.ChicIn.txtPosition.Text = doc.search_checqueIn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.ChicIn.position = System.Convert.ToInt32(doc.search_checqueIn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.ChicIn.txtBookNo.Text = doc.search_checqueIn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.ChicIn.txtBookName.Text = doc.search_checqueIn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.ChicIn.txtStartNo.Text = doc.search_checqueIn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.ChicIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.ChicIn.Show();
                            }
                            else
                            {
                                // edit equal to 1 on the open ChicIn form keeps it and ends the
                                // search with the edit-mode message.
                                if (frmMain.get_main.ChicIn.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.ChicIn.Close();
                                frmMain.get_main.ChicIn = new ChicIn();
                                frmMain.get_main.ChicIn.mode = 1;
                                frmMain.get_main.ChicIn.txtPosition.Text = doc.search_checqueIn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.ChicIn.position = System.Convert.ToInt32(doc.search_checqueIn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.ChicIn.txtBookNo.Text = doc.search_checqueIn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.ChicIn.txtBookName.Text = doc.search_checqueIn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.ChicIn.txtStartNo.Text = doc.search_checqueIn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.ChicIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.ChicIn.Show();
                            }
                        }
                        // Returns after either path that reaches a form; the refusals above have
                        // already returned.
                        return;
                    }
                }
            }
            catch { }            
            try
            {
                // ChicOut kind, gated by permission column 22, one above ChicIn, and by the same
                // ChicPermission test.
                if (doc.search_checqueOut_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة سند صرف شيك الكتروني22                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // A refusal on column 22 returns before the licence test runs.
                    if (System.Convert.ToBoolean(dt.Rows[0][22].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Same feature test as ChicIn: a false result refuses even outside trial.
                        if (Spec.ChicPermission() == false)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.ChicOut == null)
                            {
                                // frmMain.ChicOut holds the form, filled from the standard layout
                                // before Show.
                                frmMain.get_main.ChicOut = new ChicOut();
                                frmMain.get_main.ChicOut.mode = 1;
                                frmMain.get_main.ChicOut.txtPosition.Text = doc.search_checqueOut_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.ChicOut.position = System.Convert.ToInt32(doc.search_checqueOut_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.ChicOut.txtBookNo.Text = doc.search_checqueOut_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.ChicOut.txtBookName.Text = doc.search_checqueOut_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.ChicOut.txtStartNo.Text = doc.search_checqueOut_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.ChicOut.MdiParent = frmMain.get_main;
                                frmMain.get_main.ChicOut.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.ChicOut.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.ChicOut.Close();
                                frmMain.get_main.ChicOut = new ChicOut();
                                frmMain.get_main.ChicOut.mode = 1;
                                frmMain.get_main.ChicOut.txtPosition.Text = doc.search_checqueOut_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.ChicOut.position = System.Convert.ToInt32(doc.search_checqueOut_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.ChicOut.txtBookNo.Text = doc.search_checqueOut_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.ChicOut.txtBookName.Text = doc.search_checqueOut_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.ChicOut.txtStartNo.Text = doc.search_checqueOut_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.ChicOut.MdiParent = frmMain.get_main;
                                frmMain.get_main.ChicOut.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmPruchVoucher kind, gated by permission column 67 and the stock licence rule.
                if (doc.search_pruch_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة فاتورة مشتريات67                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 67 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][67].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // A refusal needs both Stock() false and trial() true; either condition
                        // alone lets the form open.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.pruchInvo == null)
                            {
                                // Stored in frmMain.pruchInvo before its fields are filled, then
                                // shown as an MDI child.
                                frmMain.get_main.pruchInvo = new frmPruchVoucher();
                                frmMain.get_main.pruchInvo.mode = 1;
                                frmMain.get_main.pruchInvo.txtPosition.Text = doc.search_pruch_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.pruchInvo.position = System.Convert.ToInt32(doc.search_pruch_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.pruchInvo.txtBookNo.Text = doc.search_pruch_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.pruchInvo.txtBookName.Text = doc.search_pruch_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.pruchInvo.txtStartNo.Text = doc.search_pruch_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.pruchInvo.MdiParent = frmMain.get_main;
                                frmMain.get_main.pruchInvo.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.pruchInvo.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.pruchInvo.Close();
                                frmMain.get_main.pruchInvo = new frmPruchVoucher();
                                frmMain.get_main.pruchInvo.mode = 1;
                                frmMain.get_main.pruchInvo.txtPosition.Text = doc.search_pruch_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.pruchInvo.position = System.Convert.ToInt32(doc.search_pruch_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.pruchInvo.txtBookNo.Text = doc.search_pruch_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.pruchInvo.txtBookName.Text = doc.search_pruch_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.pruchInvo.txtStartNo.Text = doc.search_pruch_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.pruchInvo.MdiParent = frmMain.get_main;
                                frmMain.get_main.pruchInvo.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmSalesReturn kind, gated by permission column 65 and the stock licence rule.
                if (doc.search_Sreturn_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة فاتورة رجوع مبيعات      65                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 65 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][65].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule as for the other stock forms: refused only with
                        // Stock() false during trial.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.Sreturn == null)
                            {
                                // Held in frmMain.Sreturn; a later search replaces it only if its
                                // edit is not 1.
                                frmMain.get_main.Sreturn = new frmSalesReturn();
                                frmMain.get_main.Sreturn.mode = 1;
                                frmMain.get_main.Sreturn.txtPosition.Text = doc.search_Sreturn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Sreturn.position = System.Convert.ToInt32(doc.search_Sreturn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Sreturn.txtBookNo.Text = doc.search_Sreturn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Sreturn.txtBookName.Text = doc.search_Sreturn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Sreturn.txtStartNo.Text = doc.search_Sreturn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Sreturn.MdiParent = frmMain.get_main;
                                frmMain.get_main.Sreturn.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.Sreturn.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.Sreturn.Close();
                                frmMain.get_main.Sreturn = new frmSalesReturn();
                                frmMain.get_main.Sreturn.mode = 1;
                                frmMain.get_main.Sreturn.txtPosition.Text = doc.search_Sreturn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Sreturn.position = System.Convert.ToInt32(doc.search_Sreturn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Sreturn.txtBookNo.Text = doc.search_Sreturn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Sreturn.txtBookName.Text = doc.search_Sreturn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Sreturn.txtStartNo.Text = doc.search_Sreturn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Sreturn.MdiParent = frmMain.get_main;
                                frmMain.get_main.Sreturn.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmPrushReturn kind, gated by permission column 69 and the stock licence rule.
                if (doc.search_Preturn_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة فاتورة رجوع مشترياتق69                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 69 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][69].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Same stock licence rule; a licensed stock module opens the form whatever
                        // trial() returns.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.Preturn == null)
                            {
                                // Held in frmMain.Preturn and filled from the standard column
                                // layout.
                                frmMain.get_main.Preturn = new frmPrushReturn();
                                frmMain.get_main.Preturn.mode = 1;
                                frmMain.get_main.Preturn.txtPosition.Text = doc.search_Preturn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Preturn.position = System.Convert.ToInt32(doc.search_Preturn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Preturn.txtBookNo.Text = doc.search_Preturn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Preturn.txtBookName.Text = doc.search_Preturn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Preturn.txtStartNo.Text = doc.search_Preturn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Preturn.MdiParent = frmMain.get_main;
                                frmMain.get_main.Preturn.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.Preturn.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.Preturn.Close();
                                frmMain.get_main.Preturn = new frmPrushReturn();
                                frmMain.get_main.Preturn.mode = 1;
                                frmMain.get_main.Preturn.txtPosition.Text = doc.search_Preturn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Preturn.position = System.Convert.ToInt32(doc.search_Preturn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Preturn.txtBookNo.Text = doc.search_Preturn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Preturn.txtBookName.Text = doc.search_Preturn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Preturn.txtStartNo.Text = doc.search_Preturn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Preturn.MdiParent = frmMain.get_main;
                                frmMain.get_main.Preturn.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // chash kind, gated by permission column 16, the same column as the
                // search_openChic_doc branch, with no licence test.
                if (doc.search_cash_doc(Doc).Rows.Count > 0)
                {
                    System.Data.DataTable dt2 = new System.Data.DataTable();
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // Read once into dt2, and every field below comes from it, so this branch
                    // queries the lookup twice in all.
                    dt2 = doc.search_cash_doc(Doc);
                    //صلاحية متابعة سند قبض                16                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 16 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][16].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        if (frmMain.get_main.cash == null)
                        {
                            frmMain.get_main.cash = new chash();
                            frmMain.get_main.cash.mode = 1;
                            // This lookup keeps the record number in column 0 and the book number
                            // in column 1, with no book name or start number; a stored 4 in column
                            // 0 gives position 3.
                            frmMain.get_main.cash.txtPosition.Text = dt2.Rows[0][0].ToString();
                            frmMain.get_main.cash.position = System.Convert.ToInt32(dt2.Rows[0][0].ToString()) - 1;
                            frmMain.get_main.cash.txtBookNo.Text = dt2.Rows[0][1].ToString();
                            frmMain.get_main.cash.MdiParent = frmMain.get_main;
                            frmMain.get_main.cash.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.cash.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            // Closed only after the edit check passed, so a chash form with edit
                            // equal to 1 is never replaced by a search.
                            frmMain.get_main.cash.Close();
                            frmMain.get_main.cash = new chash();
                            frmMain.get_main.cash.mode = 1;
                            frmMain.get_main.cash.txtPosition.Text = dt2.Rows[0][0].ToString();
                            frmMain.get_main.cash.position = System.Convert.ToInt32(dt2.Rows[0][0].ToString()) - 1;
                            frmMain.get_main.cash.txtBookNo.Text = dt2.Rows[0][1].ToString();
                            frmMain.get_main.cash.MdiParent = frmMain.get_main;
                            frmMain.get_main.cash.Show();
                        }
                        return;
                    }                    
                }
            }
            catch { }           
            try
            {
                // delyInVoucher kind, gated by permission column 71 and the stock licence rule.
                if (doc.search_dely_doc(Doc).Rows.Count > 0)
                {
                    System.Data.DataTable dt1 = new System.Data.DataTable();
                    // This dt1 is a new local limited to this try block; it has nothing to do with
                    // the sales-invoice table of the same name.
                    dt1 = doc.search_dely_doc(Doc);
                    //صلاحية متابعة اذن تسليم زبون               71                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 71 is also read by the frmDelyIn, frmSupVocher and salary-entry
                    // branches, so one permission gates all four kinds.
                    if (System.Convert.ToBoolean(dt.Rows[0][71].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule: refused only with Stock() false during trial.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.delly == null)
                            {
                                frmMain.get_main.delly = new delyInVoucher();
                                frmMain.get_main.delly.mode = 1;
                                // Standard layout from dt1: column 2 is the record number, so a
                                // stored 9 sets position 8.
                                frmMain.get_main.delly.txtPosition.Text = dt1.Rows[0][2].ToString();
                                frmMain.get_main.delly.position = System.Convert.ToInt32(dt1.Rows[0][2].ToString()) - 1;
                                frmMain.get_main.delly.txtBookNo.Text = dt1.Rows[0][1].ToString();
                                frmMain.get_main.delly.txtBookName.Text = dt1.Rows[0][3].ToString();
                                frmMain.get_main.delly.txtStartNo.Text = dt1.Rows[0][4].ToString();
                                frmMain.get_main.delly.MdiParent = frmMain.get_main;
                                frmMain.get_main.delly.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.delly.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.delly.Close();
                                frmMain.get_main.delly = new delyInVoucher();
                                frmMain.get_main.delly.mode = 1;
                                frmMain.get_main.delly.txtPosition.Text = dt1.Rows[0][2].ToString();
                                frmMain.get_main.delly.position = System.Convert.ToInt32(dt1.Rows[0][2].ToString()) - 1;
                                frmMain.get_main.delly.txtBookNo.Text = dt1.Rows[0][1].ToString();
                                frmMain.get_main.delly.txtBookName.Text = dt1.Rows[0][3].ToString();
                                frmMain.get_main.delly.txtStartNo.Text = dt1.Rows[0][4].ToString();
                                frmMain.get_main.delly.MdiParent = frmMain.get_main;
                                frmMain.get_main.delly.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmSalesOrder kind, gated by permission column 127 and the stock licence rule.
                if (doc.search_SalesOrder_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة عرض سعر لزبون 127                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 127 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][127].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule, the same as for the invoice forms.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.SalesOrder == null)
                            {
                                frmMain.get_main.SalesOrder = new frmSalesOrder();
                                frmMain.get_main.SalesOrder.mode = 1;
                                // The lookup runs again for each field; all five reads use the
                                // standard layout.
                                frmMain.get_main.SalesOrder.txtPosition.Text = doc.search_SalesOrder_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.SalesOrder.position = System.Convert.ToInt32(doc.search_SalesOrder_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.SalesOrder.txtBookNo.Text = doc.search_SalesOrder_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.SalesOrder.txtBookName.Text = doc.search_SalesOrder_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.SalesOrder.txtStartNo.Text = doc.search_SalesOrder_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.SalesOrder.MdiParent = frmMain.get_main;
                                frmMain.get_main.SalesOrder.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.SalesOrder.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.SalesOrder.Close();
                                frmMain.get_main.SalesOrder = new frmSalesOrder();
                                frmMain.get_main.SalesOrder.mode = 1;
                                frmMain.get_main.SalesOrder.txtPosition.Text = doc.search_SalesOrder_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.SalesOrder.position = System.Convert.ToInt32(doc.search_SalesOrder_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.SalesOrder.txtBookNo.Text = doc.search_SalesOrder_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.SalesOrder.txtBookName.Text = doc.search_SalesOrder_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.SalesOrder.txtStartNo.Text = doc.search_SalesOrder_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.SalesOrder.MdiParent = frmMain.get_main;
                                frmMain.get_main.SalesOrder.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmPrjPayment kind, gated by permission column 175 and the Cont licence rule.
                if (doc.search_PrjPayment_doc(Doc).Rows.Count > 0)
                {
                    //صلاحيه متابعة قبض مشروع 175                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 175 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][175].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Cont replaces Stock in the licence rule here: refused only when Cont()
                        // is false and trial() is true.
                        if (don.Cont() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.prjPayment == null)
                            {
                                frmMain.get_main.prjPayment = new frmPrjPayment();
                                frmMain.get_main.prjPayment.mode = 1;
                                frmMain.get_main.prjPayment.txtPosition.Text = doc.search_PrjPayment_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.prjPayment.position = System.Convert.ToInt32(doc.search_PrjPayment_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.prjPayment.txtBookNo.Text = doc.search_PrjPayment_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.prjPayment.txtBookName.Text = doc.search_PrjPayment_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.prjPayment.txtStartNo.Text = doc.search_PrjPayment_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.prjPayment.MdiParent = frmMain.get_main;
                                frmMain.get_main.prjPayment.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.prjPayment.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.prjPayment.Close();
                                frmMain.get_main.prjPayment = new frmPrjPayment();
                                frmMain.get_main.prjPayment.mode = 1;
                                frmMain.get_main.prjPayment.txtPosition.Text = doc.search_PrjPayment_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.prjPayment.position = System.Convert.ToInt32(doc.search_PrjPayment_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.prjPayment.txtBookNo.Text = doc.search_PrjPayment_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.prjPayment.txtBookName.Text = doc.search_PrjPayment_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.prjPayment.txtStartNo.Text = doc.search_PrjPayment_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.prjPayment.MdiParent = frmMain.get_main;
                                frmMain.get_main.prjPayment.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmPurchesOrder kind, gated by permission column 156 and a licence rule over
                // three modules.
                if (doc.search_PurchasOrder_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة استعلام سعر من مورد   156                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 156 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][156].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Refuses only when Cont, Salary and Stock are all missing and trial() is
                        // true. Cont false, Salary true, Stock false opens the form; all three
                        // false with trial() false also opens it.
                        if (don.Cont() == false && don.Salary() == false && don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.PurchesOrder == null)
                            {
                                frmMain.get_main.PurchesOrder = new frmPurchesOrder();
                                frmMain.get_main.PurchesOrder.mode = 1;
                                // Standard layout: column 2 record number, 1 book number, 3 book
                                // name, 4 start number.
                                frmMain.get_main.PurchesOrder.txtPosition.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.PurchesOrder.position = System.Convert.ToInt32(doc.search_PurchasOrder_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.PurchesOrder.txtBookNo.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.PurchesOrder.txtBookName.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.PurchesOrder.txtStartNo.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.PurchesOrder.MdiParent = frmMain.get_main;
                                frmMain.get_main.PurchesOrder.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.PurchesOrder.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.PurchesOrder.Close();
                                frmMain.get_main.PurchesOrder = new frmPurchesOrder();
                                frmMain.get_main.PurchesOrder.mode = 1;
                                frmMain.get_main.PurchesOrder.txtPosition.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.PurchesOrder.position = System.Convert.ToInt32(doc.search_PurchasOrder_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.PurchesOrder.txtBookNo.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.PurchesOrder.txtBookName.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.PurchesOrder.txtStartNo.Text = doc.search_PurchasOrder_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.PurchesOrder.MdiParent = frmMain.get_main;
                                frmMain.get_main.PurchesOrder.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }           
            try
            {
                // frmQutation kind, gated by permission column 124 and the same three-module
                // licence rule as frmPurchesOrder.
                if (doc.search_Qutation_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة عرض سعر مورد 124                  
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 124 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][124].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Any one of Cont, Salary or Stock, or trial() returning false, is enough
                        // for the form to open.
                        if (don.Cont() == false && don.Salary() == false && don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.Qutation == null)
                            {
                                frmMain.get_main.Qutation = new frmQutation();
                                frmMain.get_main.Qutation.mode = 1;
                                frmMain.get_main.Qutation.txtPosition.Text = doc.search_Qutation_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Qutation.position = System.Convert.ToInt32(doc.search_Qutation_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Qutation.txtBookNo.Text = doc.search_Qutation_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Qutation.txtBookName.Text = doc.search_Qutation_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Qutation.txtStartNo.Text = doc.search_Qutation_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Qutation.MdiParent = frmMain.get_main;
                                frmMain.get_main.Qutation.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.Qutation.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.Qutation.Close();
                                frmMain.get_main.Qutation = new frmQutation();
                                frmMain.get_main.Qutation.mode = 1;
                                frmMain.get_main.Qutation.txtPosition.Text = doc.search_Qutation_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Qutation.position = System.Convert.ToInt32(doc.search_Qutation_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Qutation.txtBookNo.Text = doc.search_Qutation_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Qutation.txtBookName.Text = doc.search_Qutation_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Qutation.txtStartNo.Text = doc.search_Qutation_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Qutation.MdiParent = frmMain.get_main;
                                frmMain.get_main.Qutation.Show();
                            }
                        }
                        return;
                    }

                }
            }
            catch { }
            try
            {
                // frmDelyIn kind, gated by permission column 71 and the Cont licence rule rather
                // than Stock.
                if (doc.search_delyIN_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة اذن تسليم من مورد 71                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Same column 71 as the delyInVoucher branch.
                    if (System.Convert.ToBoolean(dt.Rows[0][71].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Refused only with Cont() false during trial.
                        if (don.Cont() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.delyIn == null)
                            {
                                frmMain.get_main.delyIn = new frmDelyIn();
                                frmMain.get_main.delyIn.mode = 1;
                                frmMain.get_main.delyIn.txtPosition.Text = doc.search_delyIN_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.delyIn.position = System.Convert.ToInt32(doc.search_delyIN_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.delyIn.txtBookNo.Text = doc.search_delyIN_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.delyIn.txtBookName.Text = doc.search_delyIN_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.delyIn.txtStartNo.Text = doc.search_delyIN_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.delyIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.delyIn.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.delyIn.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.delyIn.Close();
                                frmMain.get_main.delyIn = new frmDelyIn();
                                frmMain.get_main.delyIn.mode = 1;
                                frmMain.get_main.delyIn.txtPosition.Text = doc.search_delyIN_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.delyIn.position = System.Convert.ToInt32(doc.search_delyIN_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.delyIn.txtBookNo.Text = doc.search_delyIN_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.delyIn.txtBookName.Text = doc.search_delyIN_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.delyIn.txtStartNo.Text = doc.search_delyIN_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.delyIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.delyIn.Show();
                            }
                            // As in the sales-invoice branch, the return sits inside the licence
                            // else block; the refusals above have already returned.
                            return;
                        }
                    }

                }
            }
            catch { }
            try
            {
                // frmSupVocher kind, gated by permission column 71 and the Cont licence rule.
                if (doc.search_Sup_vocher_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة فاتورة مورد  71                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 71 again, so the same permission covers this kind.
                    if (System.Convert.ToBoolean(dt.Rows[0][71].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Refused only with Cont() false during trial.
                        if (don.Cont() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.supVocher == null)
                            {
                                frmMain.get_main.supVocher = new frmSupVocher();
                                frmMain.get_main.supVocher.mode = 1;
                                // This lookup keeps the record number in column 1, not 2: a stored
                                // 3 shows 3 and sets position 2. No book fields are filled for
                                // this form.
                                frmMain.get_main.supVocher.txtPosition.Text = doc.search_Sup_vocher_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.supVocher.position = System.Convert.ToInt32(doc.search_Sup_vocher_doc(Doc).Rows[0][1].ToString()) - 1;
                                frmMain.get_main.supVocher.MdiParent = frmMain.get_main;
                                frmMain.get_main.supVocher.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.supVocher.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.supVocher.Close();
                                frmMain.get_main.supVocher = new frmSupVocher();
                                frmMain.get_main.supVocher.mode = 1;
                                frmMain.get_main.supVocher.txtPosition.Text = doc.search_Sup_vocher_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.supVocher.position = System.Convert.ToInt32(doc.search_Sup_vocher_doc(Doc).Rows[0][1].ToString()) - 1;
                                frmMain.get_main.supVocher.MdiParent = frmMain.get_main;
                                frmMain.get_main.supVocher.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmStockTransfer kind, gated by permission column 91 and the stock licence rule;
                // this branch does not set the busy cursor itself.
                if (doc.search_Strans_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة نقل مستودع91                    
                    dt = new System.Data.DataTable();
                    // Fetches the permission row without resetting the cursor; the column read
                    // below is 91.
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    if (System.Convert.ToBoolean(dt.Rows[0][91].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule: refused only with Stock() false during trial.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.sTransfer == null)
                            {
                                // Stored in frmMain.sTransfer and filled from the standard layout.
                                frmMain.get_main.sTransfer = new frmStockTransfer();
                                frmMain.get_main.sTransfer.mode = 1;
                                frmMain.get_main.sTransfer.txtPosition.Text = doc.search_Strans_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.sTransfer.position = System.Convert.ToInt32(doc.search_Strans_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.sTransfer.txtBookNo.Text = doc.search_Strans_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.sTransfer.txtBookName.Text = doc.search_Strans_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.sTransfer.txtStartNo.Text = doc.search_Strans_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.sTransfer.MdiParent = frmMain.get_main;
                                frmMain.get_main.sTransfer.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.sTransfer.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.sTransfer.Close();
                                frmMain.get_main.sTransfer = new frmStockTransfer();
                                frmMain.get_main.sTransfer.mode = 1;
                                frmMain.get_main.sTransfer.txtPosition.Text = doc.search_Strans_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.sTransfer.position = System.Convert.ToInt32(doc.search_Strans_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.sTransfer.txtBookNo.Text = doc.search_Strans_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.sTransfer.txtBookName.Text = doc.search_Strans_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.sTransfer.txtStartNo.Text = doc.search_Strans_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.sTransfer.MdiParent = frmMain.get_main;
                                frmMain.get_main.sTransfer.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmStorIn kind, gated by permission column 92 and the stock licence rule.
                if (doc.search_StorIn_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة قيد اضافة92                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 92 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][92].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule, as for the other stock forms.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.storIn == null)
                            {
                                frmMain.get_main.storIn = new frmStorIn();
                                frmMain.get_main.storIn.mode = 1;
                                frmMain.get_main.storIn.txtPosition.Text = doc.search_StorIn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.storIn.position = System.Convert.ToInt32(doc.search_StorIn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.storIn.txtBookNo.Text = doc.search_StorIn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.storIn.txtBookName.Text = doc.search_StorIn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.storIn.txtStartNo.Text = doc.search_StorIn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.storIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.storIn.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.storIn.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.storIn.Close();
                                frmMain.get_main.storIn = new frmStorIn();
                                frmMain.get_main.storIn.mode = 1;
                                frmMain.get_main.storIn.txtPosition.Text = doc.search_StorIn_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.storIn.position = System.Convert.ToInt32(doc.search_StorIn_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.storIn.txtBookNo.Text = doc.search_StorIn_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.storIn.txtBookName.Text = doc.search_StorIn_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.storIn.txtStartNo.Text = doc.search_StorIn_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.storIn.MdiParent = frmMain.get_main;
                                frmMain.get_main.storIn.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmStorOut kind, gated by permission column 93 and the stock licence rule.
                if (doc.search_StorOut_doc(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة قيد نزيل                     93                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 93 is also read by the frmInventorySettlement branch below.
                    if (System.Convert.ToBoolean(dt.Rows[0][93].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule, as for the other stock forms.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.storOut == null)
                            {
                                frmMain.get_main.storOut = new frmStorOut();
                                frmMain.get_main.storOut.mode = 1;
                                frmMain.get_main.storOut.txtPosition.Text = doc.search_StorOut_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.storOut.position = System.Convert.ToInt32(doc.search_StorOut_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.storOut.txtBookNo.Text = doc.search_StorOut_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.storOut.txtBookName.Text = doc.search_StorOut_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.storOut.txtStartNo.Text = doc.search_StorOut_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.storOut.MdiParent = frmMain.get_main;
                                frmMain.get_main.storOut.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.storOut.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.storOut.Close();
                                frmMain.get_main.storOut = new frmStorOut();
                                frmMain.get_main.storOut.mode = 1;
                                frmMain.get_main.storOut.txtPosition.Text = doc.search_StorOut_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.storOut.position = System.Convert.ToInt32(doc.search_StorOut_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.storOut.txtBookNo.Text = doc.search_StorOut_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.storOut.txtBookName.Text = doc.search_StorOut_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.storOut.txtStartNo.Text = doc.search_StorOut_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.storOut.MdiParent = frmMain.get_main;
                                frmMain.get_main.storOut.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmInventorySettlement kind, gated by the stock licence rule and by permission
                // column 93.
                if (doc.search_InventorySettlement_doc(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Same column as frmStorOut, so one permission gates both kinds.
                    if (System.Convert.ToBoolean(dt.Rows[0][93].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule, as for the other stock forms.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.InventorySettlement == null)
                            {
                                frmMain.get_main.InventorySettlement = new frmInventorySettlement();
                                frmMain.get_main.InventorySettlement.mode = 1;
                                frmMain.get_main.InventorySettlement.txtPosition.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.InventorySettlement.position = System.Convert.ToInt32(doc.search_InventorySettlement_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.InventorySettlement.txtBookNo.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.InventorySettlement.txtBookName.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.InventorySettlement.txtStartNo.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.InventorySettlement.MdiParent = frmMain.get_main;
                                frmMain.get_main.InventorySettlement.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.InventorySettlement.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.InventorySettlement.Close();
                                frmMain.get_main.InventorySettlement = new frmInventorySettlement();
                                frmMain.get_main.InventorySettlement.mode = 1;
                                frmMain.get_main.InventorySettlement.txtPosition.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.InventorySettlement.position = System.Convert.ToInt32(doc.search_InventorySettlement_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.InventorySettlement.txtBookNo.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.InventorySettlement.txtBookName.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.InventorySettlement.txtStartNo.Text = doc.search_InventorySettlement_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.InventorySettlement.MdiParent = frmMain.get_main;
                                frmMain.get_main.InventorySettlement.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try

            {
                // frmProdections kind, gated by permission column 95 and the stock licence rule.
                if (doc.search_Prodection_doc(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 95 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][95].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Stock licence rule, as for the other stock forms.
                        if (don.Stock() == false && don.trial() == true)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.Prodection == null)
                            {
                                // frmMain.Prodection holds the form; it is filled from the
                                // standard layout.
                                frmMain.get_main.Prodection = new frmProdections();
                                frmMain.get_main.Prodection.mode = 1;
                                frmMain.get_main.Prodection.txtPosition.Text = doc.search_Prodection_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Prodection.position = System.Convert.ToInt32(doc.search_Prodection_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Prodection.txtBookNo.Text = doc.search_Prodection_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Prodection.txtBookName.Text = doc.search_Prodection_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Prodection.txtStartNo.Text = doc.search_Prodection_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Prodection.MdiParent = frmMain.get_main;
                                frmMain.get_main.Prodection.Show();
                            }
                            else
                            {
                                if (frmMain.get_main.Prodection.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.Prodection.Close();
                                frmMain.get_main.Prodection = new frmProdections();
                                frmMain.get_main.Prodection.mode = 1;
                                frmMain.get_main.Prodection.txtPosition.Text = doc.search_Prodection_doc(Doc).Rows[0][2].ToString();
                                frmMain.get_main.Prodection.position = System.Convert.ToInt32(doc.search_Prodection_doc(Doc).Rows[0][2].ToString()) - 1;
                                frmMain.get_main.Prodection.txtBookNo.Text = doc.search_Prodection_doc(Doc).Rows[0][1].ToString();
                                frmMain.get_main.Prodection.txtBookName.Text = doc.search_Prodection_doc(Doc).Rows[0][3].ToString();
                                frmMain.get_main.Prodection.txtStartNo.Text = doc.search_Prodection_doc(Doc).Rows[0][4].ToString();
                                frmMain.get_main.Prodection.MdiParent = frmMain.get_main;
                                frmMain.get_main.Prodection.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }           
            // Reached only if no earlier kind matched. With Salary false the salary-entry lookup
            // is never called, even when Doc would match it.
            if (Salary == true)
            {
                try
                {
                    // Salary-entry lookup: the record number is in column 0, and no book fields
                    // are filled.
                    if (doc.search_Salart_entrace(Doc).Rows.Count > 0)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        dt = new System.Data.DataTable();
                        dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                        // Permission column 71 gates this kind with no licence test; a refusal
                        // returns, and otherwise control falls straight through to opening the
                        // form, with no else.
                        if (System.Convert.ToBoolean(dt.Rows[0][71].ToString()) == false)
                        {
                            ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }

                        if (frmMain.get_main.salaryEntrace == null)
                        {
                            frmMain.get_main.salaryEntrace = new ALTENIX.PL.Salary.frmSalaryEntrace();
                            frmMain.get_main.salaryEntrace.mode = 1;
                            // Column 0 holds the record number: a stored 2 shows 2 and sets
                            // position 1.
                            frmMain.get_main.salaryEntrace.txtPosition.Text = doc.search_Salart_entrace(Doc).Rows[0][0].ToString();
                            frmMain.get_main.salaryEntrace.position = System.Convert.ToInt32(doc.search_Salart_entrace(Doc).Rows[0][0].ToString()) - 1;                            
                            frmMain.get_main.salaryEntrace.MdiParent = frmMain.get_main;
                            frmMain.get_main.salaryEntrace.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.salaryEntrace.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.salaryEntrace.Close();
                            frmMain.get_main.salaryEntrace = new ALTENIX.PL.Salary.frmSalaryEntrace();
                            frmMain.get_main.salaryEntrace.mode = 1;
                            frmMain.get_main.salaryEntrace.txtPosition.Text = doc.search_Salart_entrace(Doc).Rows[0][0].ToString();
                            frmMain.get_main.salaryEntrace.position = System.Convert.ToInt32(doc.search_Salart_entrace(Doc).Rows[0][0].ToString()) - 1;                            
                            frmMain.get_main.salaryEntrace.MdiParent = frmMain.get_main;
                            frmMain.get_main.salaryEntrace.Show();
                        }
                        return;
                    }
                }
                catch { }
            }

            // With borrow false the borrow lookup is skipped whatever Doc holds.
            if (borrow == true)
            {
                try
                {
                    // frmBorrow kind, with the record number in column 0, gated by permission
                    // column 140 with no licence test.
                    if (doc.search_Borrow_entrace(Doc).Rows.Count > 0)
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        dt = new System.Data.DataTable();
                        dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                        // Column 140 is shared with the subcontractor and owner-contract branches.
                        if (System.Convert.ToBoolean(dt.Rows[0][140].ToString()) == false)
                        {
                            ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }

                        // frmMain.Borrow holds the form; null means none is recorded.
                        if (frmMain.get_main.Borrow == null)
                        {
                            frmMain.get_main.Borrow = new ALTENIX.PL.Stock.frmBorrow();
                            frmMain.get_main.Borrow.mode = 1;
                            // Column 0 gives the displayed number and, less one, position.
                            frmMain.get_main.Borrow.txtPosition.Text = doc.search_Borrow_entrace(Doc).Rows[0][0].ToString();
                            frmMain.get_main.Borrow.position = System.Convert.ToInt32(doc.search_Borrow_entrace(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.Borrow.MdiParent = frmMain.get_main;
                            frmMain.get_main.Borrow.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.Borrow.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = System.Drawing.Color.Red;
                                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.Borrow.Close();
                            frmMain.get_main.Borrow = new ALTENIX.PL.Stock.frmBorrow();
                            frmMain.get_main.Borrow.mode = 1;
                            frmMain.get_main.Borrow.txtPosition.Text = doc.search_Borrow_entrace(Doc).Rows[0][0].ToString();
                            frmMain.get_main.Borrow.position = System.Convert.ToInt32(doc.search_Borrow_entrace(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.Borrow.MdiParent = frmMain.get_main;
                            frmMain.get_main.Borrow.Show();
                        }
                        return;
                    }
                }
                catch { }
            }
            // No flag gates the remaining kinds; they run whenever nothing earlier matched.
            try
            {
                // frmExtractNo kind, gated by permission column 227 with no licence test; the
                // record number is in column 0.
                if (doc.search_Extract(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 227 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][227].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }

                    // Held in frmMain.ExtractNo; replaced only when its edit is not 1.
                    if (frmMain.get_main.ExtractNo == null)
                    {
                        frmMain.get_main.ExtractNo = new frmExtractNo();
                        frmMain.get_main.ExtractNo.mode = 1;
                        // Column 0 gives both the displayed number and, less one, position: a
                        // stored 10 sets position 9.
                        frmMain.get_main.ExtractNo.txtPosition.Text = doc.search_Extract(Doc).Rows[0][0].ToString();
                        frmMain.get_main.ExtractNo.position = System.Convert.ToInt32(doc.search_Extract(Doc).Rows[0][0].ToString()) - 1;
                        frmMain.get_main.ExtractNo.MdiParent = frmMain.get_main;
                        frmMain.get_main.ExtractNo.Show();
                    }
                    else
                    {
                        if (frmMain.get_main.ExtractNo.edit == 1)
                        {
                            ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        frmMain.get_main.ExtractNo.Close();
                        frmMain.get_main.ExtractNo = new frmExtractNo();
                        frmMain.get_main.ExtractNo.mode = 1;
                        frmMain.get_main.ExtractNo.txtPosition.Text = doc.search_Extract(Doc).Rows[0][0].ToString();
                        frmMain.get_main.ExtractNo.position = System.Convert.ToInt32(doc.search_Extract(Doc).Rows[0][0].ToString()) - 1;
                        frmMain.get_main.ExtractNo.MdiParent = frmMain.get_main;
                        frmMain.get_main.ExtractNo.Show();
                    }
                    return;
                }
            }
            catch { }
            try
            {
                // frmOwnerExtractNo kind, gated by permission column 222 with no licence test; the
                // record number is in column 0.
                if (doc.search_OwnerExtract(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 222 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][222].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }

                    // Held in frmMain.OwnerExtractNo; null means none is recorded.
                    if (frmMain.get_main.OwnerExtractNo == null)
                    {
                        frmMain.get_main.OwnerExtractNo = new frmOwnerExtractNo();
                        frmMain.get_main.OwnerExtractNo.mode = 1;
                        frmMain.get_main.OwnerExtractNo.txtPosition.Text = doc.search_OwnerExtract(Doc).Rows[0][0].ToString();
                        frmMain.get_main.OwnerExtractNo.position = System.Convert.ToInt32(doc.search_OwnerExtract(Doc).Rows[0][0].ToString()) - 1;
                        frmMain.get_main.OwnerExtractNo.MdiParent = frmMain.get_main;
                        frmMain.get_main.OwnerExtractNo.Show();
                    }
                    else
                    {
                        if (frmMain.get_main.OwnerExtractNo.edit == 1)
                        {
                            ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        frmMain.get_main.OwnerExtractNo.Close();
                        frmMain.get_main.OwnerExtractNo = new frmOwnerExtractNo();
                        frmMain.get_main.OwnerExtractNo.mode = 1;
                        frmMain.get_main.OwnerExtractNo.txtPosition.Text = doc.search_OwnerExtract(Doc).Rows[0][0].ToString();
                        frmMain.get_main.OwnerExtractNo.position = System.Convert.ToInt32(doc.search_OwnerExtract(Doc).Rows[0][0].ToString()) - 1;
                        frmMain.get_main.OwnerExtractNo.MdiParent = frmMain.get_main;
                        frmMain.get_main.OwnerExtractNo.Show();
                    }
                    return;
                }
            }
            catch { }
            try
            {
                // frmClaims kind, gated by permission column 150 and then by Spec.ClimPermission.
                if (doc.search_clm(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة المطالبات 150                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 150 is read before the licence, so a refusal here skips the licence
                    // check.
                    if (System.Convert.ToBoolean(dt.Rows[0][150].ToString()) == false)
                    {
                        ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        ok.lblText.ForeColor = System.Drawing.Color.Red;
                        ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Feature test with no trial condition: false refuses even when the
                        // permission allowed it.
                        if (Spec.ClimPermission() == false)
                        {
                            ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة";
                            ok.lblText.ForeColor = System.Drawing.Color.Red;
                            ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        else
                        {
                            if (frmMain.get_main.claims == null)
                            {
                                // The form's position, MdiParent and book fields are all set
                                // before Show.
                                frmMain.get_main.claims = new ALTENIX.PL.ClaimsFolder.frmClaims();
                                frmMain.get_main.claims.mode = 1;
                                frmMain.get_main.claims.txtPosition.Text = doc.search_clm(Doc).Rows[0][0].ToString();
                                frmMain.get_main.claims.position = System.Convert.ToInt32(doc.search_clm(Doc).Rows[0][0].ToString()) - 1;
                                frmMain.get_main.claims.MdiParent = frmMain.get_main;
                                // Claims fill txtBook from column 3 and txtBookNo from column 4,
                                // while the record number is in column 0; the other vouchers take
                                // the book number from column 1.
                                frmMain.get_main.claims.txtBook.Text = doc.search_clm(Doc).Rows[0][3].ToString();
                                frmMain.get_main.claims.txtBookNo.Text = doc.search_clm(Doc).Rows[0][4].ToString();
                                frmMain.get_main.claims.Show();
                            }
                            else
                            {
                                // edit equal to 1 keeps the open claims form and ends the search.
                                if (frmMain.get_main.claims.edit == 1)
                                {
                                    ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                    ok.ShowDialog();
                                    return;
                                }
                                frmMain.get_main.claims.Close();
                                frmMain.get_main.claims = new ALTENIX.PL.ClaimsFolder.frmClaims();
                                frmMain.get_main.claims.mode = 1;
                                frmMain.get_main.claims.txtPosition.Text = doc.search_clm(Doc).Rows[0][0].ToString();
                                frmMain.get_main.claims.position = System.Convert.ToInt32(doc.search_clm(Doc).Rows[0][0].ToString()) - 1;
                                frmMain.get_main.claims.MdiParent = frmMain.get_main;
                                frmMain.get_main.claims.txtBook.Text = doc.search_clm(Doc).Rows[0][3].ToString();
                                frmMain.get_main.claims.txtBookNo.Text = doc.search_clm(Doc).Rows[0][4].ToString();
                                frmMain.get_main.claims.Show();
                            }
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmSubcontractorCont kind, gated by permission column 140, the same as
                // frmBorrow, with no licence test; the record number is in column 0.
                if (doc.search_SubContractor(Doc).Rows.Count > 0)
                {
                    //صلاحية متابعة متعهد باطن 140                    
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 140 must read True.
                    if (System.Convert.ToBoolean(dt.Rows[0][140].ToString()) == false)
                    {
                        // Messages here go to frmOK.get_Ok, not to the ok field, so this dialog's
                        // text and colours are set apart from those used by the earlier branches.
                        frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Held in frmMain.SubcontractorCont; null means none is recorded.
                        if (frmMain.get_main.SubcontractorCont == null)
                        {
                            frmMain.get_main.SubcontractorCont = new ALTENIX.PL.Subcontractor.frmSubcontractorCont();
                            frmMain.get_main.SubcontractorCont.mode = 1;
                            frmMain.get_main.SubcontractorCont.txtPosition.Text = doc.search_SubContractor(Doc).Rows[0][0].ToString();
                            frmMain.get_main.SubcontractorCont.position = System.Convert.ToInt32(doc.search_SubContractor(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.SubcontractorCont.MdiParent = frmMain.get_main;
                            frmMain.get_main.SubcontractorCont.Show();
                        }
                        else
                        {
                            // The edit-mode message also goes through frmOK.get_Ok.
                            if (frmMain.get_main.SubcontractorCont.edit == 1)
                            {
                                frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.SubcontractorCont.Close();
                            frmMain.get_main.SubcontractorCont = new ALTENIX.PL.Subcontractor.frmSubcontractorCont();
                            frmMain.get_main.SubcontractorCont.mode = 1;
                            frmMain.get_main.SubcontractorCont.txtPosition.Text = doc.search_SubContractor(Doc).Rows[0][0].ToString();
                            frmMain.get_main.SubcontractorCont.position = System.Convert.ToInt32(doc.search_SubContractor(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.SubcontractorCont.MdiParent = frmMain.get_main;
                            frmMain.get_main.SubcontractorCont.Show();
                        }
                        return;
                    }
                }
            }
            catch { }
            try
            {
                // frmOwnerContract kind, gated by the same permission column 140 and with messages
                // shown through frmOK.get_Ok; the record number is in column 0.
                if (doc.search_OwnerContractor(Doc).Rows.Count > 0)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    dt = new System.Data.DataTable();
                    dt = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                    // Column 140 again, so a user who may open borrow and subcontractor documents
                    // may open these too.
                    if (System.Convert.ToBoolean(dt.Rows[0][140].ToString()) == false)
                    {
                        // Refusal text set on frmOK.get_Ok, as in the subcontractor branch.
                        frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    else
                    {
                        // Held in frmMain.OwnerContract; null means none is recorded.
                        if (frmMain.get_main.OwnerContract == null)
                        {
                            frmMain.get_main.OwnerContract = new ALTENIX.PL.OwnerExtract.frmOwnerContract();
                            frmMain.get_main.OwnerContract.mode = 1;
                            frmMain.get_main.OwnerContract.txtPosition.Text = doc.search_OwnerContractor(Doc).Rows[0][0].ToString();
                            frmMain.get_main.OwnerContract.position = System.Convert.ToInt32(doc.search_OwnerContractor(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.OwnerContract.MdiParent = frmMain.get_main;
                            frmMain.get_main.OwnerContract.Show();
                        }
                        else
                        {
                            if (frmMain.get_main.OwnerContract.edit == 1)
                            {
                                frmOK.get_Ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                                frmOK.get_Ok.ShowDialog();
                                return;
                            }
                            frmMain.get_main.OwnerContract.Close();
                            frmMain.get_main.OwnerContract = new ALTENIX.PL.OwnerExtract.frmOwnerContract();
                            frmMain.get_main.OwnerContract.mode = 1;
                            frmMain.get_main.OwnerContract.txtPosition.Text = doc.search_OwnerContractor(Doc).Rows[0][0].ToString();
                            frmMain.get_main.OwnerContract.position = System.Convert.ToInt32(doc.search_OwnerContractor(Doc).Rows[0][0].ToString()) - 1;
                            frmMain.get_main.OwnerContract.MdiParent = frmMain.get_main;
                            frmMain.get_main.OwnerContract.Show();
                        }
                        return;
                    }
                }
            }
            catch { }
            // Last kind, reached only when every earlier kind did not match or threw. It is
            // outside any try and checks no permission column; if it finds no row either,
            // search_doc1 ends without a message and the loading form closes.
            if (doc.SearchMKRPOSInvoice(Doc).Rows.Count > 0)
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Same stock licence rule as the invoice forms. The refusal has no return, but
                // nothing follows in the method, so the message is the last step.
                if (don.Stock() == false && don.trial() == true)
                {
                    ok.lblText.Text = "رخصتكم لا تحوي على الفعالية المطلوبة لتنيفذ هذ الاجراء";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                }
                else if (frmMain.get_main.MKRPOSBrowse == null)
                {
                    // frmMKRPOSBrowse is created without mode or position, unlike the voucher
                    // forms.
                    frmMain.get_main.MKRPOSBrowse = new frmMKRPOSBrowse();
                    // Receives Doc itself rather than a record position taken from the lookup row.
                    frmMain.get_main.MKRPOSBrowse.SearchDoc = Doc;
                    frmMain.get_main.MKRPOSBrowse.MdiParent = frmMain.get_main;
                    frmMain.get_main.MKRPOSBrowse.Show();
                }
                else {
                    // No edit-mode check here: an existing browse form is always closed and
                    // replaced by one for the new number.
                    frmMain.get_main.MKRPOSBrowse.Close();
                    frmMain.get_main.MKRPOSBrowse = new frmMKRPOSBrowse();
                    frmMain.get_main.MKRPOSBrowse.SearchDoc = Doc;
                    frmMain.get_main.MKRPOSBrowse.MdiParent = frmMain.get_main;
                    frmMain.get_main.MKRPOSBrowse.Show();
                }
            }

        }
    }
}
