/*
 * Offers supervisor actions over the point-of-sale screen reached through frmPOSVoucher.get_Pos:
 * viewing the current journal entry, closing with or without posting, and marking the current
 * invoice as a credit sale or a sales return. PosID, PosNo and Wardia start empty and must be
 * assigned before the buttons are used, since the BL.POScls calls take them. Each action checks
 * the POS form's state in a fixed order and shows the shared frmOK dialog on the first check that
 * fails. Outcomes are returned through public flags, and on closing they are also written straight
 * onto the POS form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock {
    public partial class frmPosAdminOptions: Form {
    #region Declear
        /// <summary>
        /// Result fields, set just before this form closes so the code that showed it can tell
        /// which action was chosen; none of them is read within this form.
        /// </summary>
        public bool isCreditVocher = false;
        public bool isSalesReturn = false;
        public string CreditAcc = "";

        /// <summary>
        /// Set once either close action succeeds, alongside frmPOSVoucher.get_Pos.PosClosed, which
        /// is set too.
        /// </summary>
        public bool PosClosed = false;
        public string PosID = "";
        public string PosNo = "";
        public string Wardia = "";
        BL.POScls pos = new BL.POScls();
        DataTable EntryDT = new DataTable();
        /// <summary>
        /// Both dialogs are created once per instance and reused, so each showing gets a freshly
        /// assigned entry table.
        /// </summary>
        Salary.frmSalaryEntry frmEntry = new Salary.frmSalaryEntry("قيد فواتير نقطة البيع");
        frmPosGenEntry GenEntry = new frmPosGenEntry();
    #endregion

        public frmPosAdminOptions() {
            this.InitializeComponent();
        }

        private void btnShowEntry_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            // Passes false and the POS form's LogNo to select the entry; close-and-post makes the
            // same call.
            EntryDT = pos.POSEntry(PosID, false, frmPOSVoucher.get_Pos.LogNo, Wardia);
            frmEntry.dt = EntryDT;
            frmEntry.ShowDialog();
        }

        private void btnClosPostPos_Click(object sender, EventArgs e) {
            // Guards run in order: already closed, an invoice still being edited, then any held
            // voucher header for this POS, shift and log. The entry is built only when all of them
            // pass.
            if(frmPOSVoucher.get_Pos.PosClosed) {
                frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(frmPOSVoucher.get_Pos.edit) {
                frmOK.get_Ok.lblText.Text = "يجب تنفيذ الفاتورة الحالية أولاً";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(pos.getPosVocherHeader(PosID, PosNo, true, false, "", frmPOSVoucher.get_Pos.WardiaNo, frmPOSVoucher.get_Pos.LogNo).Rows.Count > 0) {
                frmOK.get_Ok.lblText.Text = "توجد فواتير معلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else {
                Cursor.Current = Cursors.WaitCursor;
                EntryDT = pos.POSEntry(PosID, false, frmPOSVoucher.get_Pos.LogNo, Wardia);
                GenEntry.entryDT = EntryDT;
                GenEntry.PosID = PosID;
                // GenEntry decides whether posting happened, and its PosClosed is read only after
                // the modal dialog returns.
                GenEntry.ShowDialog();

                PosClosed = GenEntry.PosClosed;
                // If GenEntry did not close the POS, this form stays open so another action can be
                // chosen.
                if(PosClosed) {
                    frmPOSVoucher.get_Pos.lblPost.Visible = true;
                    frmPOSVoucher.get_Pos.lblPost.Text = "نقطة البيع مغلقة";
                    frmPOSVoucher.get_Pos.lblPost.BackColor = Color.Red;
                    frmPOSVoucher.get_Pos.PosClosed = true;
                    this.Close();
                }
            }

        }

        private void frmPosAdminOptions_Load(object sender, EventArgs e) {
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }

        private void frmPosAdminOptions_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Closes without generating an entry, after the same three guards as close-and-post plus a
        /// yes/no confirmation.
        /// </summary>
        private void btnClosePos_Click(object sender, EventArgs e) {
            if(frmPOSVoucher.get_Pos.PosClosed) {
                frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(frmPOSVoucher.get_Pos.edit) {
                frmOK.get_Ok.lblText.Text = "يجب تنفيذ الفاتورة الحالية أولاً";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(pos.getPosVocherHeader(PosID, PosNo, true, false, "", frmPOSVoucher.get_Pos.WardiaNo, frmPOSVoucher.get_Pos.LogNo).Rows.Count > 0) {
                frmOK.get_Ok.lblText.Text = "توجد فواتير معلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else {
                frmTowBtn.get_TowBtn.lblText.Text = "اغلاق  نقطة البيع ؟";
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                // A select of 0 leaves the POS untouched and writes nothing.
                if(frmTowBtn.get_TowBtn.select == 0) return;

                // The log row is updated first, then SetPosOpen_close with false and empty strings
                // clears the open state.
                pos.UpdatePosLog(PosID, frmPOSVoucher.get_Pos.WardiaNo, DateTime.Now.ToShortTimeString(), false, "", false, frmPOSVoucher.get_Pos.LogNo);            //تحديث انتهاء وردية هذا المستخدم
                pos.SetPosOpen_close(PosID, false, "", "", "", "");
                PosClosed = true;
                // PosClosed was just set, so this block runs every time this point is reached.
                if(PosClosed) {
                    frmPOSVoucher.get_Pos.lblPost.Visible = true;
                    frmPOSVoucher.get_Pos.lblPost.Text = "نقطة البيع مغلقة";
                    frmPOSVoucher.get_Pos.lblPost.BackColor = Color.Red;
                    frmPOSVoucher.get_Pos.PosClosed = true;
                    this.Close();
                }
            }
        }

        private void brtRefCreditVoch_Click(object sender, EventArgs e) {
            if(frmPOSVoucher.get_Pos.PosClosed) {
                frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(Convert.ToDouble(frmPOSVoucher.get_Pos.lblGenTotal.Text) <= 0) {
                frmOK.get_Ok.lblText.Text = "الفاتورة بدون قيمة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(frmPOSVoucher.get_Pos.edit == false) {
                frmOK.get_Ok.lblText.Text = "الفاتورة منفذة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else {
                // Mode 1 is passed to the shared account search. A select of 1 means a row was
                // picked, and the account kept is the first cell of its current row.
                Account.frmAccNameSearch.get_AccNameSearch.mode = 1;
                Account.frmAccNameSearch.get_AccNameSearch.ShowDialog();
                if(Account.frmAccNameSearch.get_AccNameSearch.select == 1) {
                    CreditAcc = Account.frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    isCreditVocher = true;
                    // Picking no account leaves isCreditVocher false and keeps this form open.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same three guards as the credit invoice; on success only the flag is set, leaving the
        /// return itself to whichever code reads it.
        /// </summary>
        private void btnSalesReturn_Click(object sender, EventArgs e) {
            if(frmPOSVoucher.get_Pos.PosClosed) {
                frmOK.get_Ok.lblText.Text = "نقطة البيع مغلقة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(Convert.ToDouble(frmPOSVoucher.get_Pos.lblGenTotal.Text) <= 0) {
                frmOK.get_Ok.lblText.Text = "الفاتورة بدون قيمة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else if(frmPOSVoucher.get_Pos.edit == false) {
                frmOK.get_Ok.lblText.Text = "الفاتورة منفذة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            } else {
                isSalesReturn = true;
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
