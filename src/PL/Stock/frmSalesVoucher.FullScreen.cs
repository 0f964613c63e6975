/*
 * Handles toolbar and grid actions of the sales voucher form: opening cost settings for the
 * current book, recording the voucher's checked state through gen, and switching the voucher grid
 * between its designed bounds and filling the form. The full-screen toggle relies on IsFallScreen
 * and the saved dgvW, dgvH, dgvLocX and dgvLocY fields staying in step between clicks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FastReport;
using ALTENIX.BL;
using System.Data.SqlClient;
using ALTENIX.Properties;
using System.Net.Mail;
using DataTable = System.Data.DataTable;
using System.Data.SqlTypes;
using System.Drawing;
namespace ALTENIX.PL.Stock
{
    public partial class frmSalesVoucher : VoucherGridForm
    {
        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            new frmCostSettingInVoucher { voucher = "Sales", book = txtBookNo.Text }.ShowDialog();
        }

        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }
            // CheckedChanged also fires when Checked is set in code, so loading a voucher that
            // changes this box also sends this update.
            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            if (!IsFallScreen)
            {
                // The bounds are saved before docking, because Fill replaces the grid's size and
                // location.
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Docking is cleared first so the restored size and location are not overridden by
                // the fill layout.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
