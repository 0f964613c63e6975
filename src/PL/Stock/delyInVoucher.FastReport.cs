/*
 * Builds and prints or previews a goods voucher through FastReport, then handles the grid's
 * full-screen toggle and form disposal. PrintFastReport gathers owner details, the logo, account
 * details, check balances, a barcode and the total in words, then writes one flat row per voucher
 * line into a table whose column names the report template binds to. Header values are repeated on
 * every row, so the template can read them from any line. The printer copy count comes from one of
 * two other forms, chosen by the printGroup flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Net.Mail;
using ALTENIX.DAL;
using ALTENIX.BL;
using System.Drawing;
using System.Drawing.Text;

namespace ALTENIX.PL.Stock
{
  public partial class delyInVoucher : Form
    {   
        /// <summary>
        /// PrintMode decides what happens after the data is built: "print" sends the report
        /// straight to the printer, "prevew" opens a preview window, and any other value builds the
        /// data but shows nothing.
        /// </summary>
        private void PrintFastReport()
       {
           Cursor.Current = Cursors.WaitCursor;

           DataTable owner = new DataTable();
           // The owner table is read only at row 0, columns 0 to 6 and 15, so it must hold at
           // least one row with at least 16 columns before the loop runs.
           owner = gen.get_owner(); 

           FastReport.Report fr = new FastReport.Report();
 
           DataTable DS = new DataTable();

           DataTable dts = new DataTable();
            dts = gen.get_logo();

            string logoPath = "";

            try
            {
                // Any earlier logo.png is removed so that a voucher with no stored logo does not
                // reuse an older image; a failed delete is ignored.
                if (System.IO.File.Exists("logo.png"))
                    System.IO.File.Delete("logo.png");
            }
            catch { }

            byte[] logo;
            System.IO.MemoryStream ms;
            System.IO.FileStream fs;
            try
            {
                // If the logo table is empty, Rows[0] throws and the catch skips the logo, so
                // printing continues without a logo file.
                if (dts.Rows[0][0] != DBNull.Value)
                {
                    logo = (byte[])dts.Rows[0][0];
                    ms = new System.IO.MemoryStream(logo);
                    fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // The stored bytes are written as-is to logo.png, with no check of the image
                    // format.
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }

            // Each row carries this path as a string, not the image bytes, so the template finds
            // the logo through the file written above.
            try { logoPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\logo.png"; }
            catch { }

            DataTable accInfo = new DataTable();
            DataTable dts1 = new DataTable();
          
            // The account fields start as a single space and the remarks as empty strings; these
            // defaults stay when the account lookup returns no rows.
            string tel = " ";
            string TaxNo = " ";
            string adress = " ";
            string remarks1 = "";
            string remarks2 = "";
            string summryBfDoc = "";
            string summryAfDoc = "";
            string QR = "";
            string spt = "";

            // The account lookup returns phone, tax number, address and two remarks in columns 0
            // to 4 of its first row.
            dts1 = gen.get_cast_info_to_print(txtAccID.Text);

            if (dts1.Rows.Count > 0)
            {
                tel = dts1.Rows[0][0].ToString();
                TaxNo = dts1.Rows[0][1].ToString();
                adress = dts1.Rows[0][2].ToString();
                remarks1 = dts1.Rows[0][3].ToString();
                remarks2 = dts1.Rows[0][4].ToString();   
            }

            // Only columns 1 and 2 of the first summary row are used, as the check balance before
            // and after this document.
            if (summry.Rows.Count > 0)
            {
                summryBfDoc = summry.Rows[0][1].ToString();
                summryAfDoc = summry.Rows[0][2].ToString(); 

            }

             // The barcode table must return at least one row; if it is empty this line throws,
             // and there is no catch around it.
             QR = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
           
            DataAccessLayer1 da = new DataAccessLayer1();
            List<ALTENIX.BL.CurrencyInfo> infos = new List<ALTENIX.BL.CurrencyInfo>();
             infos.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));

          try
            {
                // If txtGenTotal does not parse as a decimal, the catch leaves spt empty and the
                // words-for-total field prints blank.
                ToWord TWUD = new ToWord(Convert.ToDecimal(txtGenTotal.Text), infos[0]);

                // Both tests can pass. For example, language "ar" with chkEnglish checked sets the
                // Arabic text first, then the second test overwrites it with English, so the
                // English wording wins.
                if (Properties.Settings.Default.language == "ar" || chkEnglish.Checked == false)
                    spt = TWUD.ConvertToArabic();
                if (Properties.Settings.Default.language == "en" || chkEnglish.Checked == true)
                    spt = TWUD.ConvertToEnglish();
            }
            catch { }

            // Add Columns
            DS.Rows.Clear();
            // Clearing rows and columns first makes sure the table has only the columns added
            // below, whatever it held before.
            DS.Columns.Clear();

            // These column names are the field names the template binds to under the "ALTENIX"
            // source. Renaming one blanks that field in the report.
            DS.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
            DS.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
            DS.Columns.Add("التلفون Tel", typeof(string));
            DS.Columns.Add("الفاكس Fax", typeof(string));
            DS.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
            DS.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
            DS.Columns.Add("صندوق البريد PoBox", typeof(string));
            DS.Columns.Add("الرقم الضريبي Tax No", typeof(string));
            DS.Columns.Add("شعار المنشأة Logo", typeof(string)); 
            DS.Columns.Add("المستخدم الحالي Current user", typeof(string));
            DS.Columns.Add("رمز الحساب AccID", typeof(string));
            DS.Columns.Add("اسم الحساب AccName", typeof(string));
            DS.Columns.Add("المنشأ Origin", typeof(string)); 
            DS.Columns.Add("التاريخ Date", typeof(string));
            DS.Columns.Add("المستند Document", typeof(string));
            DS.Columns.Add("الرقم الخاص Sno", typeof(string));
            DS.Columns.Add("ملاحظات Remarks", typeof(string));
            DS.Columns.Add("الدفتر Book", typeof(string));
            DS.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
            DS.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
            DS.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
            DS.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
            DS.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
            DS.Columns.Add("رصيد الشيكات Check balance", typeof(string));
            DS.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
            DS.Columns.Add("باركود السند Document Barcode", typeof(string));
            DS.Columns.Add("التفقيط Spotting", typeof(string));
            DS.Columns.Add("الرقم No", typeof(string));
            DS.Columns.Add("مجموع كمي Qty Total", typeof(string));
            DS.Columns.Add("اجمالي السند Gen Total", typeof(string));
            DS.Columns.Add("رمز المادة PrdID", typeof(string));
            DS.Columns.Add("اسم المادة PrdName", typeof(string));
            DS.Columns.Add("اسم المادة انجليزي PrdName English", typeof(string));
            DS.Columns.Add("الوحدة Unit", typeof(string));
            DS.Columns.Add("كمية1 Qty1", typeof(string));
            DS.Columns.Add("كمية2 Qty2", typeof(string));
            DS.Columns.Add("كمية3 Qty3", typeof(string));
            DS.Columns.Add("السعر Price", typeof(string));
            DS.Columns.Add("القيمة Total", typeof(string));
            DS.Columns.Add("الرف Rack", typeof(string));
            DS.Columns.Add("ملاحظات1 Remarks1", typeof(string));
            DS.Columns.Add("البيان details", typeof(string));

            string PrdEname = "";

             // The loop stops one short of the grid's row count, so the last grid row never
             // reaches the report. Row i of DS matches row i of the grid, because a new row is
             // added at the start of each pass.
             for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
            {
               // adding new row
               DS.Rows.Add();

                // Header values are copied onto every line row so the template can show them next
                // to any detail row.
                DS.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner.Rows[0][0].ToString(); 
                DS.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner.Rows[0][1].ToString();
                DS.Rows[i]["التلفون Tel"] = owner.Rows[0][2].ToString(); 
                DS.Rows[i]["الفاكس Fax"] = owner.Rows[0][3].ToString(); 
                DS.Rows[i]["العنوان عربي Adress Arabic"] = owner.Rows[0][4].ToString(); 
                DS.Rows[i]["العنوان انجليزي Adress Engilish"] = owner.Rows[0][5].ToString(); 
                DS.Rows[i]["صندوق البريد PoBox"] = owner.Rows[0][6].ToString(); 
                DS.Rows[i]["الرقم الضريبي Tax No"] = owner.Rows[0][15].ToString();  
                 DS.Rows[i]["شعار المنشأة Logo"] = logoPath; 
                DS.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;

                DS.Rows[i]["التاريخ Date"] = dtpDate.Text;
                DS.Rows[i]["المستند Document"] = txtDoc.Text;
                DS.Rows[i]["الدفتر Book"] = txtBook.Text;
                DS.Rows[i]["الرقم الخاص Sno"] = txtSnum.Text;
                DS.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;
                DS.Rows[i]["تلفون الحساب Acc Tel"] = tel;
                DS.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = TaxNo;
                DS.Rows[i]["عنوان الحساب Acc Adress"] = adress;
                DS.Rows[i]["ملاحظات الحساب Acc Remarks"] = remarks1;
                DS.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = remarks2;
                DS.Rows[i]["رصيد الشيكات Check balance"] = summryBfDoc;
                DS.Rows[i]["رصيد بعد الشيكات After Check balance"] = summryAfDoc;
                DS.Rows[i]["باركود السند Document Barcode"] = QR;
                DS.Rows[i]["التفقيط Spotting"] = spt;
                DS.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                DS.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;
                DS.Rows[i]["المنشأ Origin"] = btnOrgin.Text; 
                DS.Rows[i]["الرقم No"] = txtEntNo.Text;
                DS.Rows[i]["مجموع كمي Qty Total"] = lblQtyCount.Text;
                DS.Rows[i]["اجمالي السند Gen Total"] = txtGenTotal.Text;
                // The product ID and name use FormattedValue, the text as the grid shows it, not
                // the raw cell value.
                DS.Rows[i]["رمز المادة PrdID"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString(); ;
                DS.Rows[i]["اسم المادة PrdName"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString(); ;


               // dts is reused here for the product's English-name lookup, keyed by the raw value
               // of cell 1. A null cell value would throw on ToString.
               dts = str.getPrdEnamePrint(DGV_voucher.Rows[i].Cells[1].Value.ToString());
               if (dts.Rows.Count > 0)
               {
                   // PrdEname is reset on every pass, so a product with no English name does not
                   // take the previous product's name.
                   PrdEname = dts.Rows[0][0].ToString();
               }
               else
               {
                   PrdEname = "";
               }

                DS.Rows[i]["اسم المادة انجليزي PrdName English"] = PrdEname;
                // Grid cells 3 to 11 map in order to unit, three quantities, price, total, rack,
                // remarks and details. Reordering the grid columns would shift these fields.
                DS.Rows[i]["الوحدة Unit"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();
                DS.Rows[i]["كمية1 Qty1"] = DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString();
                DS.Rows[i]["كمية2 Qty2"] = DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString();
                DS.Rows[i]["كمية3 Qty3"] = DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString();
                DS.Rows[i]["السعر Price"] = DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString();
                DS.Rows[i]["القيمة Total"] = DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString();
                DS.Rows[i]["الرف Rack"] = DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString();
                DS.Rows[i]["ملاحظات1 Remarks1"] = DGV_voucher.Rows[i].Cells[10].FormattedValue.ToString();
                DS.Rows[i]["البيان details"] = DGV_voucher.Rows[i].Cells[11].FormattedValue.ToString();

            }


            // The template file name is looked up by the key "DelyOut" and the book number and
            // loaded from the FastReport folder under the application base directory. An empty
            // lookup throws at Rows[0].
            fr.Load(System.AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("DelyOut", txtBookNo.Text).Rows[0][0].ToString());
            // The table is registered under the name "ALTENIX", the same data source name the
            // template's fields use.
            fr.RegisterData(DS, "ALTENIX");
            // The printer dialog is turned off for direct printing. The preview branch turns it
            // back on before the user prints from the preview.
            fr.PrintSettings.ShowDialog = false;

            // Print Mode
            if (PrintMode == "print")
            {
                // printGroup picks which form supplies the copy count. Non-numeric text in that
                // box makes Convert.ToInt32 throw.
                if (printGroup == false)
                    fr.PrintSettings.Copies = Convert.ToInt32((frmSelectPrenter.get_SelectPrenter.txtCopies.Text));
                if (printGroup == true)
                    fr.PrintSettings.Copies = Convert.ToInt32((ALTENIX.PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text));

                fr.Print();
            }

            if (PrintMode == "prevew")
            {
                frmFastReportPrintPrevew frpp = new frmFastReportPrintPrevew();
                fr.PrintSettings.ShowDialog = true;
                // The report is shown in the preview control of a new preview form, so Prepare
                // must run before ShowPrepared.
                fr.Preview = frpp.preview1;
                fr.Prepare();
                fr.ShowPrepared();
                frpp.Show();
            }

        }

        private void btnFullSecreen_Click(object sender, EventArgs e)
        {
            // The grid's size and location are saved before docking, because Fill docking resizes
            // the grid and the old bounds would be lost.
            if (!IsFallScreen)
            {
                dgvW = DGV_voucher.Width;
                dgvH = DGV_voucher.Height;
                dgvLocX = DGV_voucher.Location.X;
                dgvLocY = DGV_voucher.Location.Y;

                DGV_voucher.Dock = DockStyle.Fill;
                // BringToFront keeps the filled grid above sibling controls that share the form
                // area.
                DGV_voucher.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_no_full_screen_icon;
            }
            else
            {
                // Docking is cleared before Size and Location are restored, because a control
                // docked with Fill has its bounds set by layout, not by these properties.
                DGV_voucher.Dock = DockStyle.None;
                IsFallScreen = false;
                DGV_voucher.Size = new Size(dgvW, dgvH);
                DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                // The tooltip and icon switch to whichever action the next click will perform.
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = global::ALTENIX.Properties.Resources.window_full_screen_icon;

            }
        }

          protected override void Dispose(bool disposing)
          {
              // Managed components are released only when disposing is true. The base class then
              // finishes disposing the form.
              if (disposing && (components != null))
              {
                  components.Dispose();
              }
              base.Dispose(disposing);
          }
      }
  }
