using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Account.AccStatment
{
    /// <summary>
    /// The final accounts' period: the whole period (rdbAllDuty) or up to DtpSpFrom
    /// (rdbSelectedDuty, read by BL.AccFinal and BL.StockStatment through get_wizard).
    /// </summary>
    public class frmFinalAcc : Form
    {
        public static frmFinalAcc frm;

        public static frmFinalAcc get_wizard
        {
            get
            {
                if (frm == null) { frm = new frmFinalAcc(); frm.FormClosed += delegate { frm = null; }; }
                return frm;
            }
        }

        public RadioButton rdbAllDuty, rdbSelectedDuty;
        public DateTimePicker DtpSpFrom;

        public frmFinalAcc()
        {
            rdbAllDuty = new RadioButton();
            rdbSelectedDuty = new RadioButton();
            DtpSpFrom = new DateTimePicker();
            rdbAllDuty.Text = "كامل المدة";
            rdbSelectedDuty.Text = "لغاية تاريخ";
            rdbAllDuty.Checked = true;
            rdbAllDuty.Location = new Point(20, 20);
            rdbSelectedDuty.Location = new Point(20, 52);
            rdbAllDuty.Size = rdbSelectedDuty.Size = new Size(140, 24);
            DtpSpFrom.Location = new Point(170, 52);
            DtpSpFrom.Size = new Size(140, 24);
            DtpSpFrom.Format = DateTimePickerFormat.Short;
            DtpSpFrom.Enabled = false;
            rdbSelectedDuty.CheckedChanged += delegate { DtpSpFrom.Enabled = rdbSelectedDuty.Checked; };
            Controls.AddRange(new Control[] { rdbAllDuty, rdbSelectedDuty, DtpSpFrom });
            ClientSize = new Size(340, 100);
            RightToLeft = RightToLeft.Yes;
            Text = "الحسابات الختامية";
        }
    }
}
