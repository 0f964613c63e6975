using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public partial class frmMain
    {
        /// <summary>The post-dated cheques alarm item (ChicAlarm) opens the cheque alarm list.</summary>
        partial void AlarmMenu()
        {
            toolStripMenuItem5.Click += delegate { open(new Account.AccStatment.frmChequeAlarm()); };
        }

        /// <summary>
        /// Counts what each alarm the company row switches on has to show (cheques due within the
        /// alarm days, expiring documents and items, periodic documents due) into the alarms panel,
        /// and shows the panel when there is anything.
        /// </summary>
        partial void StartAlarm()
        {
            DataTable owner = gen.get_owner();
            if (owner.Rows.Count == 0) return;
            DataRow o = owner.Rows[0];
            BL.SpecInstall spec = new BL.SpecInstall();
            frmAlarm alarm = frmAlarm.get_all_ent;
            int count = 0, n;
            if (o[9].ToString() == "True" && spec.ChicPermission())
            {
                n = gen.checque_alarm(o[7].ToString()).Rows.Count;
                alarm.lblchecCount.Text = n.ToString(); count += n;
            }
            if (spec.DocPermission())
            {
                n = new BL.Docquerey().Doc_alarm(o[7].ToString()).Rows.Count;
                alarm.lblDocCount.Text = n.ToString(); count += n;
            }
            if (Convert.ToBoolean(o[21]))
            {
                n = new BL.StockStatment().ExpiryDate_list_alarm(o[22].ToString()).Rows.Count;
                alarm.lblPrdCount.Text = n.ToString(); count += n;
            }
            if (Convert.ToBoolean(o[23]))
            {
                n = gen.DocPeriodAlarm().Rows.Count;
                alarm.lblDocPeriodCount.Text = n.ToString(); count += n;
            }
            if (count > 0) ShowAlarm();
        }

        /// <summary>Shows the alarms panel at the top right of the main window, or hides it when shown.</summary>
        partial void ShowAlarm()
        {
            frmAlarm alarm = frmAlarm.get_all_ent;
            if (alarm.Visible) { alarm.Hide(); return; }
            alarm.MdiParent = this;
            alarm.Show();
            MdiClient client = Controls.OfType<MdiClient>().FirstOrDefault();
            alarm.Location = new Point(Math.Max(0, (client != null ? client.ClientSize.Width : ClientSize.Width) - alarm.Width), 0);
            alarm.BringToFront();
        }
    }
}
