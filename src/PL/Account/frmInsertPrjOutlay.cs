/*
 * Builds and saves a journal entry that spreads general and administrative expenses over projects
 * for a chosen period. Load fills the three account and cost fields from the stored outlay option
 * row, and FormClosing writes the three IDs back. Call_fill runs prj.InsertPrjOutlay on a
 * BackgroundWorker behind a modal loading dialog and stores the rows in the shared dt, which both
 * the preview and generate buttons read. Generating checks permission, the chosen book and the
 * three IDs, then saves one entry header plus one detail line per dt row. Afterwards it opens the
 * saved document in the main window's entry voucher form. A book must first be picked through
 * button1, which sets the numbering fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account
{
    public partial class frmInsertPrjOutlay : Form
    {
        #region Fields
        /// <summary>
        /// Source of the outlay options, the distribution rows and the settings update made on
        /// close.
        /// </summary>
        private ALTENIX.BL.Project prj = new ALTENIX.BL.Project();
        private frmLoading1 loding = new frmLoading1();
        private ALTENIX.BL.entvoucher acc = new ALTENIX.BL.entvoucher();
        private ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        /// <summary>
        /// A second Gen instance, used only by SaveVoucher for the operation-number lookups; gen
        /// does the permission checks.
        /// </summary>
        private ALTENIX.BL.Gen set1 = new ALTENIX.BL.Gen();
        private ALTENIX.BL.VoucherSetting set = new ALTENIX.BL.VoucherSetting();
        private frmOK ok = new frmOK();
        private frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Rows produced by InsertPrjOutlay. The preview, the validation loop and SaveVoucher all
        /// read whatever the last Call_fill left here.
        /// </summary>
        private DataTable dt = new DataTable();
        private string EntID;
        /// <summary>
        /// EntID, EntNo and Doc are filled by SaveVoucher; Doc is read again after the save to find
        /// the new document.
        /// </summary>
        private string EntNo;
        private string Doc;
        private string DocName;
        private string BookName;
        /// <summary>
        /// BookNo, StartNo, BookName and DocName are set only by button1_Click. An empty BookNo
        /// blocks generation.
        /// </summary>
        private string BookNo = "";
        private string StartNo = "";
        #endregion

        public frmInsertPrjOutlay()
        {
            InitializeComponent();
        }

        #region Buttons Events
        #region Search Buttons
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch();

            // Stores the current ID in the shared AccID setting before the dialog opens; an empty
            // field leaves the setting unchanged.
            if (txtAccID.Text != String.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID.Text;
            frm.ShowDialog();
            // A select value of 1 is how the dialog reports a chosen row. Cell 0 becomes the ID
            // and cell 1 the name.
            if (frm.select == 1)
            {
                txtAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID.Focus();
            }
        }

        private void btnSearch2_Click(object sender, System.EventArgs e)
        {
            frmAccNameSearch frm = new frmAccNameSearch ();
            // Same flow as btnSearch_Click, but for the second account, with the dialog's mode set
            // to 1.
            frm.mode = 1;

            if (txtAccID1.Text != String.Empty)
                ALTENIX.Properties.Settings.Default.AccID = txtAccID1.Text;
            frm.ShowDialog();
            if (frm.select == 1)
            {
                txtAccID1.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtAccName1.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                txtAccID1.Focus();
            }
        }

        private void btnSearch3_Click(object sender, System.EventArgs e)
        {
            frmSearchCoast frm = new frmSearchCoast();
            frm.mode = 1;
            // Any exception from the dialog or from reading its current row is discarded, so the
            // fields keep their old values.
            try
            {
                frm.ShowDialog();
                if (frm.select == 1)
                {
                    txtCostID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostName.Focus();
                }
            }
            catch
            { 
            }
        }
        #endregion

        /// <summary>
        /// Book picker: cell 0 is the book number, cell 1 its name and cell 2 its start number,
        /// which SaveVoucher uses for the book's first entry.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            ALTENIX.PL.frmEntBook s = new ALTENIX.PL.frmEntBook();
            s.ShowDialog();
            if (s.select == 1)
            {
                BookNo = s.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                StartNo = s.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                txtBookNo.Text = BookNo;
                // The document prefix is read from row 0 of the book's entry options. An empty
                // prefix falls back to the default prefix below.
                DocName = set.get_ent_option(txtBookNo.Text).Rows[0][0].ToString();
                BookName = s.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // Both button1 and txtBookNo display the number; SaveVoucher parses txtBookNo.Text
                // as the book number.
                button1.Text = BookNo; 
                if (DocName == string.Empty)
                    DocName = "س/ق";
            }
        }

        #region Other Buttons
        /// <summary>
        /// Preview only: it recomputes dt and shows it in the salary entry viewer titled with the
        /// entry date, without saving anything.
        /// </summary>
        private void btnViewEntry_Click(object sender, EventArgs e)
        {
            Call_fill();
            ALTENIX.PL.Salary.frmSalaryEntry frm = new ALTENIX.PL.Salary.frmSalaryEntry("قيد توزيع المصاريف العمومية على المشاريع");
            frm.dt = dt;
            frm.lblAcc.Text = "قيد توزيع المصاريف العمومية على المشاريع في " + dtpDate.Text;
            frm.ShowDialog();
        }
        /// <summary>
        /// The worker receives the field values as an object array so it never touches the
        /// controls. ShowDialog blocks until the worker closes the loading form, so dt is filled by
        /// the time Call_fill returns.
        /// </summary>
        private void Call_fill()
        {
            BackgroundWorker bg = null;
            bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(worker_DoWork);
            bg.RunWorkerAsync(new object[] { txtAccID.Text, txtAccID1.Text, txtCostID.Text, txtRemarks.Text, DtpSpFrom.Value, DtpSpTo.Value });
            frmLoading.get_frmLoading.ShowDialog();
        }
        public void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument order here must match the array built in Call_fill: three IDs,
                // remarks, then the from and to dates.
                object[] inputs = (object[])e.Argument;
                dt = prj.InsertPrjOutlay((string)inputs[0], (string)inputs[1], (string)inputs[2], 
                    (string)inputs[3], (DateTime)inputs[4], (DateTime)inputs[5]);
            }
            catch
            {
            }
            // The loading form is closed through Invoke because this runs on the worker thread. It
            // runs even when the call throws, so the modal dialog is always released.
            Invoke(new MethodInvoker(delegate { frmLoading.get_frmLoading.Close(); }));
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control does.
        /// </summary>
        private void frmInsertPrjOutlay_Load(object sender, System.EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;

            // Each call queries the options again. Row 0 holds three ID/name pairs in columns 0–5:
            // the expenses account, the projects' share account and the cost entry.
            txtAccID.Text = prj.getOutlatOption().Rows[0][0].ToString();
            txtAccName.Text = prj.getOutlatOption().Rows[0][1].ToString();

            txtAccID1.Text = prj.getOutlatOption().Rows[0][2].ToString();
            txtAccName1.Text = prj.getOutlatOption().Rows[0][3].ToString();

            txtCostID.Text = prj.getOutlatOption().Rows[0][4].ToString();
            txtCostName.Text = prj.getOutlatOption().Rows[0][5].ToString();
        }

        private void frmInsertPrjOutlay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }


        /// <summary>
        /// The designer sets each picker's Value to DateTime tick 0. A text of "00/00/0000" or an
        /// empty text is treated as unset and replaced with the current date and time.
        /// </summary>
        private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
        {
            if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty)
                dtp.Value = DateTime.Now;
        }
        private void frmInsertPrjOutlay_Shown(object sender, System.EventArgs e)
        {
            dateTextValidate(dtpDate);
            dateTextValidate(DtpSpFrom);
            dateTextValidate(DtpSpTo);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Most failures also trigger
        /// the related picker button so the user can fill the gap.
        /// </summary>
        private void btnGenerateEntry_Click(object sender, EventArgs e)
        {
            //Chech Security
            if (Convert.ToBoolean(gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString()))
            {
                ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            else if (BookNo == string.Empty)
            {
                ok.lblText.Text = "يجب اختيار دفتر سندات القيد";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                txtBookNo.PerformClick();
                return;
            }
            else if (txtAccID.Text == string.Empty)
            {
                ok.lblText.Text = "حـ/المصاريف العمومية و الأدارية";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                btnSearch.PerformClick();
                return;
            }
            else if (txtAccID1.Text == string.Empty)
            {
                ok.lblText.Text = "حـ/نصيب المشاريع من المصاريف العمومية";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                btnSearch2.PerformClick();
                return;
            }
            else if (txtCostID.Text == string.Empty)
            {
                ok.lblText.Text = "كلفة نصيب المشروع من م العمومية والأهلاك";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                btnSearch3.PerformClick();
                return;
            }
            else
            {
                // Call_fill blocks until dt is ready. Any row with an empty column 3 stops the
                // save with a missing-accounts message before the empty-result check.
                Call_fill();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][3].ToString() == string.Empty)
                    {
                        ok.lblText.Text = "يوجد حسابات مفقودة ضمن قيد توزيع المصاريف";
                        ok.lblText.ForeColor = Color.Red;
                        ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        ok.ShowDialog();
                        return;
                    }
                }
                // With zero rows the loop above does nothing, so an empty result reaches this
                // message instead of the save.
                if (dt.Rows.Count == 0)
                {
                    ok.lblText.Text = "لا يوجد سجلات على حسب المدخلات المحددة";
                    ok.lblText.ForeColor = Color.Red;
                    ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    txtAccID.Focus();
                }
                else
                    call_save();
            }
        }
        /// <summary>
        /// Same pattern as Call_fill: the loading form is shown modally while the worker runs, and
        /// the worker closes it.
        /// </summary>
        public void call_save()
        {
            BackgroundWorker bg = null;
            bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(worker_DoWork1);
            bg.RunWorkerAsync();
            loding.Visible = false;
            loding.ShowDialog();
            loding.Update();
        }

        /// <summary>
        /// The whole body is marshalled back to the UI thread, so SaveVoucher and the dialogs run
        /// there while the modal loading form pumps messages. The worker thread only starts the
        /// call.
        /// </summary>
        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                try
                {
                    SaveVoucher();
                }
                catch (Exception ex)
                {
                    // On a save error the loading form is closed first, so the message box is not
                    // stuck behind it. This form stays open.
                    loding.Close();
                    ok.lblText.Text = ex.Message;
                    ok.lblText.ForeColor = Color.Red;
                    ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    return;
                }
                loding.Update();
                loding.Close();
                // After a successful save this form closes, and then the new document is looked up
                // by Doc.
                this.Close();
                ALTENIX.BL.DocumentBrows broww = new ALTENIX.BL.DocumentBrows();
                try
                {
                    if (broww.search_ent_doc(Doc).Rows.Count > 0)
                    {
                        DataTable dt = new DataTable();
                        dt = broww.search_ent_doc(Doc);
                        Cursor.Current = Cursors.WaitCursor;
                        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
                        DataTable dtPermissions = new DataTable();
                        dtPermissions = gen.get_menu_permmesions(ALTENIX.Properties.Settings.Default.User);
                        // Column 14 of the user's menu permissions gates opening the voucher form.
                        // Without it the save stands, but nothing is opened.
                        if (!Convert.ToBoolean(dtPermissions.Rows[0][14].ToString()))
                        {
                            ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                            ok.lblText.ForeColor = Color.Red;
                            ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            ok.ShowDialog();
                            return;
                        }
                        // The main window holds a single voucher form. It is created when absent;
                        // otherwise it is replaced unless it is in edit mode.
                        if (ALTENIX.PL.frmMain.get_main.EntVoucher == null)
                        {
                            ALTENIX.PL.frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();

                            ALTENIX.PL.frmMain.get_main.EntVoucher.mode = 1;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtPosition.Text = dt.Rows[0][2].ToString();
                            // Column 2 is a 1-based record position, while position is 0-based:
                            // "5" gives 4.
                            ALTENIX.PL.frmMain.get_main.EntVoucher.position = Convert.ToInt32(dt.Rows[0][2].ToString()) - 1;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookNo.Text = dt.Rows[0][1].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookName.Text = dt.Rows[0][3].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.txtStartNo.Text = dt.Rows[0][4].ToString();
                            ALTENIX.PL.frmMain.get_main.EntVoucher.MdiParent = ALTENIX.PL.frmMain.get_main;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.InsertEnt = true;
                            ALTENIX.PL.frmMain.get_main.EntVoucher.Show();
                        }
                        else
                        {
                            // An edit value of 1 means the open voucher is being edited. It is
                            // left untouched and the user is told to leave edit mode.
                            if (ALTENIX.PL.frmMain.get_main.EntVoucher.edit == 1)
                            {
                                ok.lblText.Text = "يجب الانسحاب من وضع التعديل للسند المفتوح أولاً\nYou Must Exit the Edit mode for the Open Document first";
                                ok.lblText.ForeColor = Color.Red;
                                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                                ok.ShowDialog();
                                return;
                            }
                            else
                            {
                                ALTENIX.PL.frmMain.get_main.EntVoucher.Close();
                                ALTENIX.PL.frmMain.get_main.EntVoucher = new ALTENIX.PL.Voucher.frmEntVoucher1();

                                ALTENIX.PL.frmMain.get_main.EntVoucher.mode = 1;
                                ALTENIX.PL.frmMain.get_main.EntVoucher.txtPosition.Text = dt.Rows[0][2].ToString();
                                ALTENIX.PL.frmMain.get_main.EntVoucher.position = Convert.ToInt32(dt.Rows[0][2].ToString()) - 1;
                                ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookNo.Text = dt.Rows[0][1].ToString();
                                ALTENIX.PL.frmMain.get_main.EntVoucher.txtBookName.Text = dt.Rows[0][3].ToString();
                                ALTENIX.PL.frmMain.get_main.EntVoucher.txtStartNo.Text = dt.Rows[0][4].ToString();
                                ALTENIX.PL.frmMain.get_main.EntVoucher.MdiParent = ALTENIX.PL.frmMain.get_main;
                                ALTENIX.PL.frmMain.get_main.EntVoucher.InsertEnt = true;
                                ALTENIX.PL.frmMain.get_main.EntVoucher.Show();

                            }
                        }
                    }
                }
                catch
                {
                }
            }));

        }

        /// <summary>
        /// Writes the entry header, then one detail line per dt row, advancing the progress bar.
        /// Every value comes from fields and dt, so it relies on a book having been chosen.
        /// </summary>
        private void SaveVoucher()
        {
            loding.progressBar1.Maximum = dt.Rows.Count;
            loding.progressBar1.Value = 0;
            loding.lblProcess.Text = "جار الحفظ";
            loding.lblMax.Text = dt.Rows.Count.ToString();
            loding.Update();

            string OP_No = "";
            string Debit = "0";
            string Credit = "0";

            EntID = acc.get_last_entID("").Rows[0][0].ToString();
            // If the book's next entry number is 1, StartNo is used instead, so a new book starts
            // at its configured number.
            if (Convert.ToInt32(acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0]) != 1)
                EntNo = acc.get_ent_no(Convert.ToInt32(txtBookNo.Text)).Rows[0][0].ToString();
            else
                EntNo = StartNo;

            // Document number is prefix + book + "/" + entry number. With book "3" and entry "12"
            // it ends in "3/12".
            Doc = DocName + txtBookNo.Text + "/" + EntNo;

            acc.add_ent_no(Convert.ToInt32(EntNo), dtpDate.Value, txtRemarks.Text, "غير مرحل", Doc, Convert.ToInt32(txtBookNo.Text), "no", Convert.ToInt32(EntID), BookName, StartNo);

            // An operation number already tied to Doc is reused; otherwise get_last_op supplies
            // one.
            if (set1.Chech_op_exist(Doc).Rows.Count > 0)
                OP_No = set1.Chech_op_exist(Doc).Rows[0][0].ToString();
            else
                OP_No = set1.get_last_op().Rows[0][0].ToString();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Debit = dt.Rows[i][0].ToString();
                Credit = dt.Rows[i][1].ToString();

                if (Debit == string.Empty)
                    Debit = "0";

                if (Credit == string.Empty)
                    Credit = "0";
                
                //Save entry details 
                acc.add_ent_deteles(dt.Rows[i][2].ToString(), Convert.ToDouble(Debit), Convert.ToDouble(Credit), dt.Rows[i][4].ToString(), Doc, dtpDate.Value, "غير مرحل", EntNo, EntID, "no", dt.Rows[i][5].ToString(), dt.Rows[i][7].ToString(), "", "", "", "", "", "", "", "", txtBookNo.Text, OP_No, "", "", "", "", "", "", "", "", "", "", "", "");
                loding.progressBar1.Value = i + 1;
                loding.lblCounter.Text = (i + 1).ToString();
                loding.Update();
            }
        }

        /// <summary>
        /// Writes the current three IDs back as the outlay setting, so Load shows them the next
        /// time the form opens, whether or not an entry was saved.
        /// </summary>
        private void frmInsertPrjOutlay_FormClosing(object sender, FormClosingEventArgs e)
        {
            prj.UpdateUotlaySetting(txtAccID.Text, txtAccID1.Text, txtCostID.Text);
        }

        #endregion
        #endregion
    }
}
