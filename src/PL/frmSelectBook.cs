/*
 * Lists the books of one document type in the picker grid inherited from frmPickList, and wipes
 * the book that is picked. Fill and the deletion in Pick both switch on voucher: Fill to a
 * business class's book query, Pick to the matching Gen delete method. base.Pick runs only after
 * the user has confirmed and the delete has returned.
 */
using System;
using System.Data;
using System.Drawing;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Empties one book (job 7): lists the books of the document type named by voucher ("Ent",
    /// "PayNot", "RecNot", "ChicIn", "ChicOut", "Dely", "Pruch", "Sales", "SReturn", "Preturn",
    /// "DelyIn"); OK on a named book asks for confirmation, then deletes every document of that
    /// book and closes.
    /// </summary>
    public class frmSelectBook : frmPickList
    {
        public string voucher;
        /// <summary>
        /// One Gen object serves every deletion made from this form.
        /// </summary>
        Gen del = new Gen();

        public frmSelectBook() : base("تفريغ دفتر", false, false) { }

        protected override void Fill()
        {
            // The strings are matched exactly, so "SReturn" works here while "Sreturn" would fill
            // nothing. An unmatched voucher leaves the grid's source unchanged.
            switch (voucher)
            {
                case "Ent": dataGridView1.DataSource = new entvoucher().get_ent_book(); break;
                case "PayNot": dataGridView1.DataSource = new PayNotVoucher().get_pay_not_book(); break;
                case "RecNot": dataGridView1.DataSource = new RecNotVoucher().get_rec_not_book(); break;
                case "ChicIn": dataGridView1.DataSource = new ChequeIN().get_chqueIn_book(); break;
                case "ChicOut": dataGridView1.DataSource = new ChecqueOut().get_chqueOut_book(); break;
                case "Dely": dataGridView1.DataSource = new DelyOrder().get_dely_book(); break;
                case "Pruch": dataGridView1.DataSource = new Pruch().get_pruch_book(); break;
                case "Sales": dataGridView1.DataSource = new Sales().get_sales_book(); break;
                case "SReturn": dataGridView1.DataSource = new Sreturn().get_Sreturn_book(); break;
                case "Preturn": dataGridView1.DataSource = new Preturn().get_Preturn_book(); break;
                case "DelyIn": dataGridView1.DataSource = new DelyIn().get_delyIn_book(); break;
            }
        }

        protected override void Pick()
        {
            // A missing row, or a row whose second cell shows empty text, is ignored. The first
            // cell holds the book key that is passed to the delete.
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString() == string.Empty) return;
            string book = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            frmTowBtn btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفتر " + book + " ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            // Any result other than select 1 from the two-button box, including closing it,
            // returns before anything is deleted.
            btn.ShowDialog();
            if (btn.select != 1) return;
            switch (voucher)
            {
                case "Ent": del.delete_ent_book(book); break;
                case "PayNot": del.delete_pay_not_Book(book); break;
                case "RecNot": del.delete_rec_not_book(book); break;
                case "ChicIn": del.delete_ChicIn_Book(book); break;
                case "ChicOut": del.delete_ChicOut_Book(book); break;
                case "Dely": del.delete_dely_book(book); break;
                case "Pruch": del.delete_pruch_book(book); break;
                case "Sales": del.delete_sales_book(book); break;
                case "SReturn": del.delete_Sreturn_Book(book); break;
                case "Preturn": del.delete_Preturn_Book(book); break;
                case "DelyIn": del.delete_DelyIn_Book(book); break;
            }
            // Also reached for an unmatched voucher after confirmation, with nothing deleted.
            base.Pick();
        }
    }
}
