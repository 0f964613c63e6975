/*
 * Saves, checks and posts a service voucher built from the form's fields and its grid, and also
 * renumbers the voucher book or checks its sequence. save rewrites the header, deletes and
 * rebuilds the document's entry slots and detail rows, and then runs check_error and
 * save_cont_acc. The slots are filled with amounts only after every grid row has been written.
 * Posting through post, which calls chk_date_validate, is offered only when the shared error field
 * is still 0 and the cost-center and card checks pass. error is reset only at the start of save
 * and is raised by the grid loop, its catch block and check_error. The modal dialogs frmOK and
 * frmTowBtn are shared instances, and select == 1 on frmTowBtn means the user confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
	public partial class frmServiceVocher : Form
	{
		/// <summary>
		/// Writes the voucher in a fixed order: header update, deletion of old entry and detail
		/// rows, 20 empty entry slots, one detail row per grid row that has a product, then
		/// balance, validation and slot amounts. Details are written before check_error runs, so a
		/// validation failure leaves them stored while posting is skipped.
		/// </summary>
		private void save()
		{
			string journalOp = "";
			// The journal operation number is read before anything is deleted and is later passed
			// to CalCardValidate. It stays empty when the document has no row. Each lookup here
			// runs its query twice, once to count the rows and once to read them.
			bool hasJournalOp = this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows.Count > 0;
			if (hasJournalOp)
			{
				journalOp = this.gen.getCurrentJournalVocherOP(this.txtDoc.Text).Rows[0][0].ToString();
			}
			string accTaxNo = "";
			bool hasTaxNo = this.gen.get_Acc_Tax_no(this.txtAccID.Text).Rows.Count > 0;
			if (hasTaxNo)
			{
				accTaxNo = this.gen.get_Acc_Tax_no(this.txtAccID.Text).Rows[0][0].ToString();
			}
			// Empty values are replaced so that later Convert calls and string comparisons have
			// something to work on. An empty pay way takes the same literal that save_cont_acc's
			// onAccount test compares against.
			bool noDiscount = this.lblDescountTotal.Text == string.Empty;
			if (noDiscount)
			{
				this.lblDescountTotal.Text = "0";
			}
			bool noPayWay = this.cmbPayWay.Text == string.Empty;
			if (noPayWay)
			{
				this.cmbPayWay.Text = "على الحساب";
			}
			string opNo = "";
			// error is raised later by the grid loop, its catch block or check_error. Nothing in
			// this path sets it back to 0.
			this.error = 0;
			// When editing, the operation number already stored for this document is reused. A new
			// document takes the first cell of get_last_op instead. If that query returns no rows,
			// Rows[0] throws before anything is written.
			bool opExists = this.set1.Chech_op_exist(this.txtDoc.Text).Rows.Count != 0;
			if (opExists)
			{
				opNo = this.set1.Chech_op_exist(this.txtDoc.Text).Rows[0][0].ToString();
			}
			else
			{
				opNo = this.set1.get_last_op().Rows[0][0].ToString();
			}
			// The header is first written with the flag "1". The same call with "0" is repeated
			// near the end, but only when no error was raised and the total is above zero.
			this.acc.update_Service_voucher_no(this.txtEntNo.Text, this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, this.txtBookNo.Text, this.btnStor.Text, this.cmbPayWay.Text, this.txtAccID.Text, "1", this.lblDescountTotal.Text, this.lblLastBalance.Text, this.chkTax1.Checked, this.chkTax2.Checked, this.chkTax3.Checked, this.chkTax4.Checked, this.chkTax5.Checked, this.lblTax1Value.Text, this.lblTax2Value.Text, this.lblTax3Value.Text, this.lblTax4Value.Text, this.lblTax5Value.Text, this.lblTaxAmount.Text, this.lblRDescount.Text, this.txtVoucherInfo.Text, this.txtSno.Text, this.Item_orgin, this.cashPay, this.CashDes);
			// The document's old entry and detail rows are removed before they are added again, so
			// saving the same document twice does not add a second set.
			this.acc.delete_ent_for_update(Convert.ToString(this.txtDoc.Text));
			this.acc.delete_Service_voucher_for_update(Convert.ToString(this.txtDoc.Text));
			// Creates entry types 0 to 19. save_cont_acc later writes into them by the same
			// numbers, passed as strings: "0" for the main amount, "2" for the discount, "3" to
			// "12" for taxes and "13" to "19" for RDescount and cash rows.
			for (int entryType = 0; entryType < 20; entryType++)
			{
				this.acc.add_serviceVoucher_acc(this.txtDoc.Text, this.dtpDate.Value, this.txtEntNo.Text, this.txtLastIntID.Text, entryType.ToString(), opNo, this.txtBookNo.Text, accTaxNo, this.txtSno.Text);
			}
			int stopWarnings = 0;
			// The loop stops one short of Rows.Count, so the last grid row is never saved. With
			// Rows.Count 6, five rows are processed and the bar's Maximum is 5.
			frmLoading1.get_loading.progressBar1.Maximum = this.DGV_voucher.Rows.Count - 1;
			frmLoading1.get_loading.progressBar1.Value = 0;
			frmLoading1.get_loading.lblProcess.Text = "جار الحفظ";
			frmLoading1.get_loading.lblMax.Text = (this.DGV_voucher.Rows.Count - 1).ToString();
			frmLoading1.get_loading.Update();
			for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
			{
				try
				{
					// Only rows with a product ID are written, and the rest are skipped without a
					// message. Columns 1 to 3 and 5 to 12 are passed by index, so the grid's
					// column order must not change.
					bool hasProduct = this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() != string.Empty;
					if (hasProduct)
					{
						this.acc.add_service_voucher_deteles(this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), this.txtEntNo.Text, this.txtLastIntID.Text, this.txtDoc.Text, this.dtpDate.Value, this.Item_orgin, this.DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString(), this.DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString(), this.txtLastIntID.Text, this.txtEntNo.Text, this.txtAccID.Text, opNo, this.txtBookNo.Text, this.btnStor.Text);
					}
					// With chkPrdNes checked, a row that has text in column 1 but an empty column
					// 12 raises error and reports its row number counted from 1. If that row had a
					// product ID, it was already written above.
					bool productMissing = this.DGV_voucher.Rows[i].Cells[12].FormattedValue.ToString() == string.Empty && this.chkPrdNes.Checked && this.DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString().Trim() != string.Empty;
					if (productMissing)
					{
						frmOK.get_Ok.lblText.Text = "  تحديد المادة الزامي من دليل المواد عند السطر رقم " + (i + 1).ToString();
						frmOK.get_Ok.lblText.ForeColor = Color.Red;
						frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
						frmOK.get_Ok.ShowDialog();
						this.error = 1;
					}
					// Progress advances only when the row succeeds. A row that throws skips these
					// updates.
					frmLoading1.get_loading.progressBar1.Value = i + 1;
					frmLoading1.get_loading.lblCounter.Text = (i + 1).ToString();
					frmLoading1.get_loading.Update();
				}
				catch
				{
					// stopWarnings turns off only the dialogs. Once the user answers anything but
					// 1 to the follow-up question, later failing rows show nothing, but each one
					// still resets the status and sets error.
					bool warn = stopWarnings == 0;
					if (warn)
					{
						frmOK.get_Ok.lblText.Text = " يوجد اخطاء في الادخال عند السطر رقم " + (i + 1).ToString();
						frmOK.get_Ok.lblText.ForeColor = Color.Red;
						frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
						frmOK.get_Ok.ShowDialog();
						frmTowBtn.get_TowBtn.lblText.Text = "متابعة التنبيه عن اخطاء الادخال ؟";
						frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
						frmTowBtn.get_TowBtn.ShowDialog();
						bool stopAsked = frmTowBtn.get_TowBtn.select != 1;
						if (stopAsked)
						{
							stopWarnings = 1;
						}
					}
					// Every failing row writes to both the voucher and its entry details the same
					// status text that post writes when the user declines. lblPost is painted
					// yellow to match.
					this.acc.post_service_voucher_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
					this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
					this.lblPost.Text = "غير مرحل";
					this.lblPost.BackColor = Color.Yellow;
					this.error = 1;
				}
			}
			// check_error runs after the grid loop so that its error flag adds to the loop's.
			// save_cont_acc fills the 20 slots created above. The loading form is closed only
			// after all three calls.
			this.call_balance();
			this.check_error();
			this.save_cont_acc();
			frmLoading1.get_loading.Close();
			// getCostNameInVocher fills the cost-center boxes. A true result skips everything
			// below, including posting and the navigation refresh. On false, the cost center is
			// applied to the document's transactions before the card check.
			bool costCenterMissing = this.gen.getCostNameInVocher("ServiceInvoice", this.txtBookNo.Text, this.txtCostCenterID, this.txtCostCenterName);
			if (!costCenterMissing)
			{
				this.gen.AppltCostCenterToTansAction(this.txtCostCenterID.Text, this.txtDoc.Text);
				// A true result from CalCardValidate also skips posting and the refresh. The
				// document keeps the header and slots exactly as written above.
				bool cardInvalid = this.gen.CalCardValidate(this.txtDoc.Text, journalOp);
				if (!cardInvalid)
				{
					// With error 0, the header is rewritten with flag "0" and post is offered only
					// when txtGenTotal is above zero. A zero total still refreshes the view, and a
					// txtGenTotal that is not a number throws.
					bool hasError = this.error == 1;
					if (!hasError)
					{
						bool noError = this.error != 1;
						if (noError)
						{
							bool hasTotal = Convert.ToDecimal(this.txtGenTotal.Text) > 0m;
							if (hasTotal)
							{
								this.acc.update_Service_voucher_no(this.txtEntNo.Text, this.dtpDate.Value, this.txtRemarks.Text, this.lblPost.Text, this.txtDoc.Text, this.txtBookNo.Text, this.btnStor.Text, this.cmbPayWay.Text, this.txtAccID.Text, "0", this.lblDescountTotal.Text, this.lblLastBalance.Text, this.chkTax1.Checked, this.chkTax2.Checked, this.chkTax3.Checked, this.chkTax4.Checked, this.chkTax5.Checked, this.lblTax1Value.Text, this.lblTax2Value.Text, this.lblTax3Value.Text, this.lblTax4Value.Text, this.lblTax5Value.Text, this.lblTaxAmount.Text, this.lblRDescount.Text, this.txtVoucherInfo.Text, this.txtSno.Text, this.Item_orgin, this.cashPay, this.CashDes);
								this.post();
							}
						}
						this.Disable_btn();
						// Reloads the book's voucher list and sets position one below txtPosition,
						// so txtPosition 5 gives position 4. edit is set to 0 before read redraws
						// the form.
						this.dt = this.acc.get_last_service_voucher_no(Convert.ToInt32(this.txtBookNo.Text));
						this.position = Convert.ToInt32(this.txtPosition.Text) - 1;
						this.get_last_pruch_no();
						this.get_last_pruch_deteles();
						bool hasDetails = this.acc.get_last_service_deteles(Convert.ToString(this.txtLastIntID.Text)).Rows.Count > 0;
						if (hasDetails)
						{
							this.btnEdit.Enabled = true;
							this.btnDelete.Enabled = true;
						}
						this.edit = 0;
						this.read();
						this.Disable_btn();
						bool canGoBack = this.position > 0;
						if (canGoBack)
						{
							this.btnBack.Enabled = true;
							this.btnfirstest.Enabled = true;
						}
						// When txtPosition equals the last index, both tests hold and the second
						// one wins, so Next and Last end up enabled. They stay disabled only when
						// txtPosition is past the last index.
						bool atEnd = Convert.ToInt32(this.txtPosition.Text) >= this.dt.Rows.Count - 1;
						if (atEnd)
						{
							this.btnNext.Enabled = false;
							this.btnLastest.Enabled = false;
						}
						bool notPastEnd = Convert.ToInt32(this.txtPosition.Text) <= this.dt.Rows.Count - 1;
						if (notPastEnd)
						{
							this.btnNext.Enabled = true;
							this.btnLastest.Enabled = true;
						}
						// Back and First are enabled above when position is above 0 and disabled
						// here when it is 0. A negative position changes neither.
						bool atStart = this.position == 0;
						if (atStart)
						{
							this.btnBack.Enabled = false;
							this.btnfirstest.Enabled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns 1 to block posting and 0 to allow it, and shows a dialog each time it blocks.
		/// The checks run in this order: the user's post right, a date before today, a date outside
		/// the financial period, and finally the admin option that decides whether either confirmed
		/// exception is allowed.
		/// </summary>
		private int chk_date_validate()
		{
			// This local instance is used only for get_co_name. The user and admin-option queries
			// go through the field gen.
			ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
			// Column 5 of the current user's row must convert to true for posting to go on. A
			// value that Convert.ToBoolean cannot parse throws.
			bool noPostRight = !Convert.ToBoolean(this.gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][5].ToString());
			int result;
			if (noPostRight)
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				result = 1;
			}
			else
			{
				bool previousDate = false;
				bool outsidePeriod = false;
				// Today is taken at midnight through ToShortDateString. Any time on the current
				// day therefore counts as today, and only earlier calendar days ask for
				// confirmation.
				bool beforeToday = DateTime.Compare(this.dtpDate.Value, Convert.ToDateTime(DateTime.Now.ToShortDateString())) < 0;
				if (beforeToday)
				{
					frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
					frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
					frmTowBtn.get_TowBtn.ShowDialog();
					bool declined = frmTowBtn.get_TowBtn.select != 1;
					if (declined)
					{
						result = 1;
						return result;
					}
					previousDate = true;
				}
				// The period start (column 1) is compared with the full date and time. The period
				// end (column 2) is compared with the date part only, so the time of day on
				// dtpDate never pushes the voucher past the end.
				bool outOfPeriod = DateTime.Compare(this.dtpDate.Value, Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString())) < 0 || DateTime.Compare(this.dtpDate.Value.Date, Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString())) > 0;
				if (outOfPeriod)
				{
					frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
					frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
					frmTowBtn.get_TowBtn.ShowDialog();
					bool declinedPeriod = frmTowBtn.get_TowBtn.select != 1;
					if (declinedPeriod)
					{
						result = 1;
						return result;
					}
					outsidePeriod = true;
				}
				// Confirming in the dialogs is not enough on its own. When column 1 of the admin
				// option is false, any confirmed earlier or out-of-period date is still refused. A
				// date that triggered neither dialog passes whatever the option says.
				bool notAllowed = !Convert.ToBoolean(this.gen.get_admin_option().Rows[0][1].ToString()) && (previousDate || outsidePeriod);
				if (notAllowed)
				{
					frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
					frmOK.get_Ok.lblText.ForeColor = Color.Red;
					frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
					frmOK.get_Ok.ShowDialog();
					result = 1;
				}
				else
				{
					result = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Asks for confirmation and shows the voucher number. A yes followed by a failed date
		/// check returns without touching the status, which stays as save wrote it. A no writes the
		/// same status text that save's catch block writes.
		/// </summary>
		private void post()
		{
			frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
			frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم " + this.txtEntNo.Text;
			frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
			frmTowBtn.get_TowBtn.ShowDialog();
			bool confirmed = frmTowBtn.get_TowBtn.select == 1;
			if (confirmed)
			{
				bool invalidDate = this.chk_date_validate() == 1;
				if (invalidDate)
				{
					return;
				}
				// The voucher and its entry details are updated together, so their status text
				// matches after a confirmed post.
				this.acc.post_service_voucher_no(Convert.ToString(this.txtDoc.Text), "مرحل");
				this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "مرحل");
			}
			else
			{
				this.acc.post_service_voucher_no(Convert.ToString(this.txtDoc.Text), "غير مرحل");
				this.acc.post_ent_deteles(Convert.ToString(this.txtDoc.Text), "غير مرحل");
			}
		}

		/// <summary>
		/// Fills the entry slots created by save with an account, two amount arguments, a
		/// description and a counter account. Discounts, taxes and cash amounts are placed in one
		/// amount argument when positive and, negated, in the other when negative, so neither
		/// argument is negative for them. A zero figure writes no row.
		/// </summary>
		private void save_cont_acc()
		{
			string otherAccID = "";
			// The counter account for slot 0 is taken only when the query returns exactly one row.
			// Otherwise it stays empty.
			bool hasOtherAcc = this.acc.getOtherSerciceVoucherAccID(this.txtSalesID.Text, this.txtDoc.Text).Rows.Count == 1;
			if (hasOtherAcc)
			{
				otherAccID = this.acc.getOtherSerciceVoucherAccID(this.txtSalesID.Text, this.txtDoc.Text).Rows[0][0].ToString();
			}
			string accID = "";
			string amount = "";
			string details = "";
			string salesDetails = "";
			// When txtVoucherInfo is filled, it replaces both descriptions. Otherwise each
			// description is its own detail text followed by the document number.
			bool noVoucherInfo = this.txtVoucherInfo.Text == string.Empty;
			if (noVoucherInfo)
			{
				details = this.txtDetles.Text + " " + this.txtDoc.Text;
				salesDetails = this.txtDetles1.Text + " " + this.txtDoc.Text;
			}
			else
			{
				details = this.txtVoucherInfo.Text;
				salesDetails = this.txtVoucherInfo.Text;
			}
			// These three fields hold numbers as strings and are converted below. An empty value
			// becomes "0" so that Convert does not throw.
			bool noCashRet = this.CashRet == string.Empty;
			if (noCashRet)
			{
				this.CashRet = "0";
			}
			bool noCashPay = this.cashPay == string.Empty;
			if (noCashPay)
			{
				this.cashPay = "0";
			}
			bool noCashDes = this.CashDes == string.Empty;
			if (noCashDes)
			{
				this.CashDes = "0";
			}
			// The target account is txtCashID only when chkVeiwPayMoth is unchecked and the pay
			// way differs from the onAccount literal. In every other case it is txtAccID.
			bool noPayMethods = !this.chkVeiwPayMoth.Checked;
			if (noPayMethods)
			{
				bool notOnAccount = this.cmbPayWay.Text != "على الحساب";
				if (notOnAccount)
				{
					accID = this.txtCashID.Text;
				}
				else
				{
					accID = this.txtAccID.Text;
				}
			}
			bool payMethods = this.chkVeiwPayMoth.Checked;
			if (payMethods)
			{
				accID = this.txtAccID.Text;
			}
			// With TaxTotal on, the main amount excludes tax: GenTotal 115 and TaxAmount 15 give
			// 100. Slots 8 to 12 later add each tax back against accID.
			bool taxTotal = this.TaxTotal;
			if (taxTotal)
			{
				amount = (Convert.ToDecimal(this.txtGenTotal.Text) - Convert.ToDecimal(this.lblTaxAmount.Text)).ToString();
			}
			else
			{
				amount = this.txtGenTotal.Text;
			}
			bool noDiscount = this.lblDescountTotal.Text == string.Empty;
			if (noDiscount)
			{
				this.lblDescountTotal.Text = "0";
			}
			bool noRDiscount = this.lblRDescount.Text == string.Empty;
			if (noRDiscount)
			{
				this.lblRDescount.Text = "0";
			}
			// The discount is DescountTotal minus RDescount and CashDes, and CashDes is added to
			// rDiscount instead. For example, DescountTotal 10, RDescount 3 and CashDes 2 give
			// discount 5 and rDiscount 5. Both are then formatted with column 18 of Point_DT
			// appended after the decimal point, and parsed again in the tests below.
			string discount = (Convert.ToDouble(this.lblDescountTotal.Text) - Convert.ToDouble(this.lblRDescount.Text) - Convert.ToDouble(this.CashDes)).ToString();
			discount = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(discount));
			string rDiscount = (Convert.ToDouble(this.lblRDescount.Text) + Convert.ToDouble(this.CashDes)).ToString();
			rDiscount = string.Format("{0:#,0." + this.Point_DT.Rows[0][18].ToString() + "}", Convert.ToDouble(rDiscount));
			// For a pay way other than the onAccount literal with chkVeiwPayMoth unchecked: slot 0
			// puts amount on accID, which here is txtCashID. Slots 14 and 15 carry the same amount
			// on txtAccID, with sides reversed, and slot 2 takes the discount.
			bool cashPayment = this.cmbPayWay.Text != "على الحساب" && !this.chkVeiwPayMoth.Checked;
			if (cashPayment)
			{
				this.acc.update_service_voucher_acc(accID, amount, "0", this.txtDoc.Text, this.dtpDate.Value, details, this.txtLastIntID.Text, "0", otherAccID);
				this.acc.update_service_voucher_acc(this.txtAccID.Text, amount, "0", this.txtDoc.Text, this.dtpDate.Value, details, this.txtLastIntID.Text, "14", otherAccID);
				this.acc.update_service_voucher_acc(this.txtAccID.Text, "0", amount, this.txtDoc.Text, this.dtpDate.Value, details, this.txtLastIntID.Text, "15", this.txtCashID.Text);
				bool positiveDiscount = Convert.ToDouble(discount) > 0.0;
				if (positiveDiscount)
				{
					this.acc.update_service_voucher_acc(this.txtDescounID.Text, discount, "0", this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
				}
				bool negativeDiscount = Convert.ToDouble(discount) < 0.0;
				if (negativeDiscount)
				{
					this.acc.update_service_voucher_acc(this.txtDescounID.Text, "0", (-Convert.ToDecimal(discount)).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
				}
			}
			// This test does not exclude the one above. With a non-onAccount pay way,
			// chkVeiwPayMoth unchecked and cashPay at 0 or below, both blocks run and write slots
			// 0 and 2 again with the same values.
			bool onAccount = (this.cmbPayWay.Text == "على الحساب" && !this.chkVeiwPayMoth.Checked) || Convert.ToDouble(this.cashPay) <= 0.0;
			if (onAccount)
			{
				this.acc.update_service_voucher_acc(accID, amount, "0", this.txtDoc.Text, this.dtpDate.Value, details, this.txtLastIntID.Text, "0", otherAccID);
				bool positiveDiscount = Convert.ToDouble(discount) > 0.0;
				if (positiveDiscount)
				{
					this.acc.update_service_voucher_acc(this.txtDescounID.Text, discount, "0", this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
				}
				bool negativeDiscount = Convert.ToDouble(discount) < 0.0;
				if (negativeDiscount)
				{
					this.acc.update_service_voucher_acc(this.txtDescounID.Text, "0", (-Convert.ToDecimal(discount)).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
				}
			}
			// Slots 14 and 15 use cashPay plus CashRet against CashAccID, and only when cashPay is
			// above zero. Slots 18 and 19 below then take CashRet back. For example, cashPay 100
			// and CashRet 20 put 120 in the first amount argument of slot 14 and 20 in the second
			// argument of slot 18.
			bool paidInFull = (this.cmbPayWay.Text == "على الحساب" && this.chkVeiwPayMoth.Checked) || Convert.ToDecimal(this.cashPay) >= Convert.ToDecimal(this.txtGenTotal.Text);
			if (paidInFull)
			{
				bool hasCashPay = Convert.ToDecimal(this.cashPay) > 0m;
				if (hasCashPay)
				{
					this.acc.update_service_voucher_acc(accID, amount, "0", this.txtDoc.Text, this.dtpDate.Value, details, this.txtLastIntID.Text, "0", otherAccID);
					this.acc.update_service_voucher_acc(this.CashAccID, (Convert.ToDouble(this.cashPay) + Convert.ToDouble(this.CashRet)).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, "دفعة الفاتورة", this.txtLastIntID.Text, "14", this.txtAccID.Text);
					this.acc.update_service_voucher_acc(this.txtAccID.Text, "0", (Convert.ToDouble(this.cashPay) + Convert.ToDouble(this.CashRet)).ToString(), this.txtDoc.Text, this.dtpDate.Value, "دفعة الفاتورة", this.txtLastIntID.Text, "15", this.CashAccID);
					bool positiveDiscount = Convert.ToDouble(discount) > 0.0;
					if (positiveDiscount)
					{
						this.acc.update_service_voucher_acc(this.txtDescounID.Text, discount, "0", this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
					}
					bool negativeDiscount = Convert.ToDouble(discount) < 0.0;
					if (negativeDiscount)
					{
						this.acc.update_service_voucher_acc(this.txtDescounID.Text, "0", (-Convert.ToDecimal(discount)).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.txtDetles2.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "2", accID);
					}
				}
			}
			bool hasCashRet = Convert.ToDouble(this.CashRet) > 0.0;
			if (hasCashRet)
			{
				this.acc.update_service_voucher_acc(this.CashAccID, "0", this.CashRet, this.txtDoc.Text, this.dtpDate.Value, "اعادة دفعة الفاتورة", this.txtLastIntID.Text, "18", this.txtAccID.Text);
				this.acc.update_service_voucher_acc(this.txtAccID.Text, this.CashRet, "0", this.txtDoc.Text, this.dtpDate.Value, "اعادة دفعة الفاتورة", this.txtLastIntID.Text, "19", this.CashAccID);
			}
			// rDiscount goes to slot 13 on txtRDescounID against accID. A zero value writes no
			// row.
			bool positiveRDiscount = Convert.ToDouble(rDiscount) > 0.0;
			if (positiveRDiscount)
			{
				this.acc.update_service_voucher_acc(this.txtRDescounID.Text, rDiscount, "0", this.txtDoc.Text, this.dtpDate.Value, this.txtDetles3.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "13", accID);
			}
			bool negativeRDiscount = Convert.ToDouble(rDiscount) < 0.0;
			if (negativeRDiscount)
			{
				this.acc.update_service_voucher_acc(this.txtRDescounID.Text, "0", (-Convert.ToDecimal(rDiscount)).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.txtDetles3.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "13", accID);
			}
			// Product-specific sales entries are handed to PostSpecPrdAccServiceVocher with the
			// sales description and the chosen account.
			this.acc.PostSpecPrdAccServiceVocher(this.txtSalesID.Text, this.txtDoc.Text, salesDetails, accID);
			// Tax n uses slot n + 2, so tax 1 is slot 3 and tax 5 is slot 7. A positive value goes
			// in the second amount argument against its tax account, and a negative one is negated
			// into the first. Each tax label must parse as a number or Convert throws.
			bool tax1Positive = Convert.ToDouble(this.lblTax1Value.Text) > 0.0;
			if (tax1Positive)
			{
				this.acc.update_service_voucher_acc(this.taxID1, "0", this.lblTax1Value.Text, this.txtDoc.Text, this.dtpDate.Value, this.lblTax1Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "3", accID);
			}
			bool tax1Negative = Convert.ToDouble(this.lblTax1Value.Text) < 0.0;
			if (tax1Negative)
			{
				this.acc.update_service_voucher_acc(this.taxID1, (Convert.ToDouble(this.lblTax1Value.Text) * -1.0).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax1Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "3", accID);
			}
			bool tax2Positive = Convert.ToDouble(this.lblTax2Value.Text) > 0.0;
			if (tax2Positive)
			{
				this.acc.update_service_voucher_acc(this.taxID2, "0", this.lblTax2Value.Text, this.txtDoc.Text, this.dtpDate.Value, this.lblTax2Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "4", accID);
			}
			bool tax2Negative = Convert.ToDouble(this.lblTax2Value.Text) < 0.0;
			if (tax2Negative)
			{
				this.acc.update_service_voucher_acc(this.taxID2, (Convert.ToDouble(this.lblTax2Value.Text) * -1.0).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax2Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "4", accID);
			}
			bool tax3Positive = Convert.ToDouble(this.lblTax3Value.Text) > 0.0;
			if (tax3Positive)
			{
				this.acc.update_service_voucher_acc(this.taxID3, "0", this.lblTax3Value.Text, this.txtDoc.Text, this.dtpDate.Value, this.lblTax3Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "5", accID);
			}
			bool tax3Negative = Convert.ToDouble(this.lblTax3Value.Text) < 0.0;
			if (tax3Negative)
			{
				this.acc.update_service_voucher_acc(this.taxID3, (Convert.ToDouble(this.lblTax3Value.Text) * -1.0).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax3Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "5", accID);
			}
			bool tax4Positive = Convert.ToDouble(this.lblTax4Value.Text) > 0.0;
			if (tax4Positive)
			{
				this.acc.update_service_voucher_acc(this.taxID4, "0", this.lblTax4Value.Text, this.txtDoc.Text, this.dtpDate.Value, this.lblTax4Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "6", accID);
			}
			bool tax4Negative = Convert.ToDouble(this.lblTax4Value.Text) < 0.0;
			if (tax4Negative)
			{
				this.acc.update_service_voucher_acc(this.taxID4, (Convert.ToDouble(this.lblTax4Value.Text) * -1.0).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax4Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "6", accID);
			}
			bool tax5Positive = Convert.ToDouble(this.lblTax5Value.Text) > 0.0;
			if (tax5Positive)
			{
				this.acc.update_service_voucher_acc(this.taxID5, "0", this.lblTax5Value.Text, this.txtDoc.Text, this.dtpDate.Value, this.lblTax5Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "7", accID);
			}
			bool tax5Negative = Convert.ToDouble(this.lblTax5Value.Text) < 0.0;
			if (tax5Negative)
			{
				this.acc.update_service_voucher_acc(this.taxID5, (Convert.ToDouble(this.lblTax5Value.Text) * -1.0).ToString(), "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax5Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "7", accID);
			}
			// With TaxTotal on, slots 8 to 12 record each tax on accID against its tax account,
			// with the sides reversed from slots 3 to 7. This adds back the tax that was taken out
			// of amount.
			bool addTaxToTotal = this.TaxTotal;
			if (addTaxToTotal)
			{
				bool totalTax1Positive = Convert.ToDouble(this.lblTax1Value.Text) > 0.0;
				if (totalTax1Positive)
				{
					this.acc.update_service_voucher_acc(accID, this.lblTax1Value.Text, "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax1Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "8", this.taxID1);
				}
				bool totalTax1Negative = Convert.ToDouble(this.lblTax1Value.Text) < 0.0;
				if (totalTax1Negative)
				{
					this.acc.update_service_voucher_acc(accID, "0", (Convert.ToDouble(this.lblTax1Value.Text) * -1.0).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.lblTax1Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "8", this.taxID1);
				}
				bool totalTax2Positive = Convert.ToDouble(this.lblTax2Value.Text) > 0.0;
				if (totalTax2Positive)
				{
					this.acc.update_service_voucher_acc(accID, this.lblTax2Value.Text, "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax2Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "9", this.taxID2);
				}
				bool totalTax2Negative = Convert.ToDouble(this.lblTax2Value.Text) < 0.0;
				if (totalTax2Negative)
				{
					this.acc.update_service_voucher_acc(accID, "0", (Convert.ToDouble(this.lblTax2Value.Text) * -1.0).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.lblTax2Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "9", this.taxID2);
				}
				bool totalTax3Positive = Convert.ToDouble(this.lblTax3Value.Text) > 0.0;
				if (totalTax3Positive)
				{
					this.acc.update_service_voucher_acc(accID, this.lblTax3Value.Text, "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax3Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "10", this.taxID3);
				}
				bool totalTax3Negative = Convert.ToDouble(this.lblTax3Value.Text) < 0.0;
				if (totalTax3Negative)
				{
					this.acc.update_service_voucher_acc(accID, "0", (Convert.ToDouble(this.lblTax3Value.Text) * -1.0).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.lblTax3Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "10", this.taxID3);
				}
				bool totalTax4Positive = Convert.ToDouble(this.lblTax4Value.Text) > 0.0;
				if (totalTax4Positive)
				{
					this.acc.update_service_voucher_acc(accID, this.lblTax4Value.Text, "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax4Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "11", this.taxID4);
				}
				bool totalTax4Negative = Convert.ToDouble(this.lblTax4Value.Text) < 0.0;
				if (totalTax4Negative)
				{
					this.acc.update_service_voucher_acc(accID, "0", (Convert.ToDouble(this.lblTax4Value.Text) * -1.0).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.lblTax4Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "11", this.taxID4);
				}
				bool totalTax5Positive = Convert.ToDouble(this.lblTax5Value.Text) > 0.0;
				if (totalTax5Positive)
				{
					this.acc.update_service_voucher_acc(accID, this.lblTax5Value.Text, "0", this.txtDoc.Text, this.dtpDate.Value, this.lblTax5Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "12", this.taxID5);
				}
				bool totalTax5Negative = Convert.ToDouble(this.lblTax5Value.Text) < 0.0;
				if (totalTax5Negative)
				{
					this.acc.update_service_voucher_acc(accID, "0", (Convert.ToDouble(this.lblTax5Value.Text) * -1.0).ToString(), this.txtDoc.Text, this.dtpDate.Value, this.lblTax5Name.Text + " " + this.txtDoc.Text, this.txtLastIntID.Text, "12", this.taxID5);
				}
			}
		}

		/// <summary>
		/// Checks the account fields, grid values and store, raising error and showing one dialog
		/// for each failure. It never clears error, so a failure raised earlier in save still
		/// counts.
		/// </summary>
		private void check_error()
		{
			bool noAccount = this.txtAccID.Text == string.Empty;
			if (noAccount)
			{
				this.error = 1;
				frmOK.get_Ok.lblText.Text = "حساب العميل غير محدد";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			// All four posting account fields must be filled: txtCashID, txtSalesID, txtDescounID
			// and txtRDescounID.
			bool missingPostInfo = this.txtCashID.Text == string.Empty || this.txtSalesID.Text == string.Empty || this.txtDescounID.Text == string.Empty || this.txtRDescounID.Text == string.Empty;
			if (missingPostInfo)
			{
				this.error = 1;
				frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			for (int i = 0; i < this.DGV_voucher.Rows.Count - 1; i++)
			{
				// A row with a product ID but an empty value cell fails and is reported with its
				// number counted from 1. As in save, the last grid row is not checked.
				bool noValue = this.DGV_voucher.Rows[i].Cells[this.value].FormattedValue.ToString() == string.Empty && this.DGV_voucher.Rows[i].Cells[this.PrdID].FormattedValue.ToString() != string.Empty;
				if (noValue)
				{
					this.error = 1;
					frmOK.get_Ok.lblText.Text = "لا يوجد قيمة عند السطر " + (i + 1).ToString();
					frmOK.get_Ok.lblText.ForeColor = Color.Red;
					frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
					frmOK.get_Ok.ShowDialog();
				}
			}
			// When column 7 of the store settings is true, the store button text must not be
			// empty.
			bool storeRequired = Convert.ToBoolean(this.str.get_storSetting().Rows[0][7]) && this.btnStor.Text == string.Empty;
			if (storeRequired)
			{
				this.error = 1;
				frmOK.get_Ok.lblText.Text = "تحديد المستودع مطلوب في اعدادات المستودع";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
		}

		/// <summary>
		/// Renumbers the current book from txtStartNo after three guards: the user's read-only flag
		/// (column 4), a non-blank document name and an empty recycle bin. The renumber runs only
		/// after confirmation, and the form then reloads through btnReload.
		/// </summary>
		private void btnSort_Click(object sender, EventArgs e)
		{
			bool readOnly = Convert.ToBoolean(this.gen.chech_admin_user(ALTENIX.Properties.Settings.Default.User).Rows[0][4].ToString());
			if (readOnly)
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام" + "\n" + "Security error. You have read-only permission, Call System Administrator";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else
			{
				bool noDocName = string.IsNullOrEmpty(this.txtDocName.Text.Trim());
				if (noDocName)
				{
					frmOK.get_Ok.lblText.Text = "اسم المستند غير صالح\nThe Document Name is Invalid";
					frmOK.get_Ok.lblText.ForeColor = Color.Red;
					frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
					frmOK.get_Ok.ShowDialog();
					this.txtDocName.Focus();
				}
				else
				{
					this.set_optons();
					// set_optons has already run at this point, even if the recycle-bin guard then
					// refuses. startNo is one below the typed start, so a start of 1 passes 0, and
					// a non-numeric value throws here.
					int startNo = Convert.ToInt32(this.txtStartNo.Text) - 1;
					bool recycleNotEmpty = this.book.recycle().Rows.Count > 0;
					if (recycleNotEmpty)
					{
						frmOK.get_Ok.lblText.Text = "تعذر اعادة ترقيم الدفتر  لأن سلة المحذوفات غير فارغة\nCould Not be Renumbered Because The Recycle Bin is Not Empty";
						frmOK.get_Ok.lblText.ForeColor = Color.Red;
						frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
						frmOK.get_Ok.ShowDialog();
					}
					else
					{
						frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
						frmTowBtn.get_TowBtn.lblText.Text = "اعادة ترقيم الدفتر بتسلسل تصاعدى واعادة تسمية المستند الموافق للرقم المتسلسل ؟";
						frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
						frmTowBtn.get_TowBtn.ShowDialog();
						bool confirmed = frmTowBtn.get_TowBtn.select == 1;
						if (confirmed)
						{
							this.acc.sort_serviceVoucher_no(Convert.ToInt32(this.txtBookNo.Text), startNo);
							frmOK.get_Ok.lblText.Text = "تمت عملية اعادة الترقيم بنجاح\nRenumber has been successful";
							frmOK.get_Ok.lblText.ForeColor = Color.Black;
							frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
							frmOK.get_Ok.ShowDialog();
							this.btnReload.PerformClick();
						}
					}
				}
			}
		}

		/// <summary>
		/// Compares the two values the sort query returns for the book as Int64. The sequence is
		/// reported sound when they are equal and broken otherwise. Nothing is shown when dt is
		/// empty, when the query returns no rows, or when its first cell is empty. The query runs
		/// again for every value read.
		/// </summary>
		private void btnChkSort_Click(object sender, EventArgs e)
		{
			bool empty = this.dt.Rows.Count == 0;
			if (!empty)
			{
				int unsorted = 0;
				bool noSortInfo = this.acc.chck_Service_voucher_sort(this.txtBookNo.Text).Rows.Count == 0 || this.acc.chck_Service_voucher_sort(this.txtBookNo.Text).Rows[0][0].ToString() == string.Empty;
				if (!noSortInfo)
				{
					bool mismatch = Convert.ToInt64(this.acc.chck_Service_voucher_sort(this.txtBookNo.Text).Rows[0][0].ToString()) != Convert.ToInt64(this.acc.chck_Service_voucher_sort(this.txtBookNo.Text).Rows[0][1].ToString());
					if (mismatch)
					{
						unsorted = 1;
					}
					bool isUnsorted = unsorted == 1;
					if (isUnsorted)
					{
						frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر غير سليم";
						frmOK.get_Ok.lblText.ForeColor = Color.Red;
						frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
						frmOK.get_Ok.ShowDialog();
					}
					bool isSorted = unsorted == 0;
					if (isSorted)
					{
						frmOK.get_Ok.lblText.Text = "ترتيب تسلسل الدفتر  سليم";
						frmOK.get_Ok.lblText.ForeColor = Color.Black;
						frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
						frmOK.get_Ok.ShowDialog();
					}
				}
			}
		}
	}
}
