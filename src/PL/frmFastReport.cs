/*
 * Lets a user choose, for each of fifty document types, which .frx report file the program should
 * use, and switch the use of those files on or off. On load, one row from gen.getFastReportRpt
 * fills the check box from column 0 and fifty labels from columns 1 to 50. Each browse button
 * overwrites one label with a picked file name. btnOk_Click writes all 51 values back through
 * gen.updateFastReportRpt in that same column order. Separately, btnFastReprt_Click unpacks two
 * embedded zip resources and copies one into the GAC_MSIL folder. btnResorDefult_Click deletes the
 * stored choices, re-extracts the bundled reports and saves the row read back. The column indexes
 * in the load and reset code must stay in step with the argument order of updateFastReportRpt.
 */
using ALTENIX.BL;
using ALTENIX.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// The label texts are the edited values themselves: nothing is persisted until btnOk_Click or
    /// btnResorDefult_Click calls updateFastReportRpt, so closing the form by any other route
    /// discards the picks.
    /// </summary>
    public class frmFastReport : Form
    {
		/// <summary>
		/// Each document type uses three controls: a bordered lblX showing the chosen file name, a
		/// numbered caption label, and a btnSearchN that browses for it. N does not follow the
		/// column order; btnSearch20, for example, fills lblPurch, which is column 2.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Button btnOk;
		private Button btnCancel;
		private CheckBox chkFastReport;
		private Label lblSalesInvo;
		private Label label9;
		private Button btnSearch1;
		private Label lblPurch;
		private Label label33;
		private Button btnSearch20;
		private Label lblPreturn;
		private Label label35;
		private Button btnSearch22;
		private Label lblSreturn;
		private Label label34;
		private Button btnSearch21;
		private Label lblStorOut;
		private Label label43;
		private Button btnSearch41;
		private Label lblStorIn;
		private Label label50;
		private Button btnSearch40;
		private Label lblStransfer;
		private Label label52;
		private Button btnSearch39;
		private Label lblDelyOut;
		private Label label39;
		private Button btnSearch23;
		private Button btnSearch71;
		private Label lblProdection;
		private Label label70;
		private Button btnSearch70;
		private Label lblInventorySettlement;
		private Label label69;
		private Button btnSearch57;
		private Label lblPurchasOrder;
		private Label label66;
		private Button btnSearch56;
		private Label lblSalesOrder;
		private Label label64;
		private Button btnSearch55;
		private Label lblQutation;
		private Label label62;
		private Button btnSearch43;
		private Label lblOpenStock;
		private Label label51;
		private Button btnSearch72;
		private Label lblCrnPursh;
		private Label label71;
		private Button btnSearch73;
		private Label lblCrnSales;
		private Label label73;
		private Button btnSearch61;
		private Label lblDebit;
		private Label label67;
		private Button btnSearch59;
		private Label lblCreditNot;
		private Label label65;
		private Button btnSearch60;
		private Label lblMotabka;
		private Label label61;
		private Button btnSearch47;
		private Label lblMinanAsm;
		private Label label55;
		private Button btnSearch46;
		private Label lblOpenChic;
		private Label label44;
		private Button btnSearch24;
		private Label lblServiceVoucher;
		private Label label40;
		private Label label28;
		private Label lblOpenEnt;
		private Button btnSearch37;
		private Label label27;
		private Label lblEntVoucher;
		private Button btnSearch38;
		private Button btnSearch19;
		private Label lblAllChic;
		private Label label32;
		private Button btnSearch18;
		private Label lblAccMinan;
		private Label label31;
		private Button btnSearch17;
		private Label lblAccBalance;
		private Label label30;
		private Button btnSearch16;
		private Label lblFinalAcc;
		private Label label29;
		private Label label15;
		private Label lblAccStatment;
		private Button btnSearch3;
		private Label label16;
		private Label lblchkStatment;
		private Button btnSearch4;
		private Button btnSearch2;
		private Label label12;
		private Label lblCash;
		private Label label17;
		private Label lblRecNot;
		private Button btnSearch5;
		private Label label18;
		private Label lblPayNot;
		private Button btnSearch6;
		private Button btnSearch8;
		private Label lblChcOut;
		private Button btnSearch7;
		private Label label20;
		private Label label19;
		private Label lblChcIn;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private Button btnSearch58;
		private Label lblPrjPayment;
		private Label label63;
		private Button btnSearch45;
		private Label lblSupDely;
		private Label label54;
		private Button btnSearch44;
		private Label lblDelyIn;
		private Label label53;
		private Label lblCostBalance;
		private Label label49;
		private Button btnSearch36;
		private Label lblCostStatment;
		private Label label48;
		private Button btnSearch35;
		private Label lblPrjResult;
		private Label label47;
		private Button btnSearch34;
		private Label lblPrjAsm;
		private Label label46;
		private Button btnSearch33;
		private Label lblPrjAns;
		private Label label45;
		private Button btnSearch32;
		private Button btnSearch12;
		private Label lblAttach4;
		private Label label22;
		private Label label25;
		private Label lblAttach1;
		private Button btnSearch11;
		private Button btnSearch9;
		private Label lblAttach3;
		private Label label23;
		private Label label24;
		private Label lblAttach2;
		private Button btnSearch10;
		private Label label58;
		private Label lblTimeNovigate;
		private Button btnSearch50;
		private Button btnFastReprt;
		private Button btnResorDefult;
		private Button btnSearch80;
		private Label lblPrjTaxInv;
		private Label label2;
		private Button btnSearch81;
		private Label lblPrdRequest;
		private Label label3;
		/// <summary>
		/// Data-layer object used for the read-only check and to read, update and delete the
		/// settings row.
		/// </summary>
		private Gen gen = new Gen();
		/// <summary>
		/// One dialog shared by every browse handler; each handler resets Filter before showing it,
		/// so the filter does not depend on which button was used last.
		/// </summary>
		private OpenFileDialog dir = new OpenFileDialog();
		/// <summary>
		/// Disposed in Dispose when set; InitializeComponent never assigns it, so here it stays
		/// null.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Only builds the controls; the stored settings are loaded later in the Load event.
		/// </summary>
		public frmFastReport()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Expects getFastReportRpt to return at least one row; Rows[0] throws on an empty table.
        /// Only row 0 is read, so any further rows are ignored.
        /// </summary>
        private void frmFastReport_Load(object sender, EventArgs e)
		{
			// The wait cursor is not set back explicitly in this handler.
			Cursor.Current = (Cursors.WaitCursor);
			BringToFront();
			Focus();
			// KeyPreview lets the form's KeyDown see Escape even while a child control such as a
			// button has focus.
			this.KeyPreview = true;
			DataTable dataTable = new DataTable();
			dataTable = gen.getFastReportRpt();
			// Column 0 goes through its string form, so it must read as "True" or "False" (any
			// case); a null field gives an empty string and Convert.ToBoolean then throws
			// FormatException.
			chkFastReport.Checked = Convert.ToBoolean(dataTable.Rows[0][0].ToString());
			// Columns 1 to 50 map one-to-one onto the labels below. The same order is repeated in
			// btnResorDefult_Click and in both updateFastReportRpt calls, so inserting a column
			// means changing all four places.
			lblSalesInvo.Text = dataTable.Rows[0][1].ToString();
			lblPurch.Text = dataTable.Rows[0][2].ToString();
			lblSreturn.Text = dataTable.Rows[0][3].ToString();
			lblPreturn.Text = dataTable.Rows[0][4].ToString();
			lblDelyOut.Text = dataTable.Rows[0][5].ToString();
			lblStransfer.Text = dataTable.Rows[0][6].ToString();
			lblStorIn.Text = dataTable.Rows[0][7].ToString();
			lblStorOut.Text = dataTable.Rows[0][8].ToString();
			lblOpenStock.Text = dataTable.Rows[0][9].ToString();
			lblQutation.Text = dataTable.Rows[0][10].ToString();
			lblSalesOrder.Text = dataTable.Rows[0][11].ToString();
			lblPurchasOrder.Text = dataTable.Rows[0][12].ToString();
			lblInventorySettlement.Text = dataTable.Rows[0][13].ToString();
			lblProdection.Text = dataTable.Rows[0][14].ToString();
			lblOpenEnt.Text = dataTable.Rows[0][15].ToString();
			lblEntVoucher.Text = dataTable.Rows[0][16].ToString();
			lblCash.Text = dataTable.Rows[0][17].ToString();
			lblRecNot.Text = dataTable.Rows[0][18].ToString();
			lblPayNot.Text = dataTable.Rows[0][19].ToString();
			lblChcIn.Text = dataTable.Rows[0][20].ToString();
			lblChcOut.Text = dataTable.Rows[0][21].ToString();
			lblAccStatment.Text = dataTable.Rows[0][22].ToString();
			lblServiceVoucher.Text = dataTable.Rows[0][23].ToString();
			lblchkStatment.Text = dataTable.Rows[0][24].ToString();
			lblAllChic.Text = dataTable.Rows[0][25].ToString();
			lblAccBalance.Text = dataTable.Rows[0][26].ToString();
			lblAccMinan.Text = dataTable.Rows[0][27].ToString();
			lblMinanAsm.Text = dataTable.Rows[0][28].ToString();
			lblFinalAcc.Text = dataTable.Rows[0][29].ToString();
			lblOpenChic.Text = dataTable.Rows[0][30].ToString();
			lblMotabka.Text = dataTable.Rows[0][31].ToString();
			lblDebit.Text = dataTable.Rows[0][32].ToString();
			lblCreditNot.Text = dataTable.Rows[0][33].ToString();
			lblCrnPursh.Text = dataTable.Rows[0][34].ToString();
			lblCrnSales.Text = dataTable.Rows[0][35].ToString();
			lblPrjAns.Text = dataTable.Rows[0][36].ToString();
			lblPrjAsm.Text = dataTable.Rows[0][37].ToString();
			lblPrjResult.Text = dataTable.Rows[0][38].ToString();
			lblCostStatment.Text = dataTable.Rows[0][39].ToString();
			lblCostBalance.Text = dataTable.Rows[0][40].ToString();
			lblDelyIn.Text = dataTable.Rows[0][41].ToString();
			lblSupDely.Text = dataTable.Rows[0][42].ToString();
			lblPrjPayment.Text = dataTable.Rows[0][43].ToString();
			lblAttach1.Text = dataTable.Rows[0][44].ToString();
			lblAttach2.Text = dataTable.Rows[0][45].ToString();
			lblAttach3.Text = dataTable.Rows[0][46].ToString();
			lblAttach4.Text = dataTable.Rows[0][47].ToString();
			lblTimeNovigate.Text = dataTable.Rows[0][48].ToString();
			lblPrjTaxInv.Text = dataTable.Rows[0][49].ToString();
			lblPrdRequest.Text = dataTable.Rows[0][50].ToString();
		}

		/// <summary>
		/// Closes without saving, so any label changes made since load are lost.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Escape behaves like Cancel, closing without saving.
		/// </summary>
		private void frmFastReport_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Picks the file for lblSalesInvo, column 1. Every browse handler follows this pattern:
		/// restrict the dialog to *.frx, and on any result other than Cancel keep only the file
		/// name, so "C:\Rep\Sales.frx" is stored as "Sales.frx" and the folder is dropped.
		/// </summary>
		private void btnSearch1_Click(object sender, EventArgs e)
		{
			// The text before the bar is the caption shown in the dialog; the pattern after it
			// limits the listing to .frx files.
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblSalesInvo.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPurch, column 2.
		/// </summary>
		private void btnSearch20_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPurch.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Three outcomes, checked in order: a read-only user gets an error, a missing report
		/// assembly blocks saving only when the check box is ticked, and otherwise all values are
		/// saved and the form closes.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Column 4 of the first row returned for the current user is parsed as a boolean; true
			// means the read-only case, and nothing is written.
			if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else if (!File.Exists("C:\\Windows\\Microsoft.NET\\assembly\\GAC_MSIL\\FastReport\\v4.0_2019.4.9.0__db7e5ce63278458c\\FastReport.dll") && chkFastReport.Checked)
			{
				// Reached only when the check box is ticked and the assembly file is absent from
				// the GAC path; with the box cleared, saving goes ahead without it.
				frmOK.get_Ok.lblText.Text = "ملفات الفاست ريبورت غير مثبتة يرجى تثبيتها بالنقر على زر تثبيت الفاست ريبورت";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else
			{
				// Arguments run check box first, then labels for columns 1 to 50 in the same order
				// as the load code; a mismatch would store file names under the wrong document
				// types.
				gen.updateFastReportRpt(chkFastReport.Checked, lblSalesInvo.Text, lblPurch.Text, lblSreturn.Text, lblPreturn.Text, lblDelyOut.Text, lblStransfer.Text, lblStorIn.Text, lblStorOut.Text, lblOpenStock.Text, lblQutation.Text, lblSalesOrder.Text, lblPurchasOrder.Text, lblInventorySettlement.Text, lblProdection.Text, lblOpenEnt.Text, lblEntVoucher.Text, lblCash.Text, lblRecNot.Text, lblPayNot.Text, lblChcIn.Text, lblChcOut.Text, lblAccStatment.Text, lblServiceVoucher.Text, lblchkStatment.Text, lblAllChic.Text, lblAccBalance.Text, lblAccMinan.Text, lblMinanAsm.Text, lblFinalAcc.Text, lblOpenChic.Text, lblMotabka.Text, lblDebit.Text, lblCreditNot.Text, lblCrnPursh.Text, lblCrnSales.Text, lblPrjAns.Text, lblPrjAsm.Text, lblPrjResult.Text, lblCostStatment.Text, lblCostBalance.Text, lblDelyIn.Text, lblSupDely.Text, lblPrjPayment.Text, lblAttach1.Text, lblAttach2.Text, lblAttach3.Text, lblAttach4.Text, lblTimeNovigate.Text, lblPrjTaxInv.Text, lblPrdRequest.Text);
				Close();
			}
		}

		/// <summary>
		/// Picks the file for lblSreturn, column 3.
		/// </summary>
		private void btnSearch21_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblSreturn.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPreturn, column 4.
		/// </summary>
		private void btnSearch22_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPreturn.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblDelyOut, column 5.
		/// </summary>
		private void btnSearch23_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblDelyOut.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblStransfer, column 6.
		/// </summary>
		private void btnSearch39_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblStransfer.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblStorIn, column 7.
		/// </summary>
		private void btnSearch40_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblStorIn.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblStorOut, column 8.
		/// </summary>
		private void btnSearch41_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblStorOut.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblOpenStock, column 9.
		/// </summary>
		private void btnSearch43_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblOpenStock.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblQutation, column 10.
		/// </summary>
		private void btnSearch55_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblQutation.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblSalesOrder, column 11.
		/// </summary>
		private void btnSearch56_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblSalesOrder.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPurchasOrder, column 12.
		/// </summary>
		private void btnSearch57_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPurchasOrder.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblInventorySettlement, column 13.
		/// </summary>
		private void btnSearch70_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblInventorySettlement.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblProdection, column 14.
		/// </summary>
		private void btnSearch71_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblProdection.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblOpenEnt, column 15.
		/// </summary>
		private void btnSearch37_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblOpenEnt.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblEntVoucher, column 16.
		/// </summary>
		private void btnSearch38_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblEntVoucher.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCash, column 17.
		/// </summary>
		private void btnSearch2_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCash.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblRecNot, column 18.
		/// </summary>
		private void btnSearch5_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblRecNot.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPayNot, column 19.
		/// </summary>
		private void btnSearch6_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPayNot.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblChcIn, column 20.
		/// </summary>
		private void btnSearch7_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblChcIn.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblChcOut, column 21.
		/// </summary>
		private void btnSearch8_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblChcOut.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAccStatment, column 22.
		/// </summary>
		private void btnSearch3_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAccStatment.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblServiceVoucher, column 23.
		/// </summary>
		private void btnSearch24_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblServiceVoucher.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblchkStatment, column 24.
		/// </summary>
		private void btnSearch4_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblchkStatment.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAllChic, column 25.
		/// </summary>
		private void btnSearch19_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAllChic.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAccBalance, column 26.
		/// </summary>
		private void btnSearch17_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAccBalance.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAccMinan, column 27.
		/// </summary>
		private void btnSearch18_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAccMinan.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblMinanAsm, column 28.
		/// </summary>
		private void btnSearch47_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblMinanAsm.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblFinalAcc, column 29.
		/// </summary>
		private void btnSearch16_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblFinalAcc.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblOpenChic, column 30.
		/// </summary>
		private void btnSearch46_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblOpenChic.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblMotabka, column 31.
		/// </summary>
		private void btnSearch60_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblMotabka.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblDebit, column 32.
		/// </summary>
		private void btnSearch61_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblDebit.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCreditNot, column 33.
		/// </summary>
		private void btnSearch59_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCreditNot.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCrnPursh, column 34.
		/// </summary>
		private void btnSearch72_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCrnPursh.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCrnSales, column 35.
		/// </summary>
		private void btnSearch73_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCrnSales.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPrjAns, column 36.
		/// </summary>
		private void btnSearch32_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrjAns.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPrjAsm, column 37.
		/// </summary>
		private void btnSearch33_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrjAsm.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPrjResult, column 38.
		/// </summary>
		private void btnSearch34_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrjResult.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCostStatment, column 39.
		/// </summary>
		private void btnSearch35_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCostStatment.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblCostBalance, column 40.
		/// </summary>
		private void btnSearch36_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblCostBalance.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblDelyIn, column 41.
		/// </summary>
		private void btnSearch44_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblDelyIn.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblSupDely, column 42.
		/// </summary>
		private void btnSearch45_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblSupDely.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPrjPayment, column 43.
		/// </summary>
		private void btnSearch58_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrjPayment.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAttach1, column 44.
		/// </summary>
		private void btnSearch9_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAttach1.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAttach2, column 45.
		/// </summary>
		private void btnSearch10_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAttach2.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAttach3, column 46.
		/// </summary>
		private void btnSearch11_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAttach3.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblAttach4, column 47.
		/// </summary>
		private void btnSearch12_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblAttach4.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblTimeNovigate, column 48.
		/// </summary>
		private void btnSearch50_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblTimeNovigate.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Has no read-only check and saves no settings. It writes two embedded archives beside the
		/// executable, extracts both there, copies the extracted FSDLL folder tree into GAC_MSIL,
		/// then removes the two zip files and the FSDLL folder before reporting the outcome.
		/// </summary>
		private void btnFastReprt_Click(object sender, EventArgs e)
		{
			Cursor.Current = (Cursors.WaitCursor);
			// WriteAllBytes replaces any existing FastReport.zip; the archive is then reopened
			// from disk for extraction.
			File.WriteAllBytes(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip", Resources.FastReport);
			using (Ionic.Zip.ZipFile zipFile = Ionic.Zip.ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip"))
			{
				foreach (Ionic.Zip.ZipEntry entry in zipFile)
				{
					// DoNotOverwrite leaves files already present in the base directory untouched,
					// so report files edited there survive a reinstall. btnResorDefult_Click uses
					// OverwriteSilently instead.
					entry.Extract(AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite);
				}
			}
			// The second archive is expected to unpack into an FSDLL folder, because that folder
			// is the copy source below and is deleted afterwards.
			File.WriteAllBytes(AppDomain.CurrentDomain.BaseDirectory + "FSDLL.zip", Resources.FSDLL);
			using (Ionic.Zip.ZipFile zipFile2 = Ionic.Zip.ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "FSDLL.zip"))
			{
				foreach (Ionic.Zip.ZipEntry entry2 in zipFile2)
				{
					entry2.Extract(AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.DoNotOverwrite);
				}
			}
			// Holding the message instead of showing it at once lets the cleanup steps run on both
			// success and failure.
			string copyError = null;
			try
			{
				// A plain file copy into the GAC_MSIL tree; no assembly registration is made. Any
				// exception, such as missing write rights to the Windows folder or a missing
				// source folder, is kept and shown to the user after the cleanup below, in place
				// of the success message.
				CopyFilesRecursively(AppDomain.CurrentDomain.BaseDirectory + "\\FSDLL", "C:\\Windows\\Microsoft.NET\\assembly\\GAC_MSIL");
			}
			catch (Exception ex)
			{
				copyError = ex.Message;
			}
			// Each cleanup step has its own try with an empty catch, so a failed delete neither
			// stops the later steps nor replaces the copy error.
			try
			{
				if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FSDLL.zip"))
				{
					File.Delete(AppDomain.CurrentDomain.BaseDirectory + "FSDLL.zip");
				}
			}
			catch
			{
			}
			try
			{
				if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip"))
				{
					File.Delete(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip");
				}
			}
			catch
			{
			}
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "\\FSDLL");
				// Clears the read-only flag on the folder itself only; files inside keep their
				// attributes, and any failure of the recursive delete is swallowed.
				directoryInfo.Attributes &= ~FileAttributes.ReadOnly;
				directoryInfo.Delete(true);
			}
			catch
			{
			}
			// On a copy failure the exception text is shown in red and the restart prompt is
			// skipped.
			if (copyError != null)
			{
				frmOK.get_Ok.lblText.Text = copyError;
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
				return;
			}
			// This message is shown only when the copy above worked.
			frmOK.get_Ok.lblText.Text = "يجب اعادة تشغيل البرنامج لاتمام الاجراء";
			// Black on ButtonFace marks this as information, unlike the
			// red-on-GradientInactiveCaption error dialogs.
			frmOK.get_Ok.lblText.ForeColor = Color.Black;
			frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
			frmOK.get_Ok.ShowDialog();
		}

		/// <summary>
		/// Creates the whole folder tree first, so every File.Copy target folder already exists,
		/// then copies each file with overwrite. Target paths come from string Replace, so
		/// "S\FastReport\a.dll" with source "S" and target "T" becomes "T\FastReport\a.dll";
		/// Replace affects every occurrence of the source text, not only the leading one. A missing
		/// source folder throws, which the caller catches.
		/// </summary>
		private static void CopyFilesRecursively(string sourcePath, string targetPath)
		{
			string[] directories = Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories);
			foreach (string text in directories)
			{
				Directory.CreateDirectory(text.Replace(sourcePath, targetPath));
			}
			directories = Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories);
			foreach (string text2 in directories)
			{
				File.Copy(text2, text2.Replace(sourcePath, targetPath), overwrite: true);
			}
		}

		/// <summary>
		/// Applies the same read-only check as btnOk_Click, but requires the installed assembly
		/// whatever the check box says. It then asks for confirmation before changing anything.
		/// </summary>
		private void btnResorDefult_Click(object sender, EventArgs e)
		{
			if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
			{
				frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else if (!File.Exists("C:\\Windows\\Microsoft.NET\\assembly\\GAC_MSIL\\FastReport\\v4.0_2019.4.9.0__db7e5ce63278458c\\FastReport.dll"))
			{
				frmOK.get_Ok.lblText.Text = "ملفات الفاست ريبورت غير مثبتة يرجى تثبيتها بالنقر على زر تثبيت الفاست ريبورت";
				frmOK.get_Ok.lblText.ForeColor = Color.Red;
				frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
				frmOK.get_Ok.ShowDialog();
			}
			else
			{
				frmTowBtn.get_TowBtn.lblText.Text = "استعادة اعدادات تقارير الفاست ريبورت الافتراضية ؟";
				frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.ButtonFace;
				frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Black;
				frmTowBtn.get_TowBtn.ShowDialog();
				// Any answer other than select == 1 leaves the settings and files as they are.
				if (frmTowBtn.get_TowBtn.select != 1)
				{
					return;
				}
				Cursor.Current = (Cursors.WaitCursor);
				// Stored choices are deleted before the bundled reports are re-extracted.
				// OverwriteSilently then replaces same-named .frx files in the base directory with
				// the bundled copies.
				gen.deleteFastReportRpt();
				File.WriteAllBytes(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip", Resources.FastReport);
				using (Ionic.Zip.ZipFile zipFile = Ionic.Zip.ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip"))
				{
					foreach (Ionic.Zip.ZipEntry entry in zipFile)
					{
						entry.Extract(AppDomain.CurrentDomain.BaseDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
					}
				}
				try
				{
					if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip"))
					{
						File.Delete(AppDomain.CurrentDomain.BaseDirectory + "FastReport.zip");
					}
				}
				catch
				{
				}
				// Expects getFastReportRpt to still return a row after deleteFastReportRpt;
				// Rows[0] throws if it does not.
				DataTable dataTable = new DataTable();
				dataTable = gen.getFastReportRpt();
				// Only columns 1 to 50 are reloaded; the check box keeps its on-screen state, and
				// that state is what gets saved below.
				lblSalesInvo.Text = dataTable.Rows[0][1].ToString();
				lblPurch.Text = dataTable.Rows[0][2].ToString();
				lblSreturn.Text = dataTable.Rows[0][3].ToString();
				lblPreturn.Text = dataTable.Rows[0][4].ToString();
				lblDelyOut.Text = dataTable.Rows[0][5].ToString();
				lblStransfer.Text = dataTable.Rows[0][6].ToString();
				lblStorIn.Text = dataTable.Rows[0][7].ToString();
				lblStorOut.Text = dataTable.Rows[0][8].ToString();
				lblOpenStock.Text = dataTable.Rows[0][9].ToString();
				lblQutation.Text = dataTable.Rows[0][10].ToString();
				lblSalesOrder.Text = dataTable.Rows[0][11].ToString();
				lblPurchasOrder.Text = dataTable.Rows[0][12].ToString();
				lblInventorySettlement.Text = dataTable.Rows[0][13].ToString();
				lblProdection.Text = dataTable.Rows[0][14].ToString();
				lblOpenEnt.Text = dataTable.Rows[0][15].ToString();
				lblEntVoucher.Text = dataTable.Rows[0][16].ToString();
				lblCash.Text = dataTable.Rows[0][17].ToString();
				lblRecNot.Text = dataTable.Rows[0][18].ToString();
				lblPayNot.Text = dataTable.Rows[0][19].ToString();
				lblChcIn.Text = dataTable.Rows[0][20].ToString();
				lblChcOut.Text = dataTable.Rows[0][21].ToString();
				lblAccStatment.Text = dataTable.Rows[0][22].ToString();
				lblServiceVoucher.Text = dataTable.Rows[0][23].ToString();
				lblchkStatment.Text = dataTable.Rows[0][24].ToString();
				lblAllChic.Text = dataTable.Rows[0][25].ToString();
				lblAccBalance.Text = dataTable.Rows[0][26].ToString();
				lblAccMinan.Text = dataTable.Rows[0][27].ToString();
				lblMinanAsm.Text = dataTable.Rows[0][28].ToString();
				lblFinalAcc.Text = dataTable.Rows[0][29].ToString();
				lblOpenChic.Text = dataTable.Rows[0][30].ToString();
				lblMotabka.Text = dataTable.Rows[0][31].ToString();
				lblDebit.Text = dataTable.Rows[0][32].ToString();
				lblCreditNot.Text = dataTable.Rows[0][33].ToString();
				lblCrnPursh.Text = dataTable.Rows[0][34].ToString();
				lblCrnSales.Text = dataTable.Rows[0][35].ToString();
				lblPrjAns.Text = dataTable.Rows[0][36].ToString();
				lblPrjAsm.Text = dataTable.Rows[0][37].ToString();
				lblPrjResult.Text = dataTable.Rows[0][38].ToString();
				lblCostStatment.Text = dataTable.Rows[0][39].ToString();
				lblCostBalance.Text = dataTable.Rows[0][40].ToString();
				lblDelyIn.Text = dataTable.Rows[0][41].ToString();
				lblSupDely.Text = dataTable.Rows[0][42].ToString();
				lblPrjPayment.Text = dataTable.Rows[0][43].ToString();
				lblAttach1.Text = dataTable.Rows[0][44].ToString();
				lblAttach2.Text = dataTable.Rows[0][45].ToString();
				lblAttach3.Text = dataTable.Rows[0][46].ToString();
				lblAttach4.Text = dataTable.Rows[0][47].ToString();
				lblTimeNovigate.Text = dataTable.Rows[0][48].ToString();
				lblPrjTaxInv.Text = dataTable.Rows[0][49].ToString();
				lblPrdRequest.Text = dataTable.Rows[0][50].ToString();
				// Saves straight away and leaves the form open, unlike btnOk_Click, which closes
				// it after saving.
				gen.updateFastReportRpt(chkFastReport.Checked, lblSalesInvo.Text, lblPurch.Text, lblSreturn.Text, lblPreturn.Text, lblDelyOut.Text, lblStransfer.Text, lblStorIn.Text, lblStorOut.Text, lblOpenStock.Text, lblQutation.Text, lblSalesOrder.Text, lblPurchasOrder.Text, lblInventorySettlement.Text, lblProdection.Text, lblOpenEnt.Text, lblEntVoucher.Text, lblCash.Text, lblRecNot.Text, lblPayNot.Text, lblChcIn.Text, lblChcOut.Text, lblAccStatment.Text, lblServiceVoucher.Text, lblchkStatment.Text, lblAllChic.Text, lblAccBalance.Text, lblAccMinan.Text, lblMinanAsm.Text, lblFinalAcc.Text, lblOpenChic.Text, lblMotabka.Text, lblDebit.Text, lblCreditNot.Text, lblCrnPursh.Text, lblCrnSales.Text, lblPrjAns.Text, lblPrjAsm.Text, lblPrjResult.Text, lblCostStatment.Text, lblCostBalance.Text, lblDelyIn.Text, lblSupDely.Text, lblPrjPayment.Text, lblAttach1.Text, lblAttach2.Text, lblAttach3.Text, lblAttach4.Text, lblTimeNovigate.Text, lblPrjTaxInv.Text, lblPrdRequest.Text);
			}
		}

		/// <summary>
		/// Picks the file for lblPrjTaxInv, column 49.
		/// </summary>
		private void btnSearch80_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrjTaxInv.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Picks the file for lblPrdRequest, column 50.
		/// </summary>
		private void btnSearch81_Click(object sender, EventArgs e)
		{
			dir.Filter = " التقارير|*.frx";
			if (!(dir.ShowDialog() == DialogResult.Cancel))
			{
				lblPrdRequest.Text = Path.GetFileName(dir.FileName);
			}
		}

		/// <summary>
		/// Disposes components only on an explicit dispose; the base call releases the form's
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds five tab pages of pickers, plus the save, cancel, install and reset buttons below
		/// them, and wires each browse button's Click here along with the form's Load and KeyDown.
		/// Adding a document type needs a field, entries here, a handler, and a column in the load,
		/// reset and update code.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFastReport));
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			btnSearch72 = new Button();
			lblCrnPursh = new Label();
			label71 = new Label();
			btnSearch73 = new Button();
			lblCrnSales = new Label();
			label73 = new Label();
			btnSearch61 = new Button();
			lblDebit = new Label();
			label67 = new Label();
			btnSearch59 = new Button();
			lblCreditNot = new Label();
			label65 = new Label();
			btnSearch60 = new Button();
			lblMotabka = new Label();
			label61 = new Label();
			btnSearch47 = new Button();
			lblMinanAsm = new Label();
			label55 = new Label();
			btnSearch46 = new Button();
			lblOpenChic = new Label();
			label44 = new Label();
			btnSearch24 = new Button();
			lblServiceVoucher = new Label();
			label40 = new Label();
			label28 = new Label();
			lblOpenEnt = new Label();
			btnSearch37 = new Button();
			label27 = new Label();
			lblEntVoucher = new Label();
			btnSearch38 = new Button();
			btnSearch19 = new Button();
			lblAllChic = new Label();
			label32 = new Label();
			btnSearch18 = new Button();
			lblAccMinan = new Label();
			label31 = new Label();
			btnSearch17 = new Button();
			lblAccBalance = new Label();
			label30 = new Label();
			btnSearch16 = new Button();
			lblFinalAcc = new Label();
			label29 = new Label();
			label15 = new Label();
			lblAccStatment = new Label();
			btnSearch3 = new Button();
			label16 = new Label();
			lblchkStatment = new Label();
			btnSearch4 = new Button();
			btnSearch2 = new Button();
			label12 = new Label();
			lblCash = new Label();
			label17 = new Label();
			lblRecNot = new Label();
			btnSearch5 = new Button();
			label18 = new Label();
			lblPayNot = new Label();
			btnSearch6 = new Button();
			btnSearch8 = new Button();
			lblChcOut = new Label();
			btnSearch7 = new Button();
			label20 = new Label();
			label19 = new Label();
			lblChcIn = new Label();
			tabPage2 = new TabPage();
			btnSearch71 = new Button();
			lblProdection = new Label();
			label70 = new Label();
			btnSearch70 = new Button();
			lblInventorySettlement = new Label();
			label69 = new Label();
			btnSearch57 = new Button();
			lblPurchasOrder = new Label();
			label66 = new Label();
			btnSearch56 = new Button();
			lblSalesOrder = new Label();
			label64 = new Label();
			btnSearch55 = new Button();
			lblQutation = new Label();
			label62 = new Label();
			btnSearch43 = new Button();
			lblOpenStock = new Label();
			label51 = new Label();
			lblStorOut = new Label();
			label43 = new Label();
			btnSearch41 = new Button();
			lblStorIn = new Label();
			label50 = new Label();
			btnSearch40 = new Button();
			lblStransfer = new Label();
			label52 = new Label();
			btnSearch39 = new Button();
			lblDelyOut = new Label();
			label39 = new Label();
			btnSearch23 = new Button();
			lblPreturn = new Label();
			label35 = new Label();
			btnSearch22 = new Button();
			lblSreturn = new Label();
			label34 = new Label();
			btnSearch21 = new Button();
			lblPurch = new Label();
			label33 = new Label();
			btnSearch20 = new Button();
			lblSalesInvo = new Label();
			label9 = new Label();
			btnSearch1 = new Button();
			tabPage3 = new TabPage();
			btnSearch80 = new Button();
			lblPrjTaxInv = new Label();
			label2 = new Label();
			btnSearch58 = new Button();
			lblPrjPayment = new Label();
			label63 = new Label();
			btnSearch45 = new Button();
			lblSupDely = new Label();
			label54 = new Label();
			btnSearch44 = new Button();
			lblDelyIn = new Label();
			label53 = new Label();
			lblCostBalance = new Label();
			label49 = new Label();
			btnSearch36 = new Button();
			lblCostStatment = new Label();
			label48 = new Label();
			btnSearch35 = new Button();
			lblPrjResult = new Label();
			label47 = new Label();
			btnSearch34 = new Button();
			lblPrjAsm = new Label();
			label46 = new Label();
			btnSearch33 = new Button();
			lblPrjAns = new Label();
			label45 = new Label();
			btnSearch32 = new Button();
			tabPage4 = new TabPage();
			btnSearch12 = new Button();
			lblAttach4 = new Label();
			label22 = new Label();
			label25 = new Label();
			lblAttach1 = new Label();
			btnSearch11 = new Button();
			btnSearch9 = new Button();
			lblAttach3 = new Label();
			label23 = new Label();
			label24 = new Label();
			lblAttach2 = new Label();
			btnSearch10 = new Button();
			tabPage5 = new TabPage();
			label58 = new Label();
			lblTimeNovigate = new Label();
			btnSearch50 = new Button();
			btnOk = new Button();
			btnCancel = new Button();
			chkFastReport = new CheckBox();
			btnFastReprt = new Button();
			btnResorDefult = new Button();
			btnSearch81 = new Button();
			lblPrdRequest = new Label();
			label3 = new Label();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			tabPage3.SuspendLayout();
			tabPage4.SuspendLayout();
			tabPage5.SuspendLayout();
			SuspendLayout();
			// 
			// tabControl1
			// 
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Controls.Add(tabPage4);
			tabControl1.Controls.Add(tabPage5);
			tabControl1.Location = new Point(12, 3);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(1007, 279);
			tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			tabPage1.BackColor = SystemColors.ButtonFace;
			tabPage1.Controls.Add(btnSearch72);
			tabPage1.Controls.Add(lblCrnPursh);
			tabPage1.Controls.Add(label71);
			tabPage1.Controls.Add(btnSearch73);
			tabPage1.Controls.Add(lblCrnSales);
			tabPage1.Controls.Add(label73);
			tabPage1.Controls.Add(btnSearch61);
			tabPage1.Controls.Add(lblDebit);
			tabPage1.Controls.Add(label67);
			tabPage1.Controls.Add(btnSearch59);
			tabPage1.Controls.Add(lblCreditNot);
			tabPage1.Controls.Add(label65);
			tabPage1.Controls.Add(btnSearch60);
			tabPage1.Controls.Add(lblMotabka);
			tabPage1.Controls.Add(label61);
			tabPage1.Controls.Add(btnSearch47);
			tabPage1.Controls.Add(lblMinanAsm);
			tabPage1.Controls.Add(label55);
			tabPage1.Controls.Add(btnSearch46);
			tabPage1.Controls.Add(lblOpenChic);
			tabPage1.Controls.Add(label44);
			tabPage1.Controls.Add(btnSearch24);
			tabPage1.Controls.Add(lblServiceVoucher);
			tabPage1.Controls.Add(label40);
			tabPage1.Controls.Add(label28);
			tabPage1.Controls.Add(lblOpenEnt);
			tabPage1.Controls.Add(btnSearch37);
			tabPage1.Controls.Add(label27);
			tabPage1.Controls.Add(lblEntVoucher);
			tabPage1.Controls.Add(btnSearch38);
			tabPage1.Controls.Add(btnSearch19);
			tabPage1.Controls.Add(lblAllChic);
			tabPage1.Controls.Add(label32);
			tabPage1.Controls.Add(btnSearch18);
			tabPage1.Controls.Add(lblAccMinan);
			tabPage1.Controls.Add(label31);
			tabPage1.Controls.Add(btnSearch17);
			tabPage1.Controls.Add(lblAccBalance);
			tabPage1.Controls.Add(label30);
			tabPage1.Controls.Add(btnSearch16);
			tabPage1.Controls.Add(lblFinalAcc);
			tabPage1.Controls.Add(label29);
			tabPage1.Controls.Add(label15);
			tabPage1.Controls.Add(lblAccStatment);
			tabPage1.Controls.Add(btnSearch3);
			tabPage1.Controls.Add(label16);
			tabPage1.Controls.Add(lblchkStatment);
			tabPage1.Controls.Add(btnSearch4);
			tabPage1.Controls.Add(btnSearch2);
			tabPage1.Controls.Add(label12);
			tabPage1.Controls.Add(lblCash);
			tabPage1.Controls.Add(label17);
			tabPage1.Controls.Add(lblRecNot);
			tabPage1.Controls.Add(btnSearch5);
			tabPage1.Controls.Add(label18);
			tabPage1.Controls.Add(lblPayNot);
			tabPage1.Controls.Add(btnSearch6);
			tabPage1.Controls.Add(btnSearch8);
			tabPage1.Controls.Add(lblChcOut);
			tabPage1.Controls.Add(btnSearch7);
			tabPage1.Controls.Add(label20);
			tabPage1.Controls.Add(label19);
			tabPage1.Controls.Add(lblChcIn);
			tabPage1.Location = new Point(4, 26);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(999, 249);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "المحاسبة المالية";
			// 
			// btnSearch72
			// 
			btnSearch72.BackgroundImage = (Image)resources.GetObject("btnSearch72.BackgroundImage");
			btnSearch72.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch72.ImeMode = ImeMode.NoControl;
			btnSearch72.Location = new Point(16, 8);
			btnSearch72.Margin = new Padding(3, 2, 3, 2);
			btnSearch72.Name = "btnSearch72";
			btnSearch72.Size = new Size(29, 18);
			btnSearch72.TabIndex = 153;
			btnSearch72.UseVisualStyleBackColor = true;
			btnSearch72.Click += new EventHandler(btnSearch72_Click);
			// 
			// lblCrnPursh
			// 
			lblCrnPursh.BackColor = Color.White;
			lblCrnPursh.BorderStyle = BorderStyle.Fixed3D;
			lblCrnPursh.ImeMode = ImeMode.NoControl;
			lblCrnPursh.Location = new Point(46, 9);
			lblCrnPursh.Name = "lblCrnPursh";
			lblCrnPursh.Size = new Size(192, 22);
			lblCrnPursh.TabIndex = 152;
			// 
			// label71
			// 
			label71.AutoSize = true;
			label71.ImeMode = ImeMode.NoControl;
			label71.Location = new Point(244, 9);
			label71.Name = "label71";
			label71.Size = new Size(68, 17);
			label71.TabIndex = 151;
			label71.Text = "فـ شـ عملات";
			// 
			// btnSearch73
			// 
			btnSearch73.BackgroundImage = (Image)resources.GetObject("btnSearch73.BackgroundImage");
			btnSearch73.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch73.ImeMode = ImeMode.NoControl;
			btnSearch73.Location = new Point(16, 31);
			btnSearch73.Margin = new Padding(3, 2, 3, 2);
			btnSearch73.Name = "btnSearch73";
			btnSearch73.Size = new Size(29, 18);
			btnSearch73.TabIndex = 150;
			btnSearch73.UseVisualStyleBackColor = true;
			btnSearch73.Click += new EventHandler(btnSearch73_Click);
			// 
			// lblCrnSales
			// 
			lblCrnSales.BackColor = Color.White;
			lblCrnSales.BorderStyle = BorderStyle.Fixed3D;
			lblCrnSales.ImeMode = ImeMode.NoControl;
			lblCrnSales.Location = new Point(46, 32);
			lblCrnSales.Name = "lblCrnSales";
			lblCrnSales.Size = new Size(192, 22);
			lblCrnSales.TabIndex = 149;
			// 
			// label73
			// 
			label73.AutoSize = true;
			label73.ImeMode = ImeMode.NoControl;
			label73.Location = new Point(244, 32);
			label73.Name = "label73";
			label73.Size = new Size(65, 17);
			label73.TabIndex = 148;
			label73.Text = "فـ مـ عملات";
			// 
			// btnSearch61
			// 
			btnSearch61.BackgroundImage = (Image)resources.GetObject("btnSearch61.BackgroundImage");
			btnSearch61.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch61.ImeMode = ImeMode.NoControl;
			btnSearch61.Location = new Point(312, 196);
			btnSearch61.Margin = new Padding(3, 2, 3, 2);
			btnSearch61.Name = "btnSearch61";
			btnSearch61.Size = new Size(29, 18);
			btnSearch61.TabIndex = 147;
			btnSearch61.UseVisualStyleBackColor = true;
			btnSearch61.Click += new EventHandler(btnSearch61_Click);
			// 
			// lblDebit
			// 
			lblDebit.BackColor = Color.White;
			lblDebit.BorderStyle = BorderStyle.Fixed3D;
			lblDebit.ImeMode = ImeMode.NoControl;
			lblDebit.Location = new Point(342, 197);
			lblDebit.Name = "lblDebit";
			lblDebit.Size = new Size(192, 22);
			lblDebit.TabIndex = 146;
			// 
			// label67
			// 
			label67.AutoSize = true;
			label67.ImeMode = ImeMode.NoControl;
			label67.Location = new Point(540, 197);
			label67.Name = "label67";
			label67.Size = new Size(94, 17);
			label67.TabIndex = 145;
			label67.Text = "الاشعارات المدينة";
			// 
			// btnSearch59
			// 
			btnSearch59.BackgroundImage = (Image)resources.GetObject("btnSearch59.BackgroundImage");
			btnSearch59.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch59.ImeMode = ImeMode.NoControl;
			btnSearch59.Location = new Point(312, 219);
			btnSearch59.Margin = new Padding(3, 2, 3, 2);
			btnSearch59.Name = "btnSearch59";
			btnSearch59.Size = new Size(29, 18);
			btnSearch59.TabIndex = 144;
			btnSearch59.UseVisualStyleBackColor = true;
			btnSearch59.Click += new EventHandler(btnSearch59_Click);
			// 
			// lblCreditNot
			// 
			lblCreditNot.BackColor = Color.White;
			lblCreditNot.BorderStyle = BorderStyle.Fixed3D;
			lblCreditNot.ImeMode = ImeMode.NoControl;
			lblCreditNot.Location = new Point(342, 220);
			lblCreditNot.Name = "lblCreditNot";
			lblCreditNot.Size = new Size(192, 22);
			lblCreditNot.TabIndex = 143;
			// 
			// label65
			// 
			label65.AutoSize = true;
			label65.ImeMode = ImeMode.NoControl;
			label65.Location = new Point(540, 220);
			label65.Name = "label65";
			label65.Size = new Size(92, 17);
			label65.TabIndex = 142;
			label65.Text = "الاشعارات الدائنة";
			// 
			// btnSearch60
			// 
			btnSearch60.BackgroundImage = (Image)resources.GetObject("btnSearch60.BackgroundImage");
			btnSearch60.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch60.ImeMode = ImeMode.NoControl;
			btnSearch60.Location = new Point(312, 171);
			btnSearch60.Margin = new Padding(3, 2, 3, 2);
			btnSearch60.Name = "btnSearch60";
			btnSearch60.Size = new Size(29, 18);
			btnSearch60.TabIndex = 141;
			btnSearch60.UseVisualStyleBackColor = true;
			btnSearch60.Click += new EventHandler(btnSearch60_Click);
			// 
			// lblMotabka
			// 
			lblMotabka.BackColor = Color.White;
			lblMotabka.BorderStyle = BorderStyle.Fixed3D;
			lblMotabka.ImeMode = ImeMode.NoControl;
			lblMotabka.Location = new Point(342, 172);
			lblMotabka.Name = "lblMotabka";
			lblMotabka.Size = new Size(192, 22);
			lblMotabka.TabIndex = 140;
			// 
			// label61
			// 
			label61.AutoSize = true;
			label61.ImeMode = ImeMode.NoControl;
			label61.Location = new Point(540, 172);
			label61.Name = "label61";
			label61.Size = new Size(93, 17);
			label61.TabIndex = 139;
			label61.Text = "كتاب تأييد مطابقة";
			// 
			// btnSearch47
			// 
			btnSearch47.BackgroundImage = (Image)resources.GetObject("btnSearch47.BackgroundImage");
			btnSearch47.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch47.ImeMode = ImeMode.NoControl;
			btnSearch47.Location = new Point(312, 99);
			btnSearch47.Margin = new Padding(3, 2, 3, 2);
			btnSearch47.Name = "btnSearch47";
			btnSearch47.Size = new Size(29, 18);
			btnSearch47.TabIndex = 138;
			btnSearch47.UseVisualStyleBackColor = true;
			btnSearch47.Click += new EventHandler(btnSearch47_Click);
			// 
			// lblMinanAsm
			// 
			lblMinanAsm.BackColor = Color.White;
			lblMinanAsm.BorderStyle = BorderStyle.Fixed3D;
			lblMinanAsm.ImeMode = ImeMode.NoControl;
			lblMinanAsm.Location = new Point(342, 100);
			lblMinanAsm.Name = "lblMinanAsm";
			lblMinanAsm.Size = new Size(192, 22);
			lblMinanAsm.TabIndex = 137;
			// 
			// label55
			// 
			label55.AutoSize = true;
			label55.ImeMode = ImeMode.NoControl;
			label55.Location = new Point(540, 100);
			label55.Name = "label55";
			label55.Size = new Size(131, 17);
			label55.TabIndex = 136;
			label55.Text = "ميزان المراجعة التجميعي";
			// 
			// btnSearch46
			// 
			btnSearch46.BackgroundImage = (Image)resources.GetObject("btnSearch46.BackgroundImage");
			btnSearch46.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch46.ImeMode = ImeMode.NoControl;
			btnSearch46.Location = new Point(312, 146);
			btnSearch46.Margin = new Padding(3, 2, 3, 2);
			btnSearch46.Name = "btnSearch46";
			btnSearch46.Size = new Size(29, 18);
			btnSearch46.TabIndex = 135;
			btnSearch46.UseVisualStyleBackColor = true;
			btnSearch46.Click += new EventHandler(btnSearch46_Click);
			// 
			// lblOpenChic
			// 
			lblOpenChic.BackColor = Color.White;
			lblOpenChic.BorderStyle = BorderStyle.Fixed3D;
			lblOpenChic.ImeMode = ImeMode.NoControl;
			lblOpenChic.Location = new Point(342, 147);
			lblOpenChic.Name = "lblOpenChic";
			lblOpenChic.Size = new Size(192, 22);
			lblOpenChic.TabIndex = 134;
			// 
			// label44
			// 
			label44.AutoSize = true;
			label44.ImeMode = ImeMode.NoControl;
			label44.Location = new Point(540, 147);
			label44.Name = "label44";
			label44.Size = new Size(75, 17);
			label44.TabIndex = 133;
			label44.Text = "شيكات البداية";
			// 
			// btnSearch24
			// 
			btnSearch24.BackgroundImage = (Image)resources.GetObject("btnSearch24.BackgroundImage");
			btnSearch24.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch24.ImeMode = ImeMode.NoControl;
			btnSearch24.Location = new Point(671, 191);
			btnSearch24.Margin = new Padding(3, 2, 3, 2);
			btnSearch24.Name = "btnSearch24";
			btnSearch24.Size = new Size(29, 18);
			btnSearch24.TabIndex = 132;
			btnSearch24.UseVisualStyleBackColor = true;
			btnSearch24.Click += new EventHandler(btnSearch24_Click);
			// 
			// lblServiceVoucher
			// 
			lblServiceVoucher.BackColor = Color.White;
			lblServiceVoucher.BorderStyle = BorderStyle.Fixed3D;
			lblServiceVoucher.ImeMode = ImeMode.NoControl;
			lblServiceVoucher.Location = new Point(701, 192);
			lblServiceVoucher.Name = "lblServiceVoucher";
			lblServiceVoucher.Size = new Size(192, 22);
			lblServiceVoucher.TabIndex = 131;
			// 
			// label40
			// 
			label40.AutoSize = true;
			label40.ImeMode = ImeMode.NoControl;
			label40.Location = new Point(899, 192);
			label40.Name = "label40";
			label40.Size = new Size(72, 17);
			label40.TabIndex = 130;
			label40.Text = "فاتورة خدمية";
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.ImeMode = ImeMode.NoControl;
			label28.Location = new Point(899, 8);
			label28.Name = "label28";
			label28.Size = new Size(79, 17);
			label28.TabIndex = 127;
			label28.Text = "القيد الافتتاحي";
			// 
			// lblOpenEnt
			// 
			lblOpenEnt.BackColor = Color.White;
			lblOpenEnt.BorderStyle = BorderStyle.Fixed3D;
			lblOpenEnt.ImeMode = ImeMode.NoControl;
			lblOpenEnt.Location = new Point(701, 8);
			lblOpenEnt.Name = "lblOpenEnt";
			lblOpenEnt.Size = new Size(192, 22);
			lblOpenEnt.TabIndex = 128;
			// 
			// btnSearch37
			// 
			btnSearch37.BackgroundImage = (Image)resources.GetObject("btnSearch37.BackgroundImage");
			btnSearch37.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch37.ImeMode = ImeMode.NoControl;
			btnSearch37.Location = new Point(671, 7);
			btnSearch37.Margin = new Padding(3, 2, 3, 2);
			btnSearch37.Name = "btnSearch37";
			btnSearch37.Size = new Size(29, 18);
			btnSearch37.TabIndex = 129;
			btnSearch37.UseVisualStyleBackColor = true;
			btnSearch37.Click += new EventHandler(btnSearch37_Click);
			// 
			// label27
			// 
			label27.AutoSize = true;
			label27.ImeMode = ImeMode.NoControl;
			label27.Location = new Point(899, 32);
			label27.Name = "label27";
			label27.Size = new Size(52, 17);
			label27.TabIndex = 124;
			label27.Text = "سند القيد";
			// 
			// lblEntVoucher
			// 
			lblEntVoucher.BackColor = Color.White;
			lblEntVoucher.BorderStyle = BorderStyle.Fixed3D;
			lblEntVoucher.ImeMode = ImeMode.NoControl;
			lblEntVoucher.Location = new Point(701, 32);
			lblEntVoucher.Name = "lblEntVoucher";
			lblEntVoucher.Size = new Size(192, 22);
			lblEntVoucher.TabIndex = 125;
			// 
			// btnSearch38
			// 
			btnSearch38.BackgroundImage = (Image)resources.GetObject("btnSearch38.BackgroundImage");
			btnSearch38.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch38.ImeMode = ImeMode.NoControl;
			btnSearch38.Location = new Point(671, 31);
			btnSearch38.Margin = new Padding(3, 2, 3, 2);
			btnSearch38.Name = "btnSearch38";
			btnSearch38.Size = new Size(29, 18);
			btnSearch38.TabIndex = 126;
			btnSearch38.UseVisualStyleBackColor = true;
			btnSearch38.Click += new EventHandler(btnSearch38_Click);
			// 
			// btnSearch19
			// 
			btnSearch19.BackgroundImage = (Image)resources.GetObject("btnSearch19.BackgroundImage");
			btnSearch19.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch19.ImeMode = ImeMode.NoControl;
			btnSearch19.Location = new Point(312, 31);
			btnSearch19.Margin = new Padding(3, 2, 3, 2);
			btnSearch19.Name = "btnSearch19";
			btnSearch19.Size = new Size(29, 18);
			btnSearch19.TabIndex = 123;
			btnSearch19.UseVisualStyleBackColor = true;
			btnSearch19.Click += new EventHandler(btnSearch19_Click);
			// 
			// lblAllChic
			// 
			lblAllChic.BackColor = Color.White;
			lblAllChic.BorderStyle = BorderStyle.Fixed3D;
			lblAllChic.ImeMode = ImeMode.NoControl;
			lblAllChic.Location = new Point(342, 32);
			lblAllChic.Name = "lblAllChic";
			lblAllChic.Size = new Size(192, 22);
			lblAllChic.TabIndex = 122;
			// 
			// label32
			// 
			label32.AutoSize = true;
			label32.ImeMode = ImeMode.NoControl;
			label32.Location = new Point(540, 32);
			label32.Name = "label32";
			label32.Size = new Size(100, 17);
			label32.TabIndex = 121;
			label32.Text = "استعراض الشيكات";
			// 
			// btnSearch18
			// 
			btnSearch18.BackgroundImage = (Image)resources.GetObject("btnSearch18.BackgroundImage");
			btnSearch18.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch18.ImeMode = ImeMode.NoControl;
			btnSearch18.Location = new Point(312, 77);
			btnSearch18.Margin = new Padding(3, 2, 3, 2);
			btnSearch18.Name = "btnSearch18";
			btnSearch18.Size = new Size(29, 18);
			btnSearch18.TabIndex = 120;
			btnSearch18.UseVisualStyleBackColor = true;
			btnSearch18.Click += new EventHandler(btnSearch18_Click);
			// 
			// lblAccMinan
			// 
			lblAccMinan.BackColor = Color.White;
			lblAccMinan.BorderStyle = BorderStyle.Fixed3D;
			lblAccMinan.ImeMode = ImeMode.NoControl;
			lblAccMinan.Location = new Point(342, 78);
			lblAccMinan.Name = "lblAccMinan";
			lblAccMinan.Size = new Size(192, 22);
			lblAccMinan.TabIndex = 119;
			// 
			// label31
			// 
			label31.AutoSize = true;
			label31.ImeMode = ImeMode.NoControl;
			label31.Location = new Point(540, 78);
			label31.Name = "label31";
			label31.Size = new Size(83, 17);
			label31.TabIndex = 118;
			label31.Text = "ميزان المراجعة";
			// 
			// btnSearch17
			// 
			btnSearch17.BackgroundImage = (Image)resources.GetObject("btnSearch17.BackgroundImage");
			btnSearch17.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch17.ImeMode = ImeMode.NoControl;
			btnSearch17.Location = new Point(312, 54);
			btnSearch17.Margin = new Padding(3, 2, 3, 2);
			btnSearch17.Name = "btnSearch17";
			btnSearch17.Size = new Size(29, 18);
			btnSearch17.TabIndex = 117;
			btnSearch17.UseVisualStyleBackColor = true;
			btnSearch17.Click += new EventHandler(btnSearch17_Click);
			// 
			// lblAccBalance
			// 
			lblAccBalance.BackColor = Color.White;
			lblAccBalance.BorderStyle = BorderStyle.Fixed3D;
			lblAccBalance.ImeMode = ImeMode.NoControl;
			lblAccBalance.Location = new Point(342, 55);
			lblAccBalance.Name = "lblAccBalance";
			lblAccBalance.Size = new Size(192, 22);
			lblAccBalance.TabIndex = 116;
			// 
			// label30
			// 
			label30.AutoSize = true;
			label30.ImeMode = ImeMode.NoControl;
			label30.Location = new Point(540, 55);
			label30.Name = "label30";
			label30.Size = new Size(91, 17);
			label30.TabIndex = 115;
			label30.Text = "أرصدة الحسابات";
			// 
			// btnSearch16
			// 
			btnSearch16.BackgroundImage = (Image)resources.GetObject("btnSearch16.BackgroundImage");
			btnSearch16.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch16.ImeMode = ImeMode.NoControl;
			btnSearch16.Location = new Point(312, 124);
			btnSearch16.Margin = new Padding(3, 2, 3, 2);
			btnSearch16.Name = "btnSearch16";
			btnSearch16.Size = new Size(29, 18);
			btnSearch16.TabIndex = 114;
			btnSearch16.UseVisualStyleBackColor = true;
			btnSearch16.Click += new EventHandler(btnSearch16_Click);
			// 
			// lblFinalAcc
			// 
			lblFinalAcc.BackColor = Color.White;
			lblFinalAcc.BorderStyle = BorderStyle.Fixed3D;
			lblFinalAcc.ImeMode = ImeMode.NoControl;
			lblFinalAcc.Location = new Point(342, 125);
			lblFinalAcc.Name = "lblFinalAcc";
			lblFinalAcc.Size = new Size(192, 22);
			lblFinalAcc.TabIndex = 113;
			// 
			// label29
			// 
			label29.AutoSize = true;
			label29.ImeMode = ImeMode.NoControl;
			label29.Location = new Point(540, 125);
			label29.Name = "label29";
			label29.Size = new Size(99, 17);
			label29.TabIndex = 112;
			label29.Text = "الحسابات الختامية";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.ImeMode = ImeMode.NoControl;
			label15.Location = new Point(899, 170);
			label15.Name = "label15";
			label15.Size = new Size(68, 17);
			label15.TabIndex = 94;
			label15.Text = "كشف حساب";
			// 
			// lblAccStatment
			// 
			lblAccStatment.BackColor = Color.White;
			lblAccStatment.BorderStyle = BorderStyle.Fixed3D;
			lblAccStatment.ImeMode = ImeMode.NoControl;
			lblAccStatment.Location = new Point(701, 170);
			lblAccStatment.Name = "lblAccStatment";
			lblAccStatment.Size = new Size(192, 22);
			lblAccStatment.TabIndex = 95;
			// 
			// btnSearch3
			// 
			btnSearch3.BackgroundImage = (Image)resources.GetObject("btnSearch3.BackgroundImage");
			btnSearch3.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch3.ImeMode = ImeMode.NoControl;
			btnSearch3.Location = new Point(671, 169);
			btnSearch3.Margin = new Padding(3, 2, 3, 2);
			btnSearch3.Name = "btnSearch3";
			btnSearch3.Size = new Size(29, 18);
			btnSearch3.TabIndex = 96;
			btnSearch3.UseVisualStyleBackColor = true;
			btnSearch3.Click += new EventHandler(btnSearch3_Click);
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.ImeMode = ImeMode.NoControl;
			label16.Location = new Point(540, 9);
			label16.Name = "label16";
			label16.Size = new Size(77, 17);
			label16.TabIndex = 97;
			label16.Text = "كشف الشيكات";
			// 
			// lblchkStatment
			// 
			lblchkStatment.BackColor = Color.White;
			lblchkStatment.BorderStyle = BorderStyle.Fixed3D;
			lblchkStatment.ImeMode = ImeMode.NoControl;
			lblchkStatment.Location = new Point(342, 9);
			lblchkStatment.Name = "lblchkStatment";
			lblchkStatment.Size = new Size(192, 22);
			lblchkStatment.TabIndex = 98;
			// 
			// btnSearch4
			// 
			btnSearch4.BackgroundImage = (Image)resources.GetObject("btnSearch4.BackgroundImage");
			btnSearch4.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch4.ImeMode = ImeMode.NoControl;
			btnSearch4.Location = new Point(312, 8);
			btnSearch4.Margin = new Padding(3, 2, 3, 2);
			btnSearch4.Name = "btnSearch4";
			btnSearch4.Size = new Size(29, 18);
			btnSearch4.TabIndex = 99;
			btnSearch4.UseVisualStyleBackColor = true;
			btnSearch4.Click += new EventHandler(btnSearch4_Click);
			// 
			// btnSearch2
			// 
			btnSearch2.BackgroundImage = (Image)resources.GetObject("btnSearch2.BackgroundImage");
			btnSearch2.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch2.ImeMode = ImeMode.NoControl;
			btnSearch2.Location = new Point(671, 55);
			btnSearch2.Margin = new Padding(3, 2, 3, 2);
			btnSearch2.Name = "btnSearch2";
			btnSearch2.Size = new Size(29, 18);
			btnSearch2.TabIndex = 93;
			btnSearch2.UseVisualStyleBackColor = true;
			btnSearch2.Click += new EventHandler(btnSearch2_Click);
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.ImeMode = ImeMode.NoControl;
			label12.Location = new Point(899, 56);
			label12.Name = "label12";
			label12.Size = new Size(84, 17);
			label12.TabIndex = 91;
			label12.Text = "يومية الصندوق";
			// 
			// lblCash
			// 
			lblCash.BackColor = Color.White;
			lblCash.BorderStyle = BorderStyle.Fixed3D;
			lblCash.ImeMode = ImeMode.NoControl;
			lblCash.Location = new Point(701, 56);
			lblCash.Name = "lblCash";
			lblCash.Size = new Size(192, 22);
			lblCash.TabIndex = 92;
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.ImeMode = ImeMode.NoControl;
			label17.Location = new Point(899, 79);
			label17.Name = "label17";
			label17.Size = new Size(59, 17);
			label17.TabIndex = 100;
			label17.Text = "سند  قبض";
			// 
			// lblRecNot
			// 
			lblRecNot.BackColor = Color.White;
			lblRecNot.BorderStyle = BorderStyle.Fixed3D;
			lblRecNot.ImeMode = ImeMode.NoControl;
			lblRecNot.Location = new Point(701, 79);
			lblRecNot.Name = "lblRecNot";
			lblRecNot.Size = new Size(192, 22);
			lblRecNot.TabIndex = 101;
			// 
			// btnSearch5
			// 
			btnSearch5.BackgroundImage = (Image)resources.GetObject("btnSearch5.BackgroundImage");
			btnSearch5.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch5.ImeMode = ImeMode.NoControl;
			btnSearch5.Location = new Point(671, 78);
			btnSearch5.Margin = new Padding(3, 2, 3, 2);
			btnSearch5.Name = "btnSearch5";
			btnSearch5.Size = new Size(29, 18);
			btnSearch5.TabIndex = 102;
			btnSearch5.UseVisualStyleBackColor = true;
			btnSearch5.Click += new EventHandler(btnSearch5_Click);
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.ImeMode = ImeMode.NoControl;
			label18.Location = new Point(899, 102);
			label18.Name = "label18";
			label18.Size = new Size(63, 17);
			label18.TabIndex = 103;
			label18.Text = "سند  صرف";
			// 
			// lblPayNot
			// 
			lblPayNot.BackColor = Color.White;
			lblPayNot.BorderStyle = BorderStyle.Fixed3D;
			lblPayNot.ImeMode = ImeMode.NoControl;
			lblPayNot.Location = new Point(701, 102);
			lblPayNot.Name = "lblPayNot";
			lblPayNot.Size = new Size(192, 22);
			lblPayNot.TabIndex = 104;
			// 
			// btnSearch6
			// 
			btnSearch6.BackgroundImage = (Image)resources.GetObject("btnSearch6.BackgroundImage");
			btnSearch6.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch6.ImeMode = ImeMode.NoControl;
			btnSearch6.Location = new Point(671, 101);
			btnSearch6.Margin = new Padding(3, 2, 3, 2);
			btnSearch6.Name = "btnSearch6";
			btnSearch6.Size = new Size(29, 18);
			btnSearch6.TabIndex = 105;
			btnSearch6.UseVisualStyleBackColor = true;
			btnSearch6.Click += new EventHandler(btnSearch6_Click);
			// 
			// btnSearch8
			// 
			btnSearch8.BackgroundImage = (Image)resources.GetObject("btnSearch8.BackgroundImage");
			btnSearch8.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch8.ImeMode = ImeMode.NoControl;
			btnSearch8.Location = new Point(671, 147);
			btnSearch8.Margin = new Padding(3, 2, 3, 2);
			btnSearch8.Name = "btnSearch8";
			btnSearch8.Size = new Size(29, 18);
			btnSearch8.TabIndex = 111;
			btnSearch8.UseVisualStyleBackColor = true;
			btnSearch8.Click += new EventHandler(btnSearch8_Click);
			// 
			// lblChcOut
			// 
			lblChcOut.BackColor = Color.White;
			lblChcOut.BorderStyle = BorderStyle.Fixed3D;
			lblChcOut.ImeMode = ImeMode.NoControl;
			lblChcOut.Location = new Point(701, 148);
			lblChcOut.Name = "lblChcOut";
			lblChcOut.Size = new Size(192, 22);
			lblChcOut.TabIndex = 110;
			// 
			// btnSearch7
			// 
			btnSearch7.BackgroundImage = (Image)resources.GetObject("btnSearch7.BackgroundImage");
			btnSearch7.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch7.ImeMode = ImeMode.NoControl;
			btnSearch7.Location = new Point(671, 124);
			btnSearch7.Margin = new Padding(3, 2, 3, 2);
			btnSearch7.Name = "btnSearch7";
			btnSearch7.Size = new Size(29, 18);
			btnSearch7.TabIndex = 108;
			btnSearch7.UseVisualStyleBackColor = true;
			btnSearch7.Click += new EventHandler(btnSearch7_Click);
			// 
			// label20
			// 
			label20.AutoSize = true;
			label20.ImeMode = ImeMode.NoControl;
			label20.Location = new Point(899, 148);
			label20.Name = "label20";
			label20.Size = new Size(62, 17);
			label20.TabIndex = 109;
			label20.Text = "شيك صرف";
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.ImeMode = ImeMode.NoControl;
			label19.Location = new Point(899, 125);
			label19.Name = "label19";
			label19.Size = new Size(58, 17);
			label19.TabIndex = 106;
			label19.Text = "شيك قبض";
			// 
			// lblChcIn
			// 
			lblChcIn.BackColor = Color.White;
			lblChcIn.BorderStyle = BorderStyle.Fixed3D;
			lblChcIn.ImeMode = ImeMode.NoControl;
			lblChcIn.Location = new Point(701, 125);
			lblChcIn.Name = "lblChcIn";
			lblChcIn.Size = new Size(192, 22);
			lblChcIn.TabIndex = 107;
			// 
			// tabPage2
			// 
			tabPage2.BackColor = SystemColors.ButtonFace;
			tabPage2.Controls.Add(btnSearch81);
			tabPage2.Controls.Add(lblPrdRequest);
			tabPage2.Controls.Add(label3);
			tabPage2.Controls.Add(btnSearch71);
			tabPage2.Controls.Add(lblProdection);
			tabPage2.Controls.Add(label70);
			tabPage2.Controls.Add(btnSearch70);
			tabPage2.Controls.Add(lblInventorySettlement);
			tabPage2.Controls.Add(label69);
			tabPage2.Controls.Add(btnSearch57);
			tabPage2.Controls.Add(lblPurchasOrder);
			tabPage2.Controls.Add(label66);
			tabPage2.Controls.Add(btnSearch56);
			tabPage2.Controls.Add(lblSalesOrder);
			tabPage2.Controls.Add(label64);
			tabPage2.Controls.Add(btnSearch55);
			tabPage2.Controls.Add(lblQutation);
			tabPage2.Controls.Add(label62);
			tabPage2.Controls.Add(btnSearch43);
			tabPage2.Controls.Add(lblOpenStock);
			tabPage2.Controls.Add(label51);
			tabPage2.Controls.Add(lblStorOut);
			tabPage2.Controls.Add(label43);
			tabPage2.Controls.Add(btnSearch41);
			tabPage2.Controls.Add(lblStorIn);
			tabPage2.Controls.Add(label50);
			tabPage2.Controls.Add(btnSearch40);
			tabPage2.Controls.Add(lblStransfer);
			tabPage2.Controls.Add(label52);
			tabPage2.Controls.Add(btnSearch39);
			tabPage2.Controls.Add(lblDelyOut);
			tabPage2.Controls.Add(label39);
			tabPage2.Controls.Add(btnSearch23);
			tabPage2.Controls.Add(lblPreturn);
			tabPage2.Controls.Add(label35);
			tabPage2.Controls.Add(btnSearch22);
			tabPage2.Controls.Add(lblSreturn);
			tabPage2.Controls.Add(label34);
			tabPage2.Controls.Add(btnSearch21);
			tabPage2.Controls.Add(lblPurch);
			tabPage2.Controls.Add(label33);
			tabPage2.Controls.Add(btnSearch20);
			tabPage2.Controls.Add(lblSalesInvo);
			tabPage2.Controls.Add(label9);
			tabPage2.Controls.Add(btnSearch1);
			tabPage2.Location = new Point(4, 26);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new Padding(3);
			tabPage2.Size = new Size(999, 249);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "محاسبة المخزون";
			// 
			// btnSearch71
			// 
			btnSearch71.BackgroundImage = (Image)resources.GetObject("btnSearch71.BackgroundImage");
			btnSearch71.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch71.ImeMode = ImeMode.NoControl;
			btnSearch71.Location = new Point(373, 128);
			btnSearch71.Margin = new Padding(3, 2, 3, 2);
			btnSearch71.Name = "btnSearch71";
			btnSearch71.Size = new Size(29, 18);
			btnSearch71.TabIndex = 108;
			btnSearch71.UseVisualStyleBackColor = true;
			btnSearch71.Click += new EventHandler(btnSearch71_Click);
			// 
			// lblProdection
			// 
			lblProdection.BackColor = Color.White;
			lblProdection.BorderStyle = BorderStyle.Fixed3D;
			lblProdection.ImeMode = ImeMode.NoControl;
			lblProdection.Location = new Point(403, 129);
			lblProdection.Name = "lblProdection";
			lblProdection.Size = new Size(192, 22);
			lblProdection.TabIndex = 107;
			// 
			// label70
			// 
			label70.AutoSize = true;
			label70.ImeMode = ImeMode.NoControl;
			label70.Location = new Point(601, 129);
			label70.Name = "label70";
			label70.Size = new Size(60, 17);
			label70.TabIndex = 106;
			label70.Text = "انـ صناعي";
			// 
			// btnSearch70
			// 
			btnSearch70.BackgroundImage = (Image)resources.GetObject("btnSearch70.BackgroundImage");
			btnSearch70.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch70.ImeMode = ImeMode.NoControl;
			btnSearch70.Location = new Point(374, 104);
			btnSearch70.Margin = new Padding(3, 2, 3, 2);
			btnSearch70.Name = "btnSearch70";
			btnSearch70.Size = new Size(29, 18);
			btnSearch70.TabIndex = 105;
			btnSearch70.UseVisualStyleBackColor = true;
			btnSearch70.Click += new EventHandler(btnSearch70_Click);
			// 
			// lblInventorySettlement
			// 
			lblInventorySettlement.BackColor = Color.White;
			lblInventorySettlement.BorderStyle = BorderStyle.Fixed3D;
			lblInventorySettlement.ImeMode = ImeMode.NoControl;
			lblInventorySettlement.Location = new Point(404, 105);
			lblInventorySettlement.Name = "lblInventorySettlement";
			lblInventorySettlement.Size = new Size(192, 22);
			lblInventorySettlement.TabIndex = 104;
			// 
			// label69
			// 
			label69.AutoSize = true;
			label69.ImeMode = ImeMode.NoControl;
			label69.Location = new Point(602, 105);
			label69.Name = "label69";
			label69.Size = new Size(48, 17);
			label69.TabIndex = 103;
			label69.Text = "تـ جردية";
			// 
			// btnSearch57
			// 
			btnSearch57.BackgroundImage = (Image)resources.GetObject("btnSearch57.BackgroundImage");
			btnSearch57.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch57.ImeMode = ImeMode.NoControl;
			btnSearch57.Location = new Point(373, 79);
			btnSearch57.Margin = new Padding(3, 2, 3, 2);
			btnSearch57.Name = "btnSearch57";
			btnSearch57.Size = new Size(29, 18);
			btnSearch57.TabIndex = 102;
			btnSearch57.UseVisualStyleBackColor = true;
			btnSearch57.Click += new EventHandler(btnSearch57_Click);
			// 
			// lblPurchasOrder
			// 
			lblPurchasOrder.BackColor = Color.White;
			lblPurchasOrder.BorderStyle = BorderStyle.Fixed3D;
			lblPurchasOrder.ImeMode = ImeMode.NoControl;
			lblPurchasOrder.Location = new Point(403, 80);
			lblPurchasOrder.Name = "lblPurchasOrder";
			lblPurchasOrder.Size = new Size(192, 22);
			lblPurchasOrder.TabIndex = 101;
			// 
			// label66
			// 
			label66.AutoSize = true;
			label66.ImeMode = ImeMode.NoControl;
			label66.Location = new Point(601, 80);
			label66.Name = "label66";
			label66.Size = new Size(46, 17);
			label66.TabIndex = 100;
			label66.Text = "ط شراء";
			// 
			// btnSearch56
			// 
			btnSearch56.BackgroundImage = (Image)resources.GetObject("btnSearch56.BackgroundImage");
			btnSearch56.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch56.ImeMode = ImeMode.NoControl;
			btnSearch56.Location = new Point(374, 56);
			btnSearch56.Margin = new Padding(3, 2, 3, 2);
			btnSearch56.Name = "btnSearch56";
			btnSearch56.Size = new Size(29, 18);
			btnSearch56.TabIndex = 99;
			btnSearch56.UseVisualStyleBackColor = true;
			btnSearch56.Click += new EventHandler(btnSearch56_Click);
			// 
			// lblSalesOrder
			// 
			lblSalesOrder.BackColor = Color.White;
			lblSalesOrder.BorderStyle = BorderStyle.Fixed3D;
			lblSalesOrder.ImeMode = ImeMode.NoControl;
			lblSalesOrder.Location = new Point(404, 57);
			lblSalesOrder.Name = "lblSalesOrder";
			lblSalesOrder.Size = new Size(192, 22);
			lblSalesOrder.TabIndex = 98;
			// 
			// label64
			// 
			label64.AutoSize = true;
			label64.ImeMode = ImeMode.NoControl;
			label64.Location = new Point(602, 57);
			label64.Name = "label64";
			label64.Size = new Size(41, 17);
			label64.TabIndex = 97;
			label64.Text = "ط مبيع";
			// 
			// btnSearch55
			// 
			btnSearch55.BackgroundImage = (Image)resources.GetObject("btnSearch55.BackgroundImage");
			btnSearch55.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch55.ImeMode = ImeMode.NoControl;
			btnSearch55.Location = new Point(374, 33);
			btnSearch55.Margin = new Padding(3, 2, 3, 2);
			btnSearch55.Name = "btnSearch55";
			btnSearch55.Size = new Size(29, 18);
			btnSearch55.TabIndex = 96;
			btnSearch55.UseVisualStyleBackColor = true;
			btnSearch55.Click += new EventHandler(btnSearch55_Click);
			// 
			// lblQutation
			// 
			lblQutation.BackColor = Color.White;
			lblQutation.BorderStyle = BorderStyle.Fixed3D;
			lblQutation.ImeMode = ImeMode.NoControl;
			lblQutation.Location = new Point(404, 34);
			lblQutation.Name = "lblQutation";
			lblQutation.Size = new Size(192, 22);
			lblQutation.TabIndex = 95;
			// 
			// label62
			// 
			label62.AutoSize = true;
			label62.ImeMode = ImeMode.NoControl;
			label62.Location = new Point(602, 34);
			label62.Name = "label62";
			label62.Size = new Size(62, 17);
			label62.TabIndex = 94;
			label62.Text = "عرض سعر";
			// 
			// btnSearch43
			// 
			btnSearch43.BackgroundImage = (Image)resources.GetObject("btnSearch43.BackgroundImage");
			btnSearch43.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch43.ImeMode = ImeMode.NoControl;
			btnSearch43.Location = new Point(373, 12);
			btnSearch43.Margin = new Padding(3, 2, 3, 2);
			btnSearch43.Name = "btnSearch43";
			btnSearch43.Size = new Size(29, 18);
			btnSearch43.TabIndex = 93;
			btnSearch43.UseVisualStyleBackColor = true;
			btnSearch43.Click += new EventHandler(btnSearch43_Click);
			// 
			// lblOpenStock
			// 
			lblOpenStock.BackColor = Color.White;
			lblOpenStock.BorderStyle = BorderStyle.Fixed3D;
			lblOpenStock.ImeMode = ImeMode.NoControl;
			lblOpenStock.Location = new Point(403, 13);
			lblOpenStock.Name = "lblOpenStock";
			lblOpenStock.Size = new Size(192, 22);
			lblOpenStock.TabIndex = 92;
			// 
			// label51
			// 
			label51.AutoSize = true;
			label51.ImeMode = ImeMode.NoControl;
			label51.Location = new Point(601, 13);
			label51.Name = "label51";
			label51.Size = new Size(75, 17);
			label51.TabIndex = 91;
			label51.Text = "أرصدة البداية";
			// 
			// lblStorOut
			// 
			lblStorOut.BackColor = Color.White;
			lblStorOut.BorderStyle = BorderStyle.Fixed3D;
			lblStorOut.ImeMode = ImeMode.NoControl;
			lblStorOut.Location = new Point(734, 172);
			lblStorOut.Name = "lblStorOut";
			lblStorOut.Size = new Size(192, 22);
			lblStorOut.TabIndex = 37;
			// 
			// label43
			// 
			label43.AutoSize = true;
			label43.ImeMode = ImeMode.NoControl;
			label43.Location = new Point(932, 172);
			label43.Name = "label43";
			label43.Size = new Size(47, 17);
			label43.TabIndex = 36;
			label43.Text = "اخ مواد";
			// 
			// btnSearch41
			// 
			btnSearch41.BackgroundImage = (Image)resources.GetObject("btnSearch41.BackgroundImage");
			btnSearch41.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch41.ImeMode = ImeMode.NoControl;
			btnSearch41.Location = new Point(704, 171);
			btnSearch41.Margin = new Padding(3, 2, 3, 2);
			btnSearch41.Name = "btnSearch41";
			btnSearch41.Size = new Size(29, 18);
			btnSearch41.TabIndex = 38;
			btnSearch41.UseVisualStyleBackColor = true;
			btnSearch41.Click += new EventHandler(btnSearch41_Click);
			// 
			// lblStorIn
			// 
			lblStorIn.BackColor = Color.White;
			lblStorIn.BorderStyle = BorderStyle.Fixed3D;
			lblStorIn.ImeMode = ImeMode.NoControl;
			lblStorIn.Location = new Point(734, 150);
			lblStorIn.Name = "lblStorIn";
			lblStorIn.Size = new Size(192, 22);
			lblStorIn.TabIndex = 34;
			// 
			// label50
			// 
			label50.AutoSize = true;
			label50.ImeMode = ImeMode.NoControl;
			label50.Location = new Point(932, 150);
			label50.Name = "label50";
			label50.Size = new Size(43, 17);
			label50.TabIndex = 33;
			label50.Text = "اد مواد";
			// 
			// btnSearch40
			// 
			btnSearch40.BackgroundImage = (Image)resources.GetObject("btnSearch40.BackgroundImage");
			btnSearch40.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch40.ImeMode = ImeMode.NoControl;
			btnSearch40.Location = new Point(704, 149);
			btnSearch40.Margin = new Padding(3, 2, 3, 2);
			btnSearch40.Name = "btnSearch40";
			btnSearch40.Size = new Size(29, 18);
			btnSearch40.TabIndex = 35;
			btnSearch40.UseVisualStyleBackColor = true;
			btnSearch40.Click += new EventHandler(btnSearch40_Click);
			// 
			// lblStransfer
			// 
			lblStransfer.BackColor = Color.White;
			lblStransfer.BorderStyle = BorderStyle.Fixed3D;
			lblStransfer.ImeMode = ImeMode.NoControl;
			lblStransfer.Location = new Point(734, 127);
			lblStransfer.Name = "lblStransfer";
			lblStransfer.Size = new Size(192, 22);
			lblStransfer.TabIndex = 31;
			// 
			// label52
			// 
			label52.AutoSize = true;
			label52.ImeMode = ImeMode.NoControl;
			label52.Location = new Point(932, 127);
			label52.Name = "label52";
			label52.Size = new Size(39, 17);
			label52.TabIndex = 30;
			label52.Text = "م مواد";
			// 
			// btnSearch39
			// 
			btnSearch39.BackgroundImage = (Image)resources.GetObject("btnSearch39.BackgroundImage");
			btnSearch39.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch39.ImeMode = ImeMode.NoControl;
			btnSearch39.Location = new Point(704, 126);
			btnSearch39.Margin = new Padding(3, 2, 3, 2);
			btnSearch39.Name = "btnSearch39";
			btnSearch39.Size = new Size(29, 18);
			btnSearch39.TabIndex = 32;
			btnSearch39.UseVisualStyleBackColor = true;
			btnSearch39.Click += new EventHandler(btnSearch39_Click);
			// 
			// lblDelyOut
			// 
			lblDelyOut.BackColor = Color.White;
			lblDelyOut.BorderStyle = BorderStyle.Fixed3D;
			lblDelyOut.ImeMode = ImeMode.NoControl;
			lblDelyOut.Location = new Point(734, 105);
			lblDelyOut.Name = "lblDelyOut";
			lblDelyOut.Size = new Size(192, 22);
			lblDelyOut.TabIndex = 28;
			// 
			// label39
			// 
			label39.AutoSize = true;
			label39.ImeMode = ImeMode.NoControl;
			label39.Location = new Point(932, 105);
			label39.Name = "label39";
			label39.Size = new Size(51, 17);
			label39.TabIndex = 27;
			label39.Text = "س تسليم";
			// 
			// btnSearch23
			// 
			btnSearch23.BackgroundImage = (Image)resources.GetObject("btnSearch23.BackgroundImage");
			btnSearch23.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch23.ImeMode = ImeMode.NoControl;
			btnSearch23.Location = new Point(704, 104);
			btnSearch23.Margin = new Padding(3, 2, 3, 2);
			btnSearch23.Name = "btnSearch23";
			btnSearch23.Size = new Size(29, 18);
			btnSearch23.TabIndex = 29;
			btnSearch23.UseVisualStyleBackColor = true;
			btnSearch23.Click += new EventHandler(btnSearch23_Click);
			// 
			// lblPreturn
			// 
			lblPreturn.BackColor = Color.White;
			lblPreturn.BorderStyle = BorderStyle.Fixed3D;
			lblPreturn.ImeMode = ImeMode.NoControl;
			lblPreturn.Location = new Point(734, 83);
			lblPreturn.Name = "lblPreturn";
			lblPreturn.Size = new Size(192, 22);
			lblPreturn.TabIndex = 19;
			// 
			// label35
			// 
			label35.AutoSize = true;
			label35.ImeMode = ImeMode.NoControl;
			label35.Location = new Point(932, 83);
			label35.Name = "label35";
			label35.Size = new Size(43, 17);
			label35.TabIndex = 18;
			label35.Text = "م شراء";
			// 
			// btnSearch22
			// 
			btnSearch22.BackgroundImage = (Image)resources.GetObject("btnSearch22.BackgroundImage");
			btnSearch22.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch22.ImeMode = ImeMode.NoControl;
			btnSearch22.Location = new Point(704, 82);
			btnSearch22.Margin = new Padding(3, 2, 3, 2);
			btnSearch22.Name = "btnSearch22";
			btnSearch22.Size = new Size(29, 18);
			btnSearch22.TabIndex = 20;
			btnSearch22.UseVisualStyleBackColor = true;
			btnSearch22.Click += new EventHandler(btnSearch22_Click);
			// 
			// lblSreturn
			// 
			lblSreturn.BackColor = Color.White;
			lblSreturn.BorderStyle = BorderStyle.Fixed3D;
			lblSreturn.ImeMode = ImeMode.NoControl;
			lblSreturn.Location = new Point(734, 60);
			lblSreturn.Name = "lblSreturn";
			lblSreturn.Size = new Size(192, 22);
			lblSreturn.TabIndex = 16;
			// 
			// label34
			// 
			label34.AutoSize = true;
			label34.ImeMode = ImeMode.NoControl;
			label34.Location = new Point(932, 60);
			label34.Name = "label34";
			label34.Size = new Size(38, 17);
			label34.TabIndex = 15;
			label34.Text = "م مبيع";
			// 
			// btnSearch21
			// 
			btnSearch21.BackgroundImage = (Image)resources.GetObject("btnSearch21.BackgroundImage");
			btnSearch21.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch21.ImeMode = ImeMode.NoControl;
			btnSearch21.Location = new Point(704, 59);
			btnSearch21.Margin = new Padding(3, 2, 3, 2);
			btnSearch21.Name = "btnSearch21";
			btnSearch21.Size = new Size(29, 18);
			btnSearch21.TabIndex = 17;
			btnSearch21.UseVisualStyleBackColor = true;
			btnSearch21.Click += new EventHandler(btnSearch21_Click);
			// 
			// lblPurch
			// 
			lblPurch.BackColor = Color.White;
			lblPurch.BorderStyle = BorderStyle.Fixed3D;
			lblPurch.ImeMode = ImeMode.NoControl;
			lblPurch.Location = new Point(734, 38);
			lblPurch.Name = "lblPurch";
			lblPurch.Size = new Size(192, 22);
			lblPurch.TabIndex = 10;
			// 
			// label33
			// 
			label33.AutoSize = true;
			label33.ImeMode = ImeMode.NoControl;
			label33.Location = new Point(932, 38);
			label33.Name = "label33";
			label33.Size = new Size(49, 17);
			label33.TabIndex = 9;
			label33.Text = "ف شراء";
			// 
			// btnSearch20
			// 
			btnSearch20.BackgroundImage = (Image)resources.GetObject("btnSearch20.BackgroundImage");
			btnSearch20.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch20.ImeMode = ImeMode.NoControl;
			btnSearch20.Location = new Point(704, 37);
			btnSearch20.Margin = new Padding(3, 2, 3, 2);
			btnSearch20.Name = "btnSearch20";
			btnSearch20.Size = new Size(29, 18);
			btnSearch20.TabIndex = 11;
			btnSearch20.UseVisualStyleBackColor = true;
			btnSearch20.Click += new EventHandler(btnSearch20_Click);
			// 
			// lblSalesInvo
			// 
			lblSalesInvo.BackColor = Color.White;
			lblSalesInvo.BorderStyle = BorderStyle.Fixed3D;
			lblSalesInvo.ImeMode = ImeMode.NoControl;
			lblSalesInvo.Location = new Point(734, 13);
			lblSalesInvo.Name = "lblSalesInvo";
			lblSalesInvo.Size = new Size(192, 22);
			lblSalesInvo.TabIndex = 7;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.ImeMode = ImeMode.NoControl;
			label9.Location = new Point(932, 13);
			label9.Name = "label9";
			label9.Size = new Size(44, 17);
			label9.TabIndex = 6;
			label9.Text = "ف مبيع";
			// 
			// btnSearch1
			// 
			btnSearch1.BackgroundImage = (Image)resources.GetObject("btnSearch1.BackgroundImage");
			btnSearch1.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch1.ImeMode = ImeMode.NoControl;
			btnSearch1.Location = new Point(704, 12);
			btnSearch1.Margin = new Padding(3, 2, 3, 2);
			btnSearch1.Name = "btnSearch1";
			btnSearch1.Size = new Size(29, 18);
			btnSearch1.TabIndex = 8;
			btnSearch1.UseVisualStyleBackColor = true;
			btnSearch1.Click += new EventHandler(btnSearch1_Click);
			// 
			// tabPage3
			// 
			tabPage3.BackColor = SystemColors.ButtonFace;
			tabPage3.Controls.Add(btnSearch80);
			tabPage3.Controls.Add(lblPrjTaxInv);
			tabPage3.Controls.Add(label2);
			tabPage3.Controls.Add(btnSearch58);
			tabPage3.Controls.Add(lblPrjPayment);
			tabPage3.Controls.Add(label63);
			tabPage3.Controls.Add(btnSearch45);
			tabPage3.Controls.Add(lblSupDely);
			tabPage3.Controls.Add(label54);
			tabPage3.Controls.Add(btnSearch44);
			tabPage3.Controls.Add(lblDelyIn);
			tabPage3.Controls.Add(label53);
			tabPage3.Controls.Add(lblCostBalance);
			tabPage3.Controls.Add(label49);
			tabPage3.Controls.Add(btnSearch36);
			tabPage3.Controls.Add(lblCostStatment);
			tabPage3.Controls.Add(label48);
			tabPage3.Controls.Add(btnSearch35);
			tabPage3.Controls.Add(lblPrjResult);
			tabPage3.Controls.Add(label47);
			tabPage3.Controls.Add(btnSearch34);
			tabPage3.Controls.Add(lblPrjAsm);
			tabPage3.Controls.Add(label46);
			tabPage3.Controls.Add(btnSearch33);
			tabPage3.Controls.Add(lblPrjAns);
			tabPage3.Controls.Add(label45);
			tabPage3.Controls.Add(btnSearch32);
			tabPage3.Location = new Point(4, 26);
			tabPage3.Name = "tabPage3";
			tabPage3.Size = new Size(999, 249);
			tabPage3.TabIndex = 2;
			tabPage3.Text = "محاسبة المقاولات";
			// 
			// btnSearch80
			// 
			btnSearch80.BackgroundImage = (Image)resources.GetObject("btnSearch80.BackgroundImage");
			btnSearch80.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch80.ImeMode = ImeMode.NoControl;
			btnSearch80.Location = new Point(282, 87);
			btnSearch80.Margin = new Padding(3, 2, 3, 2);
			btnSearch80.Name = "btnSearch80";
			btnSearch80.Size = new Size(29, 18);
			btnSearch80.TabIndex = 111;
			btnSearch80.UseVisualStyleBackColor = true;
			btnSearch80.Click += new EventHandler(btnSearch80_Click);
			// 
			// lblPrjTaxInv
			// 
			lblPrjTaxInv.BackColor = Color.White;
			lblPrjTaxInv.BorderStyle = BorderStyle.Fixed3D;
			lblPrjTaxInv.ImeMode = ImeMode.NoControl;
			lblPrjTaxInv.Location = new Point(312, 88);
			lblPrjTaxInv.Name = "lblPrjTaxInv";
			lblPrjTaxInv.Size = new Size(192, 22);
			lblPrjTaxInv.TabIndex = 110;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.ImeMode = ImeMode.NoControl;
			label2.Location = new Point(510, 88);
			label2.Name = "label2";
			label2.Size = new Size(79, 17);
			label2.TabIndex = 109;
			label2.Text = "فاتورة ضريبية";
			// 
			// btnSearch58
			// 
			btnSearch58.BackgroundImage = (Image)resources.GetObject("btnSearch58.BackgroundImage");
			btnSearch58.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch58.ImeMode = ImeMode.NoControl;
			btnSearch58.Location = new Point(282, 62);
			btnSearch58.Margin = new Padding(3, 2, 3, 2);
			btnSearch58.Name = "btnSearch58";
			btnSearch58.Size = new Size(29, 18);
			btnSearch58.TabIndex = 108;
			btnSearch58.UseVisualStyleBackColor = true;
			btnSearch58.Click += new EventHandler(btnSearch58_Click);
			// 
			// lblPrjPayment
			// 
			lblPrjPayment.BackColor = Color.White;
			lblPrjPayment.BorderStyle = BorderStyle.Fixed3D;
			lblPrjPayment.ImeMode = ImeMode.NoControl;
			lblPrjPayment.Location = new Point(312, 63);
			lblPrjPayment.Name = "lblPrjPayment";
			lblPrjPayment.Size = new Size(192, 22);
			lblPrjPayment.TabIndex = 107;
			// 
			// label63
			// 
			label63.AutoSize = true;
			label63.ImeMode = ImeMode.NoControl;
			label63.Location = new Point(510, 63);
			label63.Name = "label63";
			label63.Size = new Size(61, 17);
			label63.TabIndex = 106;
			label63.Text = "د المشاريع";
			// 
			// btnSearch45
			// 
			btnSearch45.BackgroundImage = (Image)resources.GetObject("btnSearch45.BackgroundImage");
			btnSearch45.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch45.ImeMode = ImeMode.NoControl;
			btnSearch45.Location = new Point(282, 37);
			btnSearch45.Margin = new Padding(3, 2, 3, 2);
			btnSearch45.Name = "btnSearch45";
			btnSearch45.Size = new Size(29, 18);
			btnSearch45.TabIndex = 105;
			btnSearch45.UseVisualStyleBackColor = true;
			btnSearch45.Click += new EventHandler(btnSearch45_Click);
			// 
			// lblSupDely
			// 
			lblSupDely.BackColor = Color.White;
			lblSupDely.BorderStyle = BorderStyle.Fixed3D;
			lblSupDely.ImeMode = ImeMode.NoControl;
			lblSupDely.Location = new Point(312, 38);
			lblSupDely.Name = "lblSupDely";
			lblSupDely.Size = new Size(192, 22);
			lblSupDely.TabIndex = 104;
			// 
			// label54
			// 
			label54.AutoSize = true;
			label54.ImeMode = ImeMode.NoControl;
			label54.Location = new Point(510, 38);
			label54.Name = "label54";
			label54.Size = new Size(44, 17);
			label54.TabIndex = 103;
			label54.Text = "فـ مورد";
			// 
			// btnSearch44
			// 
			btnSearch44.BackgroundImage = (Image)resources.GetObject("btnSearch44.BackgroundImage");
			btnSearch44.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch44.ImeMode = ImeMode.NoControl;
			btnSearch44.Location = new Point(282, 14);
			btnSearch44.Margin = new Padding(3, 2, 3, 2);
			btnSearch44.Name = "btnSearch44";
			btnSearch44.Size = new Size(29, 18);
			btnSearch44.TabIndex = 102;
			btnSearch44.UseVisualStyleBackColor = true;
			btnSearch44.Click += new EventHandler(btnSearch44_Click);
			// 
			// lblDelyIn
			// 
			lblDelyIn.BackColor = Color.White;
			lblDelyIn.BorderStyle = BorderStyle.Fixed3D;
			lblDelyIn.ImeMode = ImeMode.NoControl;
			lblDelyIn.Location = new Point(312, 15);
			lblDelyIn.Name = "lblDelyIn";
			lblDelyIn.Size = new Size(192, 22);
			lblDelyIn.TabIndex = 101;
			// 
			// label53
			// 
			label53.AutoSize = true;
			label53.ImeMode = ImeMode.NoControl;
			label53.Location = new Point(510, 15);
			label53.Name = "label53";
			label53.Size = new Size(54, 17);
			label53.TabIndex = 100;
			label53.Text = "سـ استلام";
			// 
			// lblCostBalance
			// 
			lblCostBalance.BackColor = Color.White;
			lblCostBalance.BorderStyle = BorderStyle.Fixed3D;
			lblCostBalance.ImeMode = ImeMode.NoControl;
			lblCostBalance.Location = new Point(663, 102);
			lblCostBalance.Name = "lblCostBalance";
			lblCostBalance.Size = new Size(192, 22);
			lblCostBalance.TabIndex = 98;
			// 
			// label49
			// 
			label49.AutoSize = true;
			label49.ImeMode = ImeMode.NoControl;
			label49.Location = new Point(861, 103);
			label49.Name = "label49";
			label49.Size = new Size(99, 17);
			label49.TabIndex = 97;
			label49.Text = "أرصدة مركز الكلفة";
			// 
			// btnSearch36
			// 
			btnSearch36.BackgroundImage = (Image)resources.GetObject("btnSearch36.BackgroundImage");
			btnSearch36.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch36.ImeMode = ImeMode.NoControl;
			btnSearch36.Location = new Point(633, 101);
			btnSearch36.Margin = new Padding(3, 2, 3, 2);
			btnSearch36.Name = "btnSearch36";
			btnSearch36.Size = new Size(29, 18);
			btnSearch36.TabIndex = 99;
			btnSearch36.UseVisualStyleBackColor = true;
			btnSearch36.Click += new EventHandler(btnSearch36_Click);
			// 
			// lblCostStatment
			// 
			lblCostStatment.BackColor = Color.White;
			lblCostStatment.BorderStyle = BorderStyle.Fixed3D;
			lblCostStatment.ImeMode = ImeMode.NoControl;
			lblCostStatment.Location = new Point(663, 80);
			lblCostStatment.Name = "lblCostStatment";
			lblCostStatment.Size = new Size(192, 22);
			lblCostStatment.TabIndex = 95;
			// 
			// label48
			// 
			label48.AutoSize = true;
			label48.ImeMode = ImeMode.NoControl;
			label48.Location = new Point(861, 81);
			label48.Name = "label48";
			label48.Size = new Size(93, 17);
			label48.TabIndex = 94;
			label48.Text = "استاذ مركز الكلفة";
			// 
			// btnSearch35
			// 
			btnSearch35.BackgroundImage = (Image)resources.GetObject("btnSearch35.BackgroundImage");
			btnSearch35.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch35.ImeMode = ImeMode.NoControl;
			btnSearch35.Location = new Point(633, 79);
			btnSearch35.Margin = new Padding(3, 2, 3, 2);
			btnSearch35.Name = "btnSearch35";
			btnSearch35.Size = new Size(29, 18);
			btnSearch35.TabIndex = 96;
			btnSearch35.UseVisualStyleBackColor = true;
			btnSearch35.Click += new EventHandler(btnSearch35_Click);
			// 
			// lblPrjResult
			// 
			lblPrjResult.BackColor = Color.White;
			lblPrjResult.BorderStyle = BorderStyle.Fixed3D;
			lblPrjResult.ImeMode = ImeMode.NoControl;
			lblPrjResult.Location = new Point(663, 58);
			lblPrjResult.Name = "lblPrjResult";
			lblPrjResult.Size = new Size(192, 22);
			lblPrjResult.TabIndex = 92;
			// 
			// label47
			// 
			label47.AutoSize = true;
			label47.ImeMode = ImeMode.NoControl;
			label47.Location = new Point(861, 59);
			label47.Name = "label47";
			label47.Size = new Size(82, 17);
			label47.TabIndex = 91;
			label47.Text = "نتيجة المشاريع";
			// 
			// btnSearch34
			// 
			btnSearch34.BackgroundImage = (Image)resources.GetObject("btnSearch34.BackgroundImage");
			btnSearch34.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch34.ImeMode = ImeMode.NoControl;
			btnSearch34.Location = new Point(633, 57);
			btnSearch34.Margin = new Padding(3, 2, 3, 2);
			btnSearch34.Name = "btnSearch34";
			btnSearch34.Size = new Size(29, 18);
			btnSearch34.TabIndex = 93;
			btnSearch34.UseVisualStyleBackColor = true;
			btnSearch34.Click += new EventHandler(btnSearch34_Click);
			// 
			// lblPrjAsm
			// 
			lblPrjAsm.BackColor = Color.White;
			lblPrjAsm.BorderStyle = BorderStyle.Fixed3D;
			lblPrjAsm.ImeMode = ImeMode.NoControl;
			lblPrjAsm.Location = new Point(663, 36);
			lblPrjAsm.Name = "lblPrjAsm";
			lblPrjAsm.Size = new Size(192, 22);
			lblPrjAsm.TabIndex = 89;
			// 
			// label46
			// 
			label46.AutoSize = true;
			label46.ImeMode = ImeMode.NoControl;
			label46.Location = new Point(861, 37);
			label46.Name = "label46";
			label46.Size = new Size(130, 17);
			label46.TabIndex = 88;
			label46.Text = "استاذ المشاريع التجميعي";
			// 
			// btnSearch33
			// 
			btnSearch33.BackgroundImage = (Image)resources.GetObject("btnSearch33.BackgroundImage");
			btnSearch33.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch33.ImeMode = ImeMode.NoControl;
			btnSearch33.Location = new Point(633, 35);
			btnSearch33.Margin = new Padding(3, 2, 3, 2);
			btnSearch33.Name = "btnSearch33";
			btnSearch33.Size = new Size(29, 18);
			btnSearch33.TabIndex = 90;
			btnSearch33.UseVisualStyleBackColor = true;
			btnSearch33.Click += new EventHandler(btnSearch33_Click);
			// 
			// lblPrjAns
			// 
			lblPrjAns.BackColor = Color.White;
			lblPrjAns.BorderStyle = BorderStyle.Fixed3D;
			lblPrjAns.ImeMode = ImeMode.NoControl;
			lblPrjAns.Location = new Point(663, 13);
			lblPrjAns.Name = "lblPrjAns";
			lblPrjAns.Size = new Size(192, 22);
			lblPrjAns.TabIndex = 86;
			// 
			// label45
			// 
			label45.AutoSize = true;
			label45.ImeMode = ImeMode.NoControl;
			label45.Location = new Point(861, 14);
			label45.Name = "label45";
			label45.Size = new Size(127, 17);
			label45.TabIndex = 85;
			label45.Text = "استاذ المشاريع التحليلي";
			// 
			// btnSearch32
			// 
			btnSearch32.BackgroundImage = (Image)resources.GetObject("btnSearch32.BackgroundImage");
			btnSearch32.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch32.ImeMode = ImeMode.NoControl;
			btnSearch32.Location = new Point(633, 12);
			btnSearch32.Margin = new Padding(3, 2, 3, 2);
			btnSearch32.Name = "btnSearch32";
			btnSearch32.Size = new Size(29, 18);
			btnSearch32.TabIndex = 87;
			btnSearch32.UseVisualStyleBackColor = true;
			btnSearch32.Click += new EventHandler(btnSearch32_Click);
			// 
			// tabPage4
			// 
			tabPage4.BackColor = SystemColors.ButtonFace;
			tabPage4.Controls.Add(btnSearch12);
			tabPage4.Controls.Add(lblAttach4);
			tabPage4.Controls.Add(label22);
			tabPage4.Controls.Add(label25);
			tabPage4.Controls.Add(lblAttach1);
			tabPage4.Controls.Add(btnSearch11);
			tabPage4.Controls.Add(btnSearch9);
			tabPage4.Controls.Add(lblAttach3);
			tabPage4.Controls.Add(label23);
			tabPage4.Controls.Add(label24);
			tabPage4.Controls.Add(lblAttach2);
			tabPage4.Controls.Add(btnSearch10);
			tabPage4.Location = new Point(4, 26);
			tabPage4.Name = "tabPage4";
			tabPage4.Size = new Size(999, 249);
			tabPage4.TabIndex = 3;
			tabPage4.Text = "المرفقات";
			// 
			// btnSearch12
			// 
			btnSearch12.BackgroundImage = (Image)resources.GetObject("btnSearch12.BackgroundImage");
			btnSearch12.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch12.ImeMode = ImeMode.NoControl;
			btnSearch12.Location = new Point(683, 77);
			btnSearch12.Margin = new Padding(3, 2, 3, 2);
			btnSearch12.Name = "btnSearch12";
			btnSearch12.Size = new Size(29, 18);
			btnSearch12.TabIndex = 51;
			btnSearch12.UseVisualStyleBackColor = true;
			btnSearch12.Click += new EventHandler(btnSearch12_Click);
			// 
			// lblAttach4
			// 
			lblAttach4.BackColor = Color.White;
			lblAttach4.BorderStyle = BorderStyle.Fixed3D;
			lblAttach4.ImeMode = ImeMode.NoControl;
			lblAttach4.Location = new Point(713, 78);
			lblAttach4.Name = "lblAttach4";
			lblAttach4.Size = new Size(192, 22);
			lblAttach4.TabIndex = 50;
			// 
			// label22
			// 
			label22.AutoSize = true;
			label22.ImeMode = ImeMode.NoControl;
			label22.Location = new Point(911, 12);
			label22.Name = "label22";
			label22.Size = new Size(76, 17);
			label22.TabIndex = 40;
			label22.Text = "المرفقات1*1";
			// 
			// label25
			// 
			label25.AutoSize = true;
			label25.ImeMode = ImeMode.NoControl;
			label25.Location = new Point(911, 78);
			label25.Name = "label25";
			label25.Size = new Size(76, 17);
			label25.TabIndex = 49;
			label25.Text = "المرفقات3*3";
			// 
			// lblAttach1
			// 
			lblAttach1.BackColor = Color.White;
			lblAttach1.BorderStyle = BorderStyle.Fixed3D;
			lblAttach1.ImeMode = ImeMode.NoControl;
			lblAttach1.Location = new Point(713, 12);
			lblAttach1.Name = "lblAttach1";
			lblAttach1.Size = new Size(192, 22);
			lblAttach1.TabIndex = 41;
			// 
			// btnSearch11
			// 
			btnSearch11.BackgroundImage = (Image)resources.GetObject("btnSearch11.BackgroundImage");
			btnSearch11.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch11.ImeMode = ImeMode.NoControl;
			btnSearch11.Location = new Point(683, 55);
			btnSearch11.Margin = new Padding(3, 2, 3, 2);
			btnSearch11.Name = "btnSearch11";
			btnSearch11.Size = new Size(29, 18);
			btnSearch11.TabIndex = 48;
			btnSearch11.UseVisualStyleBackColor = true;
			btnSearch11.Click += new EventHandler(btnSearch11_Click);
			// 
			// btnSearch9
			// 
			btnSearch9.BackgroundImage = (Image)resources.GetObject("btnSearch9.BackgroundImage");
			btnSearch9.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch9.ImeMode = ImeMode.NoControl;
			btnSearch9.Location = new Point(683, 11);
			btnSearch9.Margin = new Padding(3, 2, 3, 2);
			btnSearch9.Name = "btnSearch9";
			btnSearch9.Size = new Size(29, 18);
			btnSearch9.TabIndex = 42;
			btnSearch9.UseVisualStyleBackColor = true;
			btnSearch9.Click += new EventHandler(btnSearch9_Click);
			// 
			// lblAttach3
			// 
			lblAttach3.BackColor = Color.White;
			lblAttach3.BorderStyle = BorderStyle.Fixed3D;
			lblAttach3.ImeMode = ImeMode.NoControl;
			lblAttach3.Location = new Point(713, 56);
			lblAttach3.Name = "lblAttach3";
			lblAttach3.Size = new Size(192, 22);
			lblAttach3.TabIndex = 47;
			// 
			// label23
			// 
			label23.AutoSize = true;
			label23.ImeMode = ImeMode.NoControl;
			label23.Location = new Point(911, 34);
			label23.Name = "label23";
			label23.Size = new Size(76, 17);
			label23.TabIndex = 43;
			label23.Text = "المرفقات2*1";
			// 
			// label24
			// 
			label24.AutoSize = true;
			label24.ImeMode = ImeMode.NoControl;
			label24.Location = new Point(911, 56);
			label24.Name = "label24";
			label24.Size = new Size(76, 17);
			label24.TabIndex = 46;
			label24.Text = "المرفقات2*2";
			// 
			// lblAttach2
			// 
			lblAttach2.BackColor = Color.White;
			lblAttach2.BorderStyle = BorderStyle.Fixed3D;
			lblAttach2.ImeMode = ImeMode.NoControl;
			lblAttach2.Location = new Point(713, 34);
			lblAttach2.Name = "lblAttach2";
			lblAttach2.Size = new Size(192, 22);
			lblAttach2.TabIndex = 44;
			// 
			// btnSearch10
			// 
			btnSearch10.BackgroundImage = (Image)resources.GetObject("btnSearch10.BackgroundImage");
			btnSearch10.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch10.ImeMode = ImeMode.NoControl;
			btnSearch10.Location = new Point(683, 33);
			btnSearch10.Margin = new Padding(3, 2, 3, 2);
			btnSearch10.Name = "btnSearch10";
			btnSearch10.Size = new Size(29, 18);
			btnSearch10.TabIndex = 45;
			btnSearch10.UseVisualStyleBackColor = true;
			btnSearch10.Click += new EventHandler(btnSearch10_Click);
			// 
			// tabPage5
			// 
			tabPage5.BackColor = SystemColors.ButtonFace;
			tabPage5.Controls.Add(label58);
			tabPage5.Controls.Add(lblTimeNovigate);
			tabPage5.Controls.Add(btnSearch50);
			tabPage5.Location = new Point(4, 26);
			tabPage5.Name = "tabPage5";
			tabPage5.Size = new Size(999, 249);
			tabPage5.TabIndex = 4;
			tabPage5.Text = "محاسبة الرواتب";
			// 
			// label58
			// 
			label58.AutoSize = true;
			label58.ImeMode = ImeMode.NoControl;
			label58.Location = new Point(870, 14);
			label58.Name = "label58";
			label58.Size = new Size(120, 17);
			label58.TabIndex = 70;
			label58.Text = "بطاقات الدوام الشهرية";
			// 
			// lblTimeNovigate
			// 
			lblTimeNovigate.BackColor = Color.White;
			lblTimeNovigate.BorderStyle = BorderStyle.Fixed3D;
			lblTimeNovigate.ImeMode = ImeMode.NoControl;
			lblTimeNovigate.Location = new Point(672, 14);
			lblTimeNovigate.Name = "lblTimeNovigate";
			lblTimeNovigate.Size = new Size(192, 22);
			lblTimeNovigate.TabIndex = 71;
			// 
			// btnSearch50
			// 
			btnSearch50.BackgroundImage = (Image)resources.GetObject("btnSearch50.BackgroundImage");
			btnSearch50.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch50.ImeMode = ImeMode.NoControl;
			btnSearch50.Location = new Point(642, 13);
			btnSearch50.Margin = new Padding(3, 2, 3, 2);
			btnSearch50.Name = "btnSearch50";
			btnSearch50.Size = new Size(29, 18);
			btnSearch50.TabIndex = 72;
			btnSearch50.UseVisualStyleBackColor = true;
			btnSearch50.Click += new EventHandler(btnSearch50_Click);
			// 
			// btnOk
			// 
			btnOk.BackgroundImage = Resources.yes3;
			btnOk.BackgroundImageLayout = ImageLayout.Stretch;
			btnOk.ImeMode = ImeMode.NoControl;
			btnOk.Location = new Point(324, 316);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(116, 31);
			btnOk.TabIndex = 9;
			btnOk.Text = "حفظ";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.BackgroundImage = Resources.yes3;
			btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
			btnCancel.ImeMode = ImeMode.NoControl;
			btnCancel.Location = new Point(545, 316);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(116, 31);
			btnCancel.TabIndex = 8;
			btnCancel.Text = "الغاء";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			// 
			// chkFastReport
			// 
			chkFastReport.AutoSize = true;
			chkFastReport.Location = new Point(421, 286);
			chkFastReport.Name = "chkFastReport";
			chkFastReport.Size = new Size(172, 21);
			chkFastReport.TabIndex = 10;
			chkFastReport.Text = "اعتماد تقارير الفاست ريبورت";
			chkFastReport.UseVisualStyleBackColor = true;
			// 
			// btnFastReprt
			// 
			btnFastReprt.BackgroundImageLayout = ImageLayout.Stretch;
			btnFastReprt.FlatStyle = FlatStyle.Flat;
			btnFastReprt.Image = (Image)resources.GetObject("btnFastReprt.Image");
			btnFastReprt.ImageAlign = ContentAlignment.MiddleRight;
			btnFastReprt.ImeMode = ImeMode.NoControl;
			btnFastReprt.Location = new Point(846, 283);
			btnFastReprt.Margin = new Padding(3, 2, 3, 2);
			btnFastReprt.Name = "btnFastReprt";
			btnFastReprt.Size = new Size(169, 35);
			btnFastReprt.TabIndex = 326;
			btnFastReprt.TabStop = false;
			btnFastReprt.Text = "تثبيت الفاست ريبورت";
			btnFastReprt.TextAlign = ContentAlignment.MiddleLeft;
			btnFastReprt.UseVisualStyleBackColor = true;
			btnFastReprt.Click += new EventHandler(btnFastReprt_Click);
			// 
			// btnResorDefult
			// 
			btnResorDefult.BackgroundImageLayout = ImageLayout.Stretch;
			btnResorDefult.FlatStyle = FlatStyle.Flat;
			btnResorDefult.Image = (Image)resources.GetObject("btnResorDefult.Image");
			btnResorDefult.ImageAlign = ContentAlignment.MiddleRight;
			btnResorDefult.ImeMode = ImeMode.NoControl;
			btnResorDefult.Location = new Point(846, 322);
			btnResorDefult.Margin = new Padding(3, 2, 3, 2);
			btnResorDefult.Name = "btnResorDefult";
			btnResorDefult.Size = new Size(169, 35);
			btnResorDefult.TabIndex = 327;
			btnResorDefult.TabStop = false;
			btnResorDefult.Text = "استعادة الافتراضي";
			btnResorDefult.TextAlign = ContentAlignment.MiddleLeft;
			btnResorDefult.UseVisualStyleBackColor = true;
			btnResorDefult.Click += new EventHandler(btnResorDefult_Click);
			// 
			// btnSearch81
			// 
			btnSearch81.BackgroundImage = (Image)resources.GetObject("btnSearch81.BackgroundImage");
			btnSearch81.BackgroundImageLayout = ImageLayout.Stretch;
			btnSearch81.ImeMode = ImeMode.NoControl;
			btnSearch81.Location = new Point(374, 153);
			btnSearch81.Margin = new Padding(3, 2, 3, 2);
			btnSearch81.Name = "btnSearch81";
			btnSearch81.Size = new Size(29, 18);
			btnSearch81.TabIndex = 111;
			btnSearch81.UseVisualStyleBackColor = true;
			btnSearch81.Click += new EventHandler(btnSearch81_Click);
			// 
			// lblPrdRequest
			// 
			lblPrdRequest.BackColor = Color.White;
			lblPrdRequest.BorderStyle = BorderStyle.Fixed3D;
			lblPrdRequest.ImeMode = ImeMode.NoControl;
			lblPrdRequest.Location = new Point(404, 154);
			lblPrdRequest.Name = "lblPrdRequest";
			lblPrdRequest.Size = new Size(192, 22);
			lblPrdRequest.TabIndex = 110;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.ImeMode = ImeMode.NoControl;
			label3.Location = new Point(602, 154);
			label3.Name = "label3";
			label3.Size = new Size(46, 17);
			label3.TabIndex = 109;
			label3.Text = "ط توريد";
			// 
			// frmFastReport
			// 
			AutoScaleDimensions = new SizeF(9F, 17F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1031, 364);
			Controls.Add(btnResorDefult);
			Controls.Add(btnFastReprt);
			Controls.Add(chkFastReport);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			Controls.Add(tabControl1);
			Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmFastReport";
			RightToLeft = RightToLeft.Yes;
			RightToLeftLayout = true;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "تقارير الفاست ريبورت";
			Load += new EventHandler(frmFastReport_Load);
			KeyDown += new KeyEventHandler(frmFastReport_KeyDown);
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			tabPage2.ResumeLayout(false);
			tabPage2.PerformLayout();
			tabPage3.ResumeLayout(false);
			tabPage3.PerformLayout();
			tabPage4.ResumeLayout(false);
			tabPage4.PerformLayout();
			tabPage5.ResumeLayout(false);
			tabPage5.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
