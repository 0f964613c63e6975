using System.Data;
using System.Windows.Forms;
using ALTENIX.PL.Account.AccStatment;

namespace ALTENIX.PL.Salary
{
    /// <summary>
    /// استعراض بطاقات الدوام: the lines of the attendance cards (BL.Salary.get_all_last_Salary_deteles)
    /// of the search options' employee, project and month, the period (chkDate: from DtpSpFrom to
    /// DtpSpTo) or one day (chkDay: dtpDate), the card number and the work type given here, and with
    /// any of the switches only the absences, paid absences, public holidays, leaves or overtime;
    /// with the hours' totals. The BL reads chkDate and chkDay here through get_all_dely. A
    /// double-click on a line opens its card.
    /// </summary>
    public class frmGetAllAttendece : frmSearchReport
    {
        public static frmGetAllAttendece frm;

        public static frmGetAllAttendece get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) { frm = new frmGetAllAttendece(); }
                return frm;
            }
        }

        public CheckBox chkDate, chkDay, chkA, chkM, chkH, chkF, chkOH;
        public TextBox txtNo, txtWorkType;

        public frmGetAllAttendece() : base("استعراض بطاقات الدوام")
        {
            frm = this;
            Name = "frmGetAllAttendece";
            top.AutoSize = true;
            chkDate = search.chkSp;
            chkDay = search.chkDate;
            chkDay.Text = "في تاريخ";
            print_button();
            txtNo = input("رقم البطاقة");
            txtWorkType = input("طبيعة العمل");
            chkA = option("غياب");
            chkM = option("غياب مأجور");
            chkH = option("عطلة رسمية");
            chkF = option("اجازة");
            chkOH = option("اضافي");
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex < 0) return;
                searchDoc card = new searchDoc();
                card.Salary = true;
                card.search_doc(dataGridView1.Rows[e.RowIndex].Cells["رقم البطاقة"].Value.ToString(), this);
            };
        }

        protected override DataTable load_report()
        {
            return new BL.Salary().get_all_last_Salary_deteles(search.txtAccID.Text, search.DtpSpFrom.Value, search.DtpSpTo.Value,
                search.txtMonth.Text, search.txtPrj.Text, search.dtpDate.Value, txtNo.Text, txtWorkType.Text, chkA.Checked, chkM.Checked,
                chkH.Checked, chkF.Checked, chkOH.Checked);
        }

        protected override string totals(DataTable dt)
        {
            return "    الصباحي " + sum(dt, "صباحي") + "    المسائي " + sum(dt, "مسائي") + "    الاضافي " + sum(dt, "اضافي")
                + "    ساعات الخصم " + sum(dt, "ساعات الخصم") + "    مبلغ الاضافي " + sum(dt, "مبلغ الاضافي").ToString("#,0.00");
        }
    }
}
