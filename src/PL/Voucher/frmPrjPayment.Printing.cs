using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing.Imaging; 

using Microsoft.VisualBasic;


using BarcodeLib;

using FastReport;




namespace ALTENIX.PL.Voucher
{
    public partial class frmPrjPayment : Form
    {

        private void printExtraFinance()
        {

            Cursor.Current = Cursors.WaitCursor;


            DataTable owner = new DataTable();
            owner = gen.get_owner();

            FastReport.Report report1 = new FastReport.Report();
            DataTable dt = new DataTable();


            #region  -----------------extra parameters

            DataTable logo = new DataTable();
            logo = gen.get_logo();

            string strLogo = "";


            try
            {
                if (System.IO.File.Exists("logo.png")) System.IO.File.Delete("logo.png");
            }
            catch
            { }




            byte[] img;
            try
            {
                if (logo.Rows[0][0] != System.DBNull.Value)
                {

                    img = (byte[])logo.Rows[0][0];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(img);
                    System.IO.FileStream fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();

                }

            }
            catch
            {
            }

            try
            {
                strLogo = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }


            string jno = "";

            if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) jno = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();


            string barcode = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();



            dt.Rows.Clear();
            dt.Columns.Clear();           
            dt.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            dt.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            dt.Columns.Add("التلفون Tel", typeof(string));
            dt.Columns.Add("الفاكس Fax", typeof(string));
            dt.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            dt.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            dt.Columns.Add("صندوق البريد PoBox", typeof(string));
            dt.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            dt.Columns.Add("شعار المنشأة Logo", typeof(string));
            dt.Columns.Add("المستخدم الحالي Current user", typeof(string));
            dt.Columns.Add("الرقم No", typeof(string));
            dt.Columns.Add("التاريخ Date", typeof(string));
            dt.Columns.Add("المستند Document", typeof(string));
            dt.Columns.Add("الدفتر Book", typeof(string));
            dt.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));

            dt.Columns.Add("مجموع مدين Debit Total", typeof(string));
            dt.Columns.Add("مجموع دائن Credit Total", typeof(string));

            dt.Columns.Add("مدين Debit", typeof(string));
            dt.Columns.Add("دائن Credit", typeof(string));
            dt.Columns.Add("رمز الحساب AccID", typeof(string));
            dt.Columns.Add("اسم الحساب AccName", typeof(string));
            dt.Columns.Add("بيان القيد المالي details", typeof(string));
            

            for (int i = 0; i < dgvSideEnt.Rows.Count - 1; i++)
            {
                dt.Rows.Add();
                dt.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString();
                dt.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                dt.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString();
                dt.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString();
                dt.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString();
                dt.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString();
                dt.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString();
                dt.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();
                dt.Rows[i]["شعار المنشأة Logo"] = "" + strLogo;
                dt.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;
                dt.Rows[i]["التاريخ Date"] = dtpDate.Text;
                dt.Rows[i]["المستند Document"] = txtDoc.Text;
                dt.Rows[i]["الدفتر Book"] = txtBook.Text;
                dt.Rows[i]["الرقم No"] = txtEntNo.Text;
                dt.Rows[i]["رقم قيد اليومية Journal entry number"] = jno;

                dt.Rows[i]["مجموع مدين Debit Total"] = txtDebitTotal1.Text;
                dt.Rows[i]["مجموع دائن Credit Total"] = txtCreditTotal1.Text;

                dt.Rows[i]["مدين Debit"] = dgvSideEnt.Rows[i].Cells[1].FormattedValue.ToString();
                dt.Rows[i]["دائن Credit"] = dgvSideEnt.Rows[i].Cells[2].FormattedValue.ToString();
                dt.Rows[i]["رمز الحساب AccID"] = dgvSideEnt.Rows[i].Cells[3].FormattedValue.ToString();
                dt.Rows[i]["اسم الحساب AccName"] = dgvSideEnt.Rows[i].Cells[4].FormattedValue.ToString();
                dt.Rows[i]["بيان القيد المالي details"] = dgvSideEnt.Rows[i].Cells[5].FormattedValue.ToString();
                
            }


            #endregion








            report1.Load(AppDomain.CurrentDomain.BaseDirectory + @"\FastReport\" + gen.getFastReportVoucher("ProjectRec",txtBookNo.Text ).Rows[0][1].ToString());

            report1.RegisterData(dt, "ALTENIX");
            report1.PrintSettings.ShowDialog = false;

            if (PrintMode == "print")
            {
                
                if(printGroup  == false ) report1.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                if(printGroup == true ) report1.PrintSettings.Copies = Convert.ToInt32(frmPrintAll.get_printAll.txtCopies.Text);
                
                report1.Print();


            }


            if (PrintMode == "prevew")
            { 
                frmFastReportPrintPrevew frmprev = new frmFastReportPrintPrevew();

                report1.PrintSettings.ShowDialog = true;
                report1.Preview = frmprev.preview1;

                
                report1.Prepare();
                report1.ShowPrepared();

                frmprev.Show();

            }




        }



        private void btnPrint1_Click(object sender, EventArgs e)
        {

            if ((Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) == false) && (lblPost.Text == "غير مرحل"))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }




            if (dgvSideEnt.Rows.Count == 0) return;
            if (edit == 1) return;
            PrintMode = "print";

            #region "no FastReport  "
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
            {

                string jno = "";
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) 
                jno = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

                dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[1].Value = txtDebitTotal1.Text;
                dgvSideEnt.Rows[dgvSideEnt.Rows.Count - 1].Cells[2].Value = txtCreditTotal1.Text;
                
  
                BL.PrintDGV.DateTitle = dtpDate.Text;
                BL.PrintDGV.Print_DataGridView(this.dgvSideEnt, 
                    "القود الجانبية للسند رقم " + txtEntNo.Text + "\n" + txtBook.Text + "\n رقم قيد اليومية " + jno,this.Name);
                BL.PrintDGV.DateTitle = "";
            }

            #endregion "no FastReport "

            #region "FastReport "

            else
            {
                try
                {

                    printGroup = false;
                    frmSelectPrenter.get_SelectPrenter.ShowDialog();
                    if (frmSelectPrenter.get_SelectPrenter.select == 1) printExtraFinance();


                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();


                }



            
            }
                #endregion "FastReport"
            }



        private void btnPervEX_Click(object sender, EventArgs e)
        {


            if (lblPost.Text == "مجمّد")
            {
                frmOK.get_Ok.lblText.Text = "السند مجمّد حالياً\nDocument Status is Frozen";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }

            if ((Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) == false) && (lblPost.Text == "غير مرحل"))
            {
                frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return;
            }



            if (dgvSideEnt.Rows.Count == 0) return;
            if (edit == 1) return;
            PrintMode = "prevew";

            #region "no FastReport  "
            if (Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()) == false)
            {
                frmOK.get_Ok.lblText.Text = "هذا الاجراء خاص بالفاست ريبورت";
                frmOK.get_Ok.lblText.ForeColor = Color.Red;
                frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();


            }

            #endregion "no FastReport "


            #region "FastReport "

            else
            {
                try
                {

                    printExtraFinance();
            

                }
                catch
                {
                    frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();


                }

            }
            #endregion "FastReport"
        }

     

        private void lblPost_TextChanged(object sender, EventArgs e)
        {
            if (lblPost.Text == "مرحل") lblPostEn.Text = "Posted";
            if (lblPost.Text == "غير مرحل") lblPostEn.Text = "Not Posted";
            if (lblPost.Text == "مجمّد") lblPostEn.Text = "Frozen";
        }

        private void lblPost_BackColorChanged(object sender, EventArgs e)
        {
            lblPostEn.BackColor = lblPost.BackColor;
        }

        private void chkChecked_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChecked.Checked == true)
            {
                lblChecked.Visible = true;
                chkChecked.BackColor = Color.Green;
            }
            else
            {
                lblChecked.Visible = false;
                chkChecked.BackColor = Color.Transparent;
            }


            gen.UpdateVocherChecked(txtLastIntID.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, txtBookNo.Text);



        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
