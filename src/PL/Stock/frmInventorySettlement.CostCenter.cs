/*
 * Handles part of the inventory settlement form. It chooses and checks the cost center, opens the
 * per-book cost settings, reloads theoretical balances for a chosen date, switches the grid
 * between filling the form and its saved bounds, and records the checked mark. The balance step
 * addresses grid cells by index: 1 is the item code, 3 the unit and 4 the theoretical balance. It
 * finishes with call_balance.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace ALTENIX.PL.Stock
{
    partial class frmInventorySettlement
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true; the base class always gets the
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnSearchCost_Click(object sender, EventArgs e)
        {
            // costID is changed only when a code was typed, so an empty box leaves the earlier
            // setting in place.
            ALTENIX.PL.Account.frmSearchCoast.get_Coast.mode = 1;
            if (txtCostCenterID.Text != string.Empty)
                ALTENIX.Properties.Settings.Default.costID = txtCostCenterID.Text;
            // Any exception from the search or from reading its current row is ignored.
            try
            {
                ALTENIX.PL.Account.frmSearchCoast.get_Coast.ShowDialog();
                if (ALTENIX.PL.Account.frmSearchCoast.get_Coast.select == 1)
                {
                    txtCostCenterID.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    txtCostCenterName.Text = ALTENIX.PL.Account.frmSearchCoast.get_Coast.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                    txtCostCenterName.Focus();
                }
            }
            catch
            { }
        }

        private void txtCostCenterID_Leave(object sender, EventArgs e)
        {
            // A code that get_coast_search1 cannot find is cleared along with its name, so leaving
            // the box keeps only a code the lookup knows.
            if (cst.get_coast_search1(txtCostCenterID.Text).Rows.Count == 0)
            {
                txtCostCenterID.Clear();
                txtCostCenterName.Clear();
            }
        }

        private void btnCostSetting_Click(object sender, EventArgs e)
        {
            ALTENIX.PL.frmCostSettingInVoucher f = new ALTENIX.PL.frmCostSettingInVoucher();
            // The settings are keyed by the voucher name "StockAdjustment" and the current book
            // number.
            f.voucher = "StockAdjustment";
            f.book = txtBookNo.Text;
            f.ShowDialog();            
        }

        private void btnSelectDate_Click(object sender, EventArgs e)
        {
            // unitIdx falls back to "0" for any row whose unit getUnitIndex cannot match.
            string unitIdx = "0";
            ALTENIX.PL.Stock.frmInventorySettlementSelectDateBalance f = new frmInventorySettlementSelectDateBalance();
            DataTable unitIndex = new DataTable();
            DataTable dt = new DataTable();
            f.dtpDate.Value = dtpDate.Value;
            f.ShowDialog();
            if (f.select)
            {
                // Count - 1 leaves out the grid's trailing new row. Rows without an item code are
                // skipped, and a row whose balance query for that date, unit and store returns
                // nothing keeps its old cell 4 value.
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    if (DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString() != string.Empty)
                    {
                        unitIndex = str.getUnitIndex(DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString());
                        if (unitIndex.Rows.Count > 0)
                            unitIdx = unitIndex.Rows[0][0].ToString();
                        else
                            unitIdx = "0";
                        dt = prd.GetPrdBalanceInStockAdg(f.dtpDate.Value, DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), unitIdx, btnStor.Text);
                        if (dt.Rows.Count > 0)
                            DGV_voucher.Rows[i].Cells[4].Value = dt.Rows[0][0].ToString();
                    }
                }
                call_balance();
            }
        }
        void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // The grid's size and location are saved before docking so the second press can
            // restore them; IsFallScreen records which state is shown.
            if (IsFallScreen == false)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;
                DGV_voucher.Dock = DockStyle.Fill;
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new System.Drawing.Size(dgvW, dgvH);
                DGV_voucher.Location = new System.Drawing.Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
            }
        }
        void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = System.Drawing.Color.Transparent;
            }
            // The mark is written at once on every change, including changes made by code,
            // together with the document, entry and book numbers.
            gen.UpdateVocherChecked(txtLastIntID.Text, Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);
        }
    }
}
