/*
 * Handles keyboard and button input for the delivery voucher form, whose grid rows are bound to
 * the DataTable dt1. The form-wide edit flag gates most of it: at 0 the grid ignores keys, and at
 * 1 Enter first resolves a typed product code and then moves to the next cell. Ctrl+S stores
 * stopCol, the column after which Enter wraps to a new row. Voucher-level actions (duplicate,
 * delete, renumber, sequence check, reload) call the acc, gen and book data objects and then
 * refresh the position fields and navigation buttons from the dt list of vouchers in the current
 * book.
 */
using ALTENIX.PL.Account;
using ALTENIX.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
	public partial class delyInVoucher : Form
	{
		/// <summary>
		/// Handles grid keys before the grid processes them. The order matters: F-key shortcuts run
		/// first, then Enter commits the edit, then product lookup on column 1, then the Ctrl+S
		/// stop column, and last the Enter navigation that may append a row to dt1.
		/// </summary>
		private void dataGridView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// In browse mode (edit 0) the grid keys do nothing, so shortcuts such as F4 and Insert
			// cannot change a saved voucher.
			if (this.edit == 0)
			{
				return;
			}
			// PrdCode keeps column 1's value from before the lookup below rewrites it. When the
			// resolved code still equals this value, the unit and price reload is skipped, so a
			// user-edited unit or price is not overwritten.
			string PrdCode = "";
			if (e.KeyCode == Keys.Return)
			{
				PrdCode = this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
			}
			int rowIndex;
			int index;
			int columnIndex;
			// CurrentCell is null when the grid has no cell selected, so the indexes fall back to
			// 0 instead of throwing.
			try
			{
				rowIndex = this.DGV_voucher.CurrentCell.RowIndex;
				index = this.DGV_voucher.CurrentCell.RowIndex;
				columnIndex = this.DGV_voucher.CurrentCell.ColumnIndex;
			}
			catch (Exception)
			{
				rowIndex = 0;
				index = 0;
				columnIndex = 0;
			}
			if (e.KeyCode == Keys.F12)
			{
				// F12 calls the double-click handler directly, with the current cell's
				// coordinates.
				this.dataGridView1_CellDoubleClick(this.DGV_voucher, new DataGridViewCellEventArgs(this.DGV_voucher.CurrentCell.ColumnIndex, this.DGV_voucher.CurrentRow.Index));
			}
			if (e.KeyCode == Keys.F4)
			{
				this.btnDelRow.PerformClick();
			}
			if (e.KeyCode == Keys.F5)
			{
				this.btnDuplicate.PerformClick();
			}
			if (e.KeyCode == Keys.Insert)
			{
				this.btnInertRow.PerformClick();
			}
			if (e.KeyCode == Keys.Return)
			{
				this.DGV_voucher.EndEdit();
			}
			// Product lookup runs only when Enter is pressed in column 1 (the code column), in
			// edit mode, with something typed.
			if (e.KeyCode == Keys.Return && columnIndex == 1 && this.edit == 1 && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
			{
				this.DGV_voucher.EndEdit();
				// Exactly one match from search_get_prd fills the row directly. No match, or
				// several, falls through to the search dialog in the else branch.
				if (this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows.Count == 1 && this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
				{
					// Each search_get_prd call runs the query again. In the result, column 3 holds
					// the unit index, column 1 the name and column 0 the canonical code.
					this.UnitIndex = Convert.ToInt32(this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][3].ToString());
					// The name is written before column 1 is replaced, so both lookups search with
					// the text the user typed.
					this.DGV_voucher.CurrentRow.Cells[2].Value = this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][1].ToString();
					this.DGV_voucher.CurrentRow.Cells[1].Value = this.prd.search_get_prd(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString()).Rows[0][0].ToString();
					// A blank quantity in column 4 defaults to "1" so the unit calculation below
					// has a number to work with.
					if (this.DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString() == string.Empty)
					{
						this.DGV_voucher.Rows[index].Cells[4].Value = "1";
					}
					if (this.DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString() != PrdCode)
					{
						// FNgetPrdUnits receives the grid, the row index, column numbers 3 to 6
						// and 1, and the stored UnitIndex. It runs only when the code differs from
						// PrdCode.
						this.str.FNgetPrdUnits(this.DGV_voucher.Rows[index].Cells[1].Value.ToString(), this.UnitIndex, this.DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString(), this.DGV_voucher, index, 3, 4, 5, 6, 1);
					}
					// Index 0 of cmbDefultPrice means no default price. Any other index N copies
					// column N-1 of the first price row into column 7. For example, index 2 reads
					// price column 1.
					if (this.cmbDefultPrice.SelectedIndex != 0 && this.DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString() != PrdCode)
					{
						this.DGV_voucher.Rows[index].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), this.UnitIndex).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
					}
					this.row_num(this.DGV_voucher);
					this.auto_size_col(this.DGV_voucher, 0);
					// After a successful lookup the cursor jumps to column 3 of the same row.
					this.DGV_voucher.CurrentCell = this.DGV_voucher[3, index];
				}
				else
				{
					if (this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString() != string.Empty)
					{
						// The search dialog is a shared instance, prefilled with the typed text.
						// Its select field equals 1 only when the user picked a row.
						frmPrdSearch.get_PrdSearch.txtSearch.Text = this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString();
						frmPrdSearch.get_PrdSearch.ShowDialog();
						if (frmPrdSearch.get_PrdSearch.select == 1)
						{
							this.DGV_voucher.Rows[index].Cells[1].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
							this.DGV_voucher.Rows[index].Cells[2].Value = frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
							if (this.DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString() == string.Empty)
							{
								this.DGV_voucher.Rows[index].Cells[4].Value = "1";
							}
							// For a product picked in the dialog, unit index 1 is passed instead
							// of UnitIndex. Units reload whether or not the code changed; the
							// price still checks PrdCode.
							this.str.FNgetPrdUnits(this.DGV_voucher.Rows[index].Cells[1].Value.ToString(), 1, this.DGV_voucher.Rows[index].Cells[4].FormattedValue.ToString(), this.DGV_voucher, index, 3, 4, 5, 6, 1);
							if (this.cmbDefultPrice.SelectedIndex != 0 && this.DGV_voucher.Rows[index].Cells[1].FormattedValue.ToString() != PrdCode)
							{
								this.DGV_voucher.Rows[index].Cells[7].Value = this.str.get_Price_For_Multi_Units(this.DGV_voucher.CurrentRow.Cells[1].FormattedValue.ToString(), 1).Rows[0][this.cmbDefultPrice.SelectedIndex - 1].ToString();
							}
							this.row_num(this.DGV_voucher);
							this.auto_size_col(this.DGV_voucher, 0);
							this.DGV_voucher.CurrentCell = this.DGV_voucher[3, index];
						}
					}
				}
			}
			// Ctrl+S records the current column as stopCol. Every column is reset to white, then
			// the columns after it are painted orange to show they are skipped by Enter
			// navigation.
			if (e.KeyData == (Keys.S | Keys.Control) && this.edit == 1)
			{
				this.stopCol = this.DGV_voucher.CurrentCell.ColumnIndex;
				for (int i = 0; i < this.DGV_voucher.ColumnCount; i++)
				{
					this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.White;
				}
				try
				{
					for (int i = this.stopCol + 1; i < this.DGV_voucher.ColumnCount; i++)
					{
						this.DGV_voucher.Columns[i].DefaultCellStyle.BackColor = Color.Orange;
					}
				}
				catch
				{
					this.stopCol = 0;
				}
			}
			// Enter navigation does not run on the grid's last row, the new-row placeholder.
			if (e.KeyData == Keys.Return && this.edit == 1 && this.DGV_voucher.CurrentCell.RowIndex != this.DGV_voucher.Rows.Count - 1)
			{
				this.DGV_voucher.EndEdit();
				int num;
				// With no stop column set, wrapping happens only at the last column. Otherwise num
				// is stopCol+1, so Enter on column stopCol wraps. For example, stopCol 4 gives num
				// 5; at column 4 the test 4 < 4 fails and the cursor goes to column 1 of the next
				// row.
				if (this.stopCol == 0)
				{
					num = this.DGV_voucher.ColumnCount;
				}
				else
				{
					num = this.stopCol + 1;
				}
				int num2 = this.DGV_voucher.CurrentCell.ColumnIndex;
				int num3 = this.DGV_voucher.CurrentCell.RowIndex;
				int num4 = this.DGV_voucher.CurrentCell.RowIndex;
				if (num2 < num - 1)
				{
					// Hidden columns right after the current one are stepped over before the final
					// increment. For example, at column 2 with column 3 hidden and column 4
					// visible, num2 becomes 3 and then 4.
					for (int j = num2; j < this.DGV_voucher.ColumnCount - 1; j++)
					{
						if (!this.DGV_voucher.Columns[num2 + 1].Visible)
						{
							num2++;
						}
					}
					num2++;
				}
				else
				{
					num2 = 1;
					num3++;
				}
				// Index RowCount-1 is the placeholder row, so moving onto it first adds a real row
				// to dt1 and rebinds the grid.
				if (num3 == this.DGV_voucher.RowCount - 1)
				{
					this.dt1.Rows.Add(new object[0]);
					this.DGV_voucher.DataSource = this.dt1;
					this.row_num(this.DGV_voucher);
				}
				try
				{
					this.DGV_voucher.CurrentCell = this.DGV_voucher[num2, num3];
				}
				catch
				{
					if (num4 == this.DGV_voucher.RowCount - 2)
					{
						this.dt1.Rows.Add(new object[0]);
						this.DGV_voucher.DataSource = this.dt1;
						this.row_num(this.DGV_voucher);
					}
					this.DGV_voucher.CurrentCell = this.DGV_voucher[1, num3 + 1];
				}
			}
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				this.DGV_voucher.EndEdit();
			}
		}

		/// <summary>
		/// Form-level key handler. Enter resolves the account and saler ID boxes and moves focus.
		/// Function keys and arrows trigger the toolbar buttons.
		/// </summary>
		private void delyInVoucher_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				try
				{
					// A single match from Search_acc_name fills the name and then replaces the
					// typed text with the stored ID.
					if (this.txtAccID.Focused)
					{
						if (this.rec.Search_acc_name(this.txtAccID.Text).Rows.Count == 1 && this.txtAccID.Text != string.Empty)
						{
							this.txtAccName.Text = this.rec.Search_acc_name(this.txtAccID.Text).Rows[0][1].ToString();
							this.txtAccID.Text = this.rec.Search_acc_name(this.txtAccID.Text).Rows[0][0].ToString();
							try
							{
								// Column 2 of the account record must equal the fixed account-type
								// string. Any other type shows a warning and clears both boxes. A
								// failed lookup, such as no row, clears them silently.
								if (this.rec.searach_acc_by_ID(this.txtAccID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
								{
									frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtAccName.Text + " ليست من نوع حساب عام تفصيلي ";
									frmOK.get_Ok.lblText.ForeColor = Color.Red;
									frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
									frmOK.get_Ok.ShowDialog();
									this.txtAccName.Clear();
									this.txtAccID.Clear();
								}
							}
							catch
							{
								this.txtAccName.Clear();
								this.txtAccID.Clear();
							}
						}
						else if (this.txtAccID.Text != string.Empty)
						{
							// Mode 1 and the typed text are set on the shared account search
							// dialog before it opens. Its select field equals 1 only when a row
							// was chosen.
							frmAccNameSearch.get_AccNameSearch.mode = 1;
							frmAccNameSearch.get_AccNameSearch.txtSearch.Text = this.txtAccID.Text;
							frmAccNameSearch.get_AccNameSearch.ShowDialog();
							if (frmAccNameSearch.get_AccNameSearch.select == 1)
							{
								this.txtAccID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
								this.txtAccName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
							}
						}
					}
				}
				catch
				{
				}
				try
				{
					// Same resolve-validate-or-search sequence as the account box, applied to the
					// saler ID and name boxes.
					if (this.txtSalerID.Focused)
					{
						if (this.rec.Search_acc_name(this.txtSalerID.Text).Rows.Count == 1 && this.txtSalerID.Text != string.Empty)
						{
							this.txtSalerName.Text = this.rec.Search_acc_name(this.txtSalerID.Text).Rows[0][1].ToString();
							this.txtSalerID.Text = this.rec.Search_acc_name(this.txtSalerID.Text).Rows[0][0].ToString();
							try
							{
								if (this.rec.searach_acc_by_ID(this.txtSalerID.Text, "").Rows[0][2].ToString() != "حساب تفصيلي")
								{
									frmOK.get_Ok.lblText.Text = "بطاقة الحساب " + this.txtSalerName.Text + " ليست من نوع حساب عام تفصيلي ";
									frmOK.get_Ok.lblText.ForeColor = Color.Red;
									frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
									frmOK.get_Ok.ShowDialog();
									this.txtSalerName.Clear();
									this.txtSalerID.Clear();
								}
							}
							catch
							{
								this.txtSalerName.Clear();
								this.txtSalerID.Clear();
							}
						}
						else if (this.txtSalerID.Text != string.Empty)
						{
							frmAccNameSearch.get_AccNameSearch.mode = 1;
							frmAccNameSearch.get_AccNameSearch.txtSearch.Text = this.txtSalerID.Text;
							frmAccNameSearch.get_AccNameSearch.ShowDialog();
							if (frmAccNameSearch.get_AccNameSearch.select == 1)
							{
								this.txtSalerID.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
								this.txtSalerName.Text = frmAccNameSearch.get_AccNameSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
							}
						}
					}
				}
				catch
				{
				}
				// Outside the grid, Enter acts like Tab through GetNextControl. Inside the grid
				// the key press is only suppressed, and movement is left to
				// dataGridView1_PreviewKeyDown.
				if (e.KeyData == Keys.Return && !this.DGV_voucher.Focused)
				{
					this.GetNextControl(this.ActiveControl, true)?.Focus();
					e.SuppressKeyPress = true;
				}
				if (e.KeyData == Keys.Return && this.DGV_voucher.Focused)
				{
					e.SuppressKeyPress = true;
				}
			}
			if (e.KeyData == (Keys.D | Keys.Control))
			{
				this.btnDuplicatVocher.PerformClick();
			}
			if (e.KeyCode == Keys.F9)
			{
				this.btnAddNewRow.PerformClick();
			}
			if (e.KeyCode == Keys.Escape)
			{
				this.btnExit.PerformClick();
			}
			if (e.KeyCode == Keys.F6)
			{
				this.btnNew.PerformClick();
			}
			if (e.KeyCode == Keys.F7)
			{
				this.btnEdit.PerformClick();
			}
			if (e.KeyCode == Keys.F8)
			{
				this.btnSave.PerformClick();
			}
			if (e.KeyCode == Keys.F10)
			{
				this.btnPrint.PerformClick();
			}
			// The arrow keys page through vouchers only while the matching navigation button is
			// enabled, which excludes the new-voucher state set by duplication.
			if (e.KeyCode == Keys.Right && this.btnNext.Enabled)
			{
				this.btnNext.PerformClick();
			}
			if (e.KeyCode == Keys.Left && this.btnBack.Enabled)
			{
				this.btnBack.PerformClick();
			}
			// In browse mode the arrow keys are marked handled so the focused control does not
			// also act on them.
			if ((e.KeyCode == Keys.Left && this.edit == 0) || (e.KeyCode == Keys.Right && this.edit == 0))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the store picker. A chosen store code is shown as btnStor's text, and the cursor
		/// goes to the code cell of the first row.
		/// </summary>
		private void btnStor_Click(object sender, EventArgs e)
		{
			frmStor frmStor = new frmStor();
			frmStor.ShowDialog();
			if (frmStor.select == 1)
			{
				this.btnStor.Text = frmStor.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
				this.DGV_voucher.Focus();
				this.DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
			}
		}

		/// <summary>
		/// Recursively collects all descendants of control whose runtime type equals type exactly,
		/// so subclasses are excluded. Nested matches come before direct children. The query is
		/// deferred, so each enumeration walks the control tree again.
		/// </summary>
		public IEnumerable<Control> GetAll(Control control, Type type)
		{
			IEnumerable<Control> controls = control.Controls.Cast<Control>();
			return controls.SelectMany(ctrl => this.GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
		}

		/// <summary>
		/// Opens the project picker filtered by the current account ID. If no store is set, focus
		/// goes to the store button next; otherwise it goes to the grid. getPrjColor runs only
		/// after a selection. Any exception is swallowed.
		/// </summary>
		private void btnPrj_Click(object sender, EventArgs e)
		{
			try
			{
				frmCastPrj frmCastPrj = new frmCastPrj();
				frmCastPrj.AccID = this.txtAccID.Text;
				frmCastPrj.ShowDialog();
				if (frmCastPrj.select == 1)
				{
					this.btnPrj.Text = frmCastPrj.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
					if (this.btnStor.Text == "")
					{
						this.btnStor.Focus();
					}
					else
					{
						this.DGV_voucher.Focus();
						this.DGV_voucher.CurrentCell = this.DGV_voucher[1, 0];
					}
					this.getPrjColor();
				}
			}
			catch
			{
			}
		}

		private void btnDuplicatVocher_Click(object sender, EventArgs e)
		{
			// A true result from UserCmdMsg stops the command before any option or data is
			// touched.
			if (this.gen.UserCmdMsg("16", 2))
			{
				return;
			}
			this.set_optons();
			// Column 4 of the user's admin row is the read-only flag. A true value blocks
			// duplication.
			if (Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else
			{
				frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا اضافة سند مماثل للسند المعروض ؟";
				frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
				frmTowBtn.get_TowBtn.ShowDialog();
				if (frmTowBtn.get_TowBtn.select == 1)
				{
					// In the full edition the user picks a book, which must pass the book password
					// check. In the simplified edition the book fields are fixed at "1" and the
					// book button is hidden.
					if (!this.gen.IsSimpyfiedEddition())
					{
						frmDelyBook frmDelyBook = new frmDelyBook();
						frmDelyBook.ShowDialog();
						try
						{
							if (frmDelyBook.select == 1)
							{
								if (!this.gen.BookPasswordRequr(frmDelyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString(), "DelyOut"))
								{
									return;
								}
								this.txtBook.Text = "دفتر :" + frmDelyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
								this.txtBook.Text = this.txtBook.Text + " - " + frmDelyBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
								this.txtBookNo.Text = frmDelyBook.dataGridView1.CurrentRow.Cells[0].Value.ToString();
								this.txtStartNo.Text = frmDelyBook.dataGridView1.CurrentRow.Cells[2].Value.ToString();
								this.txtBookName.Text = frmDelyBook.dataGridView1.CurrentRow.Cells[1].Value.ToString();
								this.read_option();
								this.read_col_option();
								// Columns 12 and 11 are reset on each data row, skipping the
								// placeholder, so the copy does not carry the invoiced flag that
								// btnDelete_Click counts.
								for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
								{
									this.DGV_voucher.Rows[i].Cells[12].Value = "False";
									this.DGV_voucher.Rows[i].Cells[11].Value = "";
								}
							}
						}
						catch
						{
						}
						// Closing the book picker without a selection abandons the duplicate
						// before any record is written.
						if (frmDelyBook.select == 0)
						{
							return;
						}
					}
					else
					{
						this.btnBook.Visible = false;
						this.txtBookNo.Text = "1";
						this.txtStartNo.Text = "1";
						this.txtBookName.Text = "1";
						this.txtBook.Text = "1";
						this.read_option();
						for (int j = 0; j < this.DGV_voucher.Rows.Count - 1; j++)
						{
							this.DGV_voucher.Rows[j].Cells[12].Value = "False";
							this.DGV_voucher.Rows[j].Cells[11].Value = "";
						}
					}
					// The grid contents stay as they are, but the voucher becomes new: edit mode,
					// no sales order, and a fresh internal ID from get_last_dely_ID.
					this.edit = 1;
					this.SalesOrderID = 0;
					this.write();
					if (Convert.ToBoolean(this.gen.get_owner().Rows[0][12].ToString()))
					{
						this.dtpDate.Value = System.DateTime.Now;
					}
					this.txtLastIntID.Text = this.acc.get_last_dely_ID().Rows[0][0].ToString();
					// get_Dely_no returning 1 means the book's own start number is used. When
					// Einvoice says documents start from one, its serial replaces the number
					// either way.
					if (Convert.ToInt32(this.acc.get_Dely_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0]) != 1)
					{
						this.txtEntNo.Text = this.acc.get_Dely_no(Convert.ToInt32(this.txtBookNo.Text)).Rows[0][0].ToString();
					}
					else
					{
						this.txtEntNo.Text = this.txtStartNo.Text;
					}
					if (this.Einvoice.IsDocStartFromOne())
					{
						this.txtEntNo.Text = this.Einvoice.LastDocSerial(this.txtLastIntID.Text);
					}
					// The document name joins the doc prefix, book number, "/" and entry number.
					// For example, prefix "D", book 3 and entry 17 give "D3/17".
					this.txtDoc.Text = this.txtDocName.Text + this.txtBookNo.Text + "/" + this.txtEntNo.Text;
					// add_dely_no creates the header record first. update_dely_no then writes the
					// remaining header fields (project, store, accounts, saler, sales order) to
					// it.
					this.acc.add_dely_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), "no", Convert.ToInt32(this.txtLastIntID.Text), this.txtBookName.Text, this.txtStartNo.Text);
					this.enable_btn();
					this.call_balance();
					try
					{
						// The position shown equals the number of vouchers in the book, which
						// places the new voucher last. If the query fails, it falls back to "1".
						this.txtPosition.Text = this.acc.get_last_dely_no(Convert.ToInt32(this.txtBookNo.Text)).Rows.Count.ToString();
					}
					catch
					{
						this.txtPosition.Text = "1";
					}
					this.txtPosition.Enabled = false;
					this.btnNext.Enabled = false;
					this.btnBack.Enabled = false;
					this.chkChecked.BackColor = Color.Transparent;
					this.chkChecked.Checked = false;
					this.acc.update_dely_no(Convert.ToInt32(this.txtEntNo.Text), this.dtpDate.Value, this.txtRemarks.Text, this.btnPrj.Text, this.txtDoc.Text, Convert.ToInt32(this.txtBookNo.Text), this.txtSnum.Text, this.btnStor.Text, this.txtAccID.Text, "0", this.Item_orgin, this.txtSalerID.Text, this.SalesOrderID.ToString());
					if (this.tabControl2.Visible)
					{
						this.DocNovigatAttach.Doc = this.txtDoc.Text;
						this.DocNovigatAttach.get_attachNovigate();
					}
				}
			}
		}

		private void btnReload_Click(object sender, EventArgs e)
		{
			// Reloads owner settings and options. In browse mode the voucher is reloaded with
			// load(). In edit mode only column options are reread, so unsaved grid rows stay.
			this.Point_DT = this.gen.get_owner();
			this.btnNext.Enabled = false;
			this.btnBack.Enabled = false;
			this.btnLastest.Enabled = false;
			this.btnfirstest.Enabled = false;
			this.set_optons();
			if (this.edit == 0)
			{
				this.load();
			}
			else
			{
				this.read_col_option();
			}
			this.tabControl1.SelectedIndex = 0;
			this.auto_size_col(this.DGV_voucher, 0);
		}

		private void btnSort_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtDocName.Text.Trim()))
			{
				frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				this.txtDocName.Focus();
				return;
			}
			this.set_optons();
			// The offset passed to sort_dell_no is one less than the book's start number. For
			// example, start 100 passes 99.
			int num = Convert.ToInt32(this.txtStartNo.Text) - 1;
			// Renumbering is refused while the recycle bin has rows.
			if (this.book.recycle().Rows.Count > 0)
			{
				frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				return;
			}
			frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
			frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
			frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
			frmTowBtn.get_TowBtn.ShowDialog();
			if (frmTowBtn.get_TowBtn.select == 1)
			{
				this.acc.sort_dell_no(Convert.ToInt32(this.txtBookNo.Text), num);
				frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
				frmOK.get_Ok.lblText.ForeColor = Color.Black;
				frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
				frmOK.get_Ok.ShowDialog();
				// Reload runs after renumbering so the form shows the new numbers.
				this.btnReload.PerformClick();
			}
		}

		/// <summary>
		/// Compares the two values returned by chck_dely_sort for the book. Unequal values show the
		/// red message, equal values the black one. An empty list or empty first value shows
		/// nothing.
		/// </summary>
		private void btnChkSort_Click(object sender, EventArgs e)
		{
			if (this.dt.Rows.Count == 0)
			{
				return;
			}
			int num = 0;
			if (this.acc.chck_dely_sort(this.txtBookNo.Text).Rows.Count == 0 || this.acc.chck_dely_sort(this.txtBookNo.Text).Rows[0][0].ToString() == string.Empty)
			{
				return;
			}
			if (Convert.ToInt64(this.acc.chck_dely_sort(this.txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(this.acc.chck_dely_sort(this.txtBookNo.Text).Rows[0][1].ToString()))
			{
				num = 1;
			}
			if (num == 1)
			{
				frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			if (num == 0)
			{
				frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
				frmOK.get_Ok.lblText.ForeColor = Color.Black;
				frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
				frmOK.get_Ok.ShowDialog();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.gen.UserCmdMsg("16", 4))
			{
				return;
			}
			if (Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				return;
			}
			// A row from ChkDocRes means the voucher is reserved. Column 0 of that row is shown in
			// the message, and deletion stops.
			if (this.gen.ChkDocRes(this.txtLastIntID.Text, "Dely").Rows.Count > 0)
			{
				frmOK.get_Ok.lblText.Text = "السند محجوز من قبل الجهاز " + this.gen.ChkDocRes(this.txtLastIntID.Text, "Dely").Rows[0][0].ToString();
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				return;
			}
			// Column 6 of the user's admin row allows deleting checked vouchers. Without it, a
			// checked voucher cannot be deleted.
			if (!Convert.ToBoolean(this.gen.chech_admin_user(Settings.Default.User).Rows[0][6].ToString()) && this.chkChecked.Checked)
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				return;
			}
			int num = 0;
			// Rows with column 12 true are counted. Any count only triggers a warning; the delete
			// still goes ahead to the confirmation.
			for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
			{
				if (Convert.ToBoolean(this.DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString()))
				{
					num++;
				}
			}
			if (num > 0)
			{
				frmOK.get_Ok.lblText.Text = "بعض بنود سند التسليم تمت فوترتها";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف سند التسليم الحالي";
			frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
			frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
			frmTowBtn.get_TowBtn.ShowDialog();
			if (frmTowBtn.get_TowBtn.select == 1)
			{
				// Header and detail rows are both moved to the recycle bin by document name, and
				// dt is then reloaded for the book.
				this.acc.sent_dely_no_to_recycle(this.txtDoc.Text);
				this.acc.sent_dely_deteles_to_recycle(this.txtDoc.Text);
				this.position--;
				this.txtPosition.Text = (this.position + 1).ToString();
				this.dt = this.acc.get_last_dely_no(Convert.ToInt32(this.txtBookNo.Text));
				// If the first voucher was deleted while others remain, position is clamped back
				// to 0.
				if (this.position < 0 && this.dt.Rows.Count > 0) { this.position = 0; this.txtPosition.Text = "1"; }
				if (this.gen.recycle().Rows.Count > 0)
				{
					frmMain.get_main.btnRecycle.Image = Resources.bin_blue_icon;
				}
				else
				{
					frmMain.get_main.btnRecycle.Image = Resources.bin_blue_full_icon;
				}
				if (Convert.ToInt32(this.txtPosition.Text) <= 0)
				{
					this.txtPosition.Text = "1";
					this.btnEdit.Enabled = false;
					this.btnDelete.Enabled = false;
					this.btnPrint.Enabled = false;
					this.btnDuplicatVocher.Enabled = false;
					this.btnExportToExel.Enabled = false;
				}
				if (this.position > 0)
				{
					this.btnBack.Enabled = true;
					this.btnfirstest.Enabled = true;
				}
				// For example, with 5 vouchers and position 2 the display is 3. Since 3 < 4, Next
				// stays enabled. When the display equals Count-1 both tests hold, and the later
				// one leaves Next enabled.
				if (Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count - 1)
				{
					this.btnNext.Enabled = false;
					this.btnLastest.Enabled = false;
				}
				if (Convert.ToInt32(this.txtPosition.Text) <= this.dt.Rows.Count - 1)
				{
					this.btnNext.Enabled = true;
					this.btnLastest.Enabled = true;
				}
				if (this.position == 0)
				{
					this.btnBack.Enabled = false;
					this.btnfirstest.Enabled = false;
				}
				try
				{
					// Loads the voucher at the new position. Failures, such as an empty book, are
					// ignored.
					this.get_last_pruch_no();
					this.get_last_pruch_deteles();
				}
				catch
				{
				}
			}
		}

		private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// RowIndex -1 means the header was double-clicked. Columns 4 to 7 are searched as
			// numbers, and read-only columns set enable_replace.
			if (e.RowIndex == -1)
			{
				int index = this.DGV_voucher.Columns[e.ColumnIndex].Index;
				frmColumnsSearch frmColumnsSearch = new frmColumnsSearch();
				if (index == 4 || index == 5 || index == 6 || index == 7)
				{
					frmColumnsSearch.isNum = true;
				}
				if (this.DGV_voucher.Columns[index].ReadOnly)
				{
					frmColumnsSearch.enable_replace = 1;
				}
				frmColumnsSearch.lblColName.Text = this.DGV_voucher.Columns[index].Name;
				frmColumnsSearch.dgv = this.DGV_voucher;
				if (this.DGV_voucher.CurrentCell != null) frmColumnsSearch.selectedRow = this.DGV_voucher.CurrentCell.RowIndex;
				frmColumnsSearch.col = this.DGV_voucher.Columns[e.ColumnIndex].Index;
				// Any open column search window is closed before the new one is shown modelessly,
				// so only one exists at a time.
				Form form = Application.OpenForms["frmColumnsSearch"];
				if (form != null)
				{
					form.Close();
				}
				frmColumnsSearch.Show(this);
			}
		}

		private void btnAddNewRow_Click(object sender, EventArgs e)
		{
			if (this.edit == 1)
			{
				// After a blank row is added to dt1 and the grid rebound, Rows.Count-2 is that new
				// row, because the last row is the placeholder. For example, 3 data rows become 4
				// plus the placeholder, and the cursor goes to index 3.
				this.dt1.Rows.Add(new object[0]);
				this.DGV_voucher.DataSource = this.dt1;
				this.DGV_voucher.CurrentCell = this.DGV_voucher[1, this.DGV_voucher.Rows.Count - 2];
				this.row_num(this.DGV_voucher);
				this.call_balance();
				this.DGV_voucher.Focus();
			}
		}

		private void btnDelRow_Click(object sender, EventArgs e)
		{
			// A count of 1 means only the placeholder row exists, so there is nothing to delete.
			if (this.DGV_voucher.Rows.Count == 1)
			{
				return;
			}
			frmTowBtn.get_TowBtn.lblText.Text = "الغاء سطر /اسطر ؟";
			frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
			frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
			frmTowBtn.get_TowBtn.ShowDialog();
			if (frmTowBtn.get_TowBtn.select == 0)
			{
				return;
			}
			try
			{
				foreach (DataGridViewRow dataGridViewRow in this.DGV_voucher.SelectedRows)
				{
					// The placeholder row cannot be removed, so it is skipped if selected.
					if (dataGridViewRow.Index == this.DGV_voucher.Rows.Count - 1)
					{
						continue;
					}
					this.DGV_voucher.Rows.Remove(dataGridViewRow);
				}
				this.row_num(this.DGV_voucher);
			}
			catch
			{
			}
			(this.DGV_voucher.DataSource as DataTable).AcceptChanges();
		}
	}
}
