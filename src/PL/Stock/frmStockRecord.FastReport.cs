/*
 * Prints a product barcode label with FastReport and handles a few other events of the stock
 * record form. For printing, a company row and a logo come from gen. The logo bytes are written to
 * logo.png, and a one-row DataTable is built from the company fields and this form's text boxes.
 * That table is registered with the report under the name "ALTENIX", and the report file named by
 * gen.getFastReportVoucher is printed without a dialog. The other handlers check permissions
 * before a transfer, copy unit names into barcode labels, validate the commission amount and
 * toggle whether it can be edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using FastReport;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Management;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : Form
    {
        private void PrintFastReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            //get comp info
            DataTable tbComp = new DataTable();
            tbComp = gen.get_owner();
            Report report = new Report();
            DataTable owner = new DataTable();
            DataTable Logo = new DataTable();

            //get logo
            Logo = gen.get_logo();
            string LogoPath = "";
            //delete file
            try
            {
                // Any earlier logo.png is removed first. Without this, a record with no logo would
                // still print whatever image was saved before.
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try
            {
                // If the logo table has no rows, Rows[0] throws and the empty catch swallows it,
                // so no file is written. A null cell is skipped the same way.
                if (!(Logo.Rows[0][0] == DBNull.Value))
                {
                    byte[] img = (byte[])(Logo.Rows[0][0]);
                    MemoryStream ms = new MemoryStream(img);
                    FileStream stream = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(stream);
                    stream.Close();
                    ms.Close();
                }
            }
            catch { }
            try
            {
                // The path is set whether or not a logo file was written, so the report always
                // receives a path string.
                LogoPath = AppDomain.CurrentDomain.BaseDirectory + @"\logo.png";
            }
            catch { }

            owner.Rows.Clear();
            owner.Columns.Clear();
            // These column names are the field names the report template binds to under the
            // "ALTENIX" data source, so renaming one here breaks that field on the label.
            owner.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(String));
            owner.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(String));
            owner.Columns.Add("التلفون Tel", typeof(String));
            owner.Columns.Add("الفاكس Fax", typeof(String));
            owner.Columns.Add("العنوان عربي Adress Arabic", typeof(String));
            owner.Columns.Add("العنوان انجليزي Adress Engilish", typeof(String));
            owner.Columns.Add("صندوق البريد PoBox", typeof(String));
            owner.Columns.Add("الرقم الضريبي Tax No", typeof(String));
            owner.Columns.Add("شعار المنشأة Logo", typeof(String));

            owner.Columns.Add("رمز المادة PrdID", typeof(String));
            owner.Columns.Add("اسم المادة PrdName", typeof(String));
            owner.Columns.Add("اسم المادة انجليزي PrdName English", typeof(String));
            owner.Columns.Add("الباركود Barcode", typeof(String));
            // The Arabic label reads price i of unit j, while the English part swaps the order.
            // For example, txtPrice2Unit1 fills the column ending "price1-2".
            owner.Columns.Add("السعر1-1 price1-1", typeof(String));
            owner.Columns.Add("السعر2-1 price1-2", typeof(String));
            owner.Columns.Add("السعر3-1 price1-3", typeof(String));
            owner.Columns.Add("السعر4-1 price1-4", typeof(String));
            owner.Columns.Add("السعر5-1 price1-5", typeof(String));

            owner.Columns.Add("السعر1-2 price2-1", typeof(String));
            owner.Columns.Add("السعر2-2 price2-2", typeof(String));
            owner.Columns.Add("السعر3-2 price2-3", typeof(String));
            owner.Columns.Add("السعر4-2 price2-4", typeof(String));
            owner.Columns.Add("السعر5-2 price2-5", typeof(String));

            owner.Columns.Add("السعر1-3 price3-1", typeof(String));
            owner.Columns.Add("السعر2-3 price3-2", typeof(String));
            owner.Columns.Add("السعر3-3 price3-3", typeof(String));
            owner.Columns.Add("السعر4-3 price3-4", typeof(String));
            owner.Columns.Add("السعر5-3 price3-5", typeof(String));


            // Only one row is built, and all values are stored as strings. tbComp must have at
            // least one row and at least 16 columns, because index 15 supplies the tax number.
            // This step has no catch, so missing data throws out of the method.
            owner.Rows.Add();
            owner.Rows[0]["اسم المنشأة عربي Company Name Arabic"] = tbComp.Rows[0][0].ToString();
            owner.Rows[0]["اسم المنشأة انجليزي Company Name English"] = tbComp.Rows[0][1].ToString();
            owner.Rows[0]["التلفون Tel"] = tbComp.Rows[0][2].ToString();
            owner.Rows[0]["الفاكس Fax"] = tbComp.Rows[0][3].ToString();
            owner.Rows[0]["العنوان عربي Adress Arabic"] = tbComp.Rows[0][4].ToString();
            owner.Rows[0]["العنوان انجليزي Adress Engilish"] = tbComp.Rows[0][5].ToString();
            owner.Rows[0]["صندوق البريد PoBox"] = tbComp.Rows[0][6].ToString();
            owner.Rows[0]["الرقم الضريبي Tax No"] = tbComp.Rows[0][15].ToString();
            owner.Rows[0]["شعار المنشأة Logo"] = LogoPath;

            owner.Rows[0]["السعر1-1 price1-1"] = txtPrice1Unit1.Text;
            owner.Rows[0]["السعر2-1 price1-2"] = txtPrice2Unit1.Text;
            owner.Rows[0]["السعر3-1 price1-3"] = txtPrice3Unit1.Text;
            owner.Rows[0]["السعر4-1 price1-4"] = txtPrice4Unit1.Text;
            owner.Rows[0]["السعر5-1 price1-5"] = txtPrice5Unit1.Text;

            owner.Rows[0]["السعر1-2 price2-1"] = txtPrice1Unit2.Text;
            owner.Rows[0]["السعر2-2 price2-2"] = txtPrice2Unit2.Text;
            owner.Rows[0]["السعر3-2 price2-3"] = txtPrice3Unit2.Text;
            owner.Rows[0]["السعر4-2 price2-4"] = txtPrice4Unit2.Text;
            owner.Rows[0]["السعر5-2 price2-5"] = txtPrice5Unit2.Text;

            owner.Rows[0]["السعر1-3 price3-1"] = txtPrice1Unit3.Text;
            owner.Rows[0]["السعر2-3 price3-2"] = txtPrice2Unit3.Text;
            owner.Rows[0]["السعر3-3 price3-3"] = txtPrice3Unit3.Text;
            owner.Rows[0]["السعر4-3 price3-4"] = txtPrice4Unit3.Text;
            owner.Rows[0]["السعر5-3 price3-5"] = txtPrice5Unit3.Text;

            owner.Rows[0]["الباركود Barcode"] = txtParcode.Text;
            owner.Rows[0]["رمز المادة PrdID"] = txtProductCode.Text;
            owner.Rows[0]["اسم المادة PrdName"] = txtProductName.Text;
            owner.Rows[0]["اسم المادة انجليزي PrdName English"] = txtEnName.Text;

            // The template file name is the first cell returned for the "PrdBarcode" and "1"
            // arguments, looked up in the FastReport folder under the application base directory.
            report.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\"+gen.getFastReportVoucher("PrdBarcode","1").Rows[0][0].ToString());
            report.RegisterData(owner, "ALTENIX");
            report.PrintSettings.ShowDialog = false;
            // The copy count is parsed from the copies box on the form returned by
            // frmSelectPrenter.get_SelectPrenter. Text that is not a whole number makes
            // Convert.ToInt32 throw before anything prints.
            report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
            // Because ShowDialog is false, printing goes straight to the printer in the current
            // print settings.
            report.Print();
        }
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            ALTENIX.BL.Gen gen = new Gen();
            // Column 4 of the current user's row is parsed as a boolean, and true means read-only.
            // Such users get the red error dialog and no transfer window.
            if (Convert.ToBoolean(gen.chech_admin_user(Settings.Default.User).Rows[0][4].ToString()))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
            }
            else
            {
                // The transaction dialog opens prefilled with the current product's code and name.
                frmPrdTransAction frm = new frmPrdTransAction();
                frm.txtID.Text = txtProductCode.Text;
                frm.txtName.Text = txtProductName.Text;
                frm.ShowDialog();
                // The form reloads only when the dialog reports select equal to 1, which spares a
                // reload after a cancelled transfer.
                if (frm.select == 1)
                {
                    // The wait cursor is set before call_load and novigate_prd run.
                    Cursor.Current = Cursors.WaitCursor;
                    call_load();
                    novigate_prd();
                }
            }
            
        }

        private void btnUnit1_TextChanged(object sender, EventArgs e)
        {
            // Each barcode unit label mirrors the text of its unit button as it changes, unit 1 to
            // unit 1 and so on.
            lblBarcodeUnit1.Text = btnUnit1.Text;
        }

        private void btnUnit2_TextChanged(object sender, EventArgs e)
        {
            lblBarcodeUnit2.Text = btnUnit2.Text;
        }

        private void btnUnit3_TextChanged(object sender, EventArgs e)
        {
            lblBarcodeUnit3.Text = btnUnit3.Text;
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {
            // Despite its name, this handler checks txtComAmt through chk_numiric when focus
            // leaves.
            chk_numiric(txtComAmt);
        }

        private void chkQtyCom_CheckedChanged(object sender, EventArgs e)
        {
            // The commission amount can be edited only while chkQtyCom is checked. Checking the
            // box also moves focus to the amount, and unchecking it makes the amount read-only
            // again.
            if (chkQtyCom.Checked)
            {
                txtComAmt.ReadOnly = false;
                txtComAmt.Focus();
            }
            else
                txtComAmt.ReadOnly = true;
        }

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form owns no designer container, so it is disposed only
            // when it exists and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         
    }
     
}
