/*
 * Offers clickable labels that clear accounting books. Each per-type label opens frmSelectBook
 * with a voucher code so a single book can be chosen there. Each bulk label asks for confirmation
 * through a frmTowBtn warning and then calls the matching Gen delete method. The all-books and
 * account-cards actions show a second prompt and delete only when that answer is not select 1. The
 * account-cards action is also refused while Chek_journal_to_delete returns any rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmDeleteAcc : Form
    {
        /// <summary>
        /// A single Gen instance serves every delete call on this form.
        /// </summary>
        ALTENIX.BL.Gen del = new ALTENIX.BL.Gen();
        /// <summary>
        /// Replaced with a fresh frmTowBtn before each prompt, so one prompt's answer never carries
        /// over into the next.
        /// </summary>
        frmTowBtn btn = new frmTowBtn();
        frmOK ok = new frmOK();

        public frmDeleteAcc()
        {
            InitializeComponent();
        }

        private void lblEntBook_Click(object sender, EventArgs e)
        {
            // The voucher code tells frmSelectBook which book type to list, and here the code is
            // "Ent" (the other labels pass "PayNot", "RecNot", "ChicIn" or "ChicOut").
            frmSelectBook sb = new frmSelectBook();
            sb.voucher = "Ent";
            sb.ShowDialog();
        }

        private void lblAllEntBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // Unlike the all-books action, this clears right after a single confirmation.
                del.delete_ent_book("");
            }
        }

        private void lblAllBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // The first dialog is closed and replaced so that the second question starts from
                // a new dialog's own state.
                btn.Close();
                btn = new frmTowBtn();
                btn.lblText.Text = "التراجع عن عملية الحذف ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                // The second prompt asks whether to back out, so the deletions run on any answer
                // other than select 1.
                if(btn.select != 1)
                {
                    // Clears each book type in turn: entry books, the cash journal, payment,
                    // receipt, incoming-cheque and outgoing-cheque books.
                    del.delete_ent_book("");
                    del.delete_all_cash_no();
                    del.delete_pay_not_Book("");
                    del.delete_rec_not_book("");
                    del.delete_ChicIn_Book("");
                    del.delete_ChicOut_Book("");
                }
            }
        }

        private void lblPayBook_Click(object sender, EventArgs e)
        {
            frmSelectBook sb = new frmSelectBook();
            sb.voucher = "PayNot";
            sb.ShowDialog();
        }

        private void lblAllPayBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_pay_not_Book("");
            }
        }

        private void lblRecBook_Click(object sender, EventArgs e)
        {
            frmSelectBook sb = new frmSelectBook();
            sb.voucher = "RecNot";
            sb.ShowDialog();
        }

        private void lblAllrecBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_rec_not_book("");
            }
        }

        private void lblAccRecord_Click(object sender, EventArgs e)
        {
            // Account cards may be cleared only when this journal check returns no rows, and one
            // or more rows stops the action here.
            if (del.Chek_journal_to_delete().Rows.Count > 0)
            {
                ok.lblText.Text = "اليومية ليست فارغة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                // Returns early so that no confirmation is shown while the journal still has rows.
                return;
            }
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ بطاقات الحسابات ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                btn.Close();
                btn = new frmTowBtn();
                btn.lblText.Text = "التراجع عن عملية الحذف ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1)
                {
                    // Runs only after the warning was accepted and the back-out question was
                    // declined.
                    del.delete_acc_tree(); 
                }
               
            }
        }

        private void lblCash_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ يومية الصندوق ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // Clears only the cash journal, which the all-books action also does among its
                // other deletions.
                del.delete_all_cash_no();
            }
        }

        private void frmDeleteAcc_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets Escape reach frmDeleteAcc_KeyDown even when another control has focus.
            this.KeyPreview = true;
        }

        private void frmDeleteAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void lblChicInBook_Click(object sender, EventArgs e)
        {
            frmSelectBook sb = new frmSelectBook();
            sb.voucher = "ChicIn";
            sb.ShowDialog();
        }

        /// <summary>
        /// Works like the other per-book labels, passing "ChicOut" so that outgoing-cheque books
        /// are listed.
        /// </summary>
        private void lblChicOutBook_Click(object sender, EventArgs e)
        {
            frmSelectBook sb = new frmSelectBook();
            sb.voucher = "ChicOut";
            sb.ShowDialog();
        }

        private void lblAllChicInBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_ChicIn_Book("");
            }
        }

        private void lblAllChicOutBook_Click(object sender, EventArgs e)
        {
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // Clears outgoing-cheque books only after the user picks select 1 in the warning.
                del.delete_ChicOut_Book("");
            }
        }


    }
}
