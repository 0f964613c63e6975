/*
 * Runs database maintenance from a small confirmation dialog. The OK click first refuses to run
 * when the user query returns more than one row, and otherwise asks for confirmation through
 * frmTowBtn. call_Main then starts a BackgroundWorker and blocks on a modal loading form. The
 * worker runs the maintenance and the balance update, then closes that form on the UI thread.
 * After that a success message is shown and this form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALTENIX.PL
{
    public partial class frmDBMaintenance : Form
    {

        /// <summary>
        /// Used both on the UI thread for the user check and on the worker thread for the
        /// maintenance calls.
        /// </summary>
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        frmOK ok = new frmOK();
        frmTowBtn btn = new frmTowBtn();
        frmLoading loading = new frmLoading();

        public frmDBMaintenance()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A result of zero or one row lets the dialog go on, while two or more rows show the
            // red warning and stop without touching the database.
            if (gen.get_current_user(ALTENIX.Properties.Settings.Default.DB).Rows.Count > 1)
            {
                frmOK.get_Ok.lblText.Text = "هناك مستخدمين آخرين متصلين بقاعدة البيانات ولا يمكن اتمام هذا الإجراء";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                btn.lblText.Text = "المباشرة بصيانة قاعدة البيانات ؟";
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.lblText.ForeColor = Color.Black;
                btn.ShowDialog();
                // Maintenance starts only when the confirmation dialog reports select 1, and any
                // other answer leaves the form open.
                if(btn.select == 1)
                {
                    call_Main();
                }
            }
        }

        private void call_Main()
        {
            BackgroundWorker worker = null;
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork1);
            worker.RunWorkerAsync();
            // ShowDialog throws on a form that is already visible, so the loading form is hidden
            // first.
            loading.Visible = false;
            // Blocks here until worker_DoWork1 closes the loading form, so the success message
            // below appears only after maintenance has finished.
            loading.ShowDialog();
            loading.Update();

            ok.lblText.Text = "تمت عملية الصيانة بنجاح شكراً لصبركم";
            ok.lblText.ForeColor = Color.Black;
            ok.ShowDialog();

            this.Close();
        }

        public void worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            // Maintenance runs before update_all_balance, so the balances are recalculated on the
            // maintained database.
            gen.RunDBMaintenance(ALTENIX.Properties.Settings.Default.DB);
            gen.update_all_balance();
            // DoWork runs on a thread-pool thread, so closing the loading form has to be
            // marshalled to the UI thread through Invoke.
            this.Invoke((MethodInvoker)delegate { loading.Close(); });
        }


        private void frmDBMaintenance_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Focus();
            // Lets the form see key presses before the focused control does, so Escape closes it
            // from anywhere.
            this.KeyPreview = true;
        }

        private void frmDBMaintenance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
