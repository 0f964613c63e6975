/*
 * Moves card data and transaction records between a center install and its branches, using a cloud
 * store as the go-between. Every transfer uses the same two scratch files in the application base
 * directory: an upload writes a DataTable, with its schema, to CardSyc.xml, zips it to CardSyc.zip
 * and stores the bytes through AltenixSyncCls. A download writes the stored bytes back to
 * CardSyc.zip, extracts it, reads the XML and hands the table to an AltenixSyncCls update method.
 * Each button handler checks the license and the center or branch mode, then a call_ method tests
 * the cloud connection and runs the work on a worker thread while a loading dialog blocks the UI
 * thread. Because the scratch file names are fixed, only one transfer can use them at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using Ionic.Zip;
using System.IO;
using System.Data.SqlClient;
using ALTENIX.BL;

namespace ALTENIX.PL.AltenixSync
{
    public partial class frmSyncSet2 : Form
    {
        //----------------------------
         public static frmSyncSet2 frm;
         /// <summary>
         /// Runs when the shared instance closes, so the next read of getSyncSet2 builds a fresh
         /// form instead of returning a closed one.
         /// </summary>
         private static void frm_closed(object sender, FormClosedEventArgs e)
         {
             frm = null;
         }
         public static frmSyncSet2 getSyncSet2
         {
             get
             {
                 // IsDisposed is also checked because a disposed form can remain referenced if it
                 // was released without raising FormClosed.
                 if (frm == null || frm.IsDisposed)
                 {

                     frm = new frmSyncSet2();
                     // Only instances created here get the reset handler; a form built directly
                     // with new never clears frm when it closes.
                     frm.FormClosed += new FormClosedEventHandler(frm_closed);
                 }
                 return frm;
             }
         }
         //----------------------------
         BL.Gen gen = new BL.Gen();
         BL.DonglePermmision don = new BL.DonglePermmision();
         AltenixSyncCls syn = new AltenixSyncCls();
     
         public frmSyncSet2()
        {
            InitializeComponent();
            // A form built directly becomes the shared instance only when none exists yet; an
            // existing instance is never replaced.
            if (frm == null) frm = this;
        }


         //---------------مزامنة الحسابات والبطاقات من المركز

         private void SyncFromCenter(string SyncType)
         {
             DataTable dtFileCont = new DataTable();
             DataTable dt11 = new DataTable();
          
             // The setup table must have at least one row, because column 6 of row 0 is read here
             // and passed through to getSyncFileCount and getSyncFile.
             dt11 = syn.getAltenixSyncSetup();
             dtFileCont = syn.getSyncFileCount(don.LicenceNo(), SyncType, dt11.Rows[0][6].ToString());
             // Each row of dtFileCont stands for one stored package; column 1 of the row
             // identifies the file to fetch.
             for (int i = 0; i < dtFileCont.Rows.Count; i++)
             {
                 // Old scratch files are removed first so that a file left by an earlier run is
                 // never read as part of this package.
                 if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml");
                 if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip");
               
                 // The first cell of the first row returned by getSyncFile holds the zipped
                 // package as a byte array.
                 byte[] dt1 =(byte[])syn.getSyncFile(don.LicenceNo(), SyncType, dtFileCont.Rows[i][1].ToString(), dt11.Rows[0][6].ToString()).Rows[0][0];
                 MemoryStream mem = new MemoryStream(dt1);
                 FileStream fi = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\\\CardSyc.zip", FileMode.Create, FileAccess.Write);
                 mem.WriteTo(fi);
                 fi.Close();
                 mem.Close();

                 // Every entry is extracted into the base directory; uploads place CardSyc.xml at
                 // the archive root, so it comes out under that exact name.
                 using (ZipFile zip = ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip"))
                 {
                     foreach (ZipEntry ent in zip)
                     {
                         ent.Extract(AppDomain.CurrentDomain.BaseDirectory);
                     }
                 }

                 DataTable dt3 = new DataTable();
                 DataSet dsD = new DataSet();
                 // The path is relative, so it resolves against the process's current directory
                 // rather than explicitly against BaseDirectory.
                 dsD.ReadXml("CardSyc.xml");
                 dt3 = dsD.Tables[0];
                 // Every cell whose text form is empty becomes DBNull before the update. This
                 // covers empty strings, and also values that were already null, which would
                 // otherwise reach the update methods as empty text.
                 for  (int kj = 0; kj < dt3.Rows.Count; kj++)
                 {
                     for (int kj1 = 0; kj1 < dt3.Columns.Count; kj1++)
                     {
                         if (dt3.Rows[kj][kj1].ToString() == string.Empty) dt3.Rows[kj][kj1] = DBNull.Value;
                     }
                 }
                 // Only the three listed types are applied; a package of any other SyncType is
                 // downloaded and read but not written anywhere.
                 if (SyncType == "AccCard") syn.UpdateDataAccCard(dt3);
                 if (SyncType == "PrdCard") syn.UpdateDataPrdCard(dt3);
                 if (SyncType == "CostCenter") syn.UpdateDataCostCenterCard(dt3);
             }
             // Balances are recalculated once, after all packages of this type have been applied,
             // not once per package.
             gen.update_all_balance();
         }
         public void call_SyncCardFromCenter()
         {
             PL.RemotLicUpdate.DataAccessLayer dtLayer = new PL.RemotLicUpdate.DataAccessLayer();
             
             // This only probes the cloud connection; the sync work itself goes through
             // AltenixSyncCls.
             dtLayer.Tryopen();
             if (!(dtLayer.sqlconnection1.State == ConnectionState.Open))
             {
                 frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة أفق للبرمجيات بالوقت الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             else
             {
                 // The thread is started before ShowDialog because ShowDialog blocks this thread
                 // until the worker closes the loading form.
                 Thread th = new Thread(SyncCardFromCenter);
                 th.Start();
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.lblTitle.Text = "مزامنة البطاقات من المركز";
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.ShowDialog();
             }
         }
         private void SyncCardFromCenter()
         {
             // The setLicTarget call with true and the matching call with false bracket all three
             // downloads, using the main license typed on the first settings form.
             syn.setLicTarget(don.LicenceNo(),frmSyncSet1.getSyncSet1.txtMainLic.Text, true);
             // Account cards are applied first, then product cards, then cost centers;
             // call_Load_card runs only after all three.
             SyncFromCenter("AccCard");
             SyncFromCenter("PrdCard");
             SyncFromCenter("CostCenter");
             gen.call_Load_card();
             syn.setLicTarget(don.LicenceNo(), frmSyncSet1.getSyncSet1.txtMainLic.Text, false);

             // Invoke moves the UI work onto the form's own thread, because WinForms controls must
             // not be touched from the worker thread.
             this.Invoke(new MethodInvoker(() =>
             {
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.Close();
                 frmOK.get_Ok.lblText.Text = "تمت العملية بنجاح";
                 frmOK.get_Ok.lblText.ForeColor = Color.Black;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                 frmOK.get_Ok.ShowDialog();

             }));
         }
         private void btnSyncCardFromCenter_Click(object sender, EventArgs e)
         {
             // The \d+ match takes the first run of digits in the license string, so "LIC-0042-A"
             // gives "0042". A string with no digits gives an empty match and stops here.
             if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty)
             {
                 frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }

             // Pulling cards from the center is allowed only in branch mode.
             if (frmMain.get_main.IsCenterMode)
             {
                 frmOK.get_Ok.lblText.Text = "تعذر تنفيذ الاجراء في نمط المركز";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }

             call_SyncCardFromCenter();
             
         }
         //--------------------------------------------


         //---------------مزامنة الحسابات والبطاقات الى الفروع
         private void SyncToBrunch(DataTable SrcDT,string SyncType)
         {
             // The sync setup form is saved first, so the branch list read on the next lines
             // reflects any unsaved edits.
             frmAltenixSyncSetup.getAltenixSyncSetup.Save();
             string sendTo = "";
             DataTable dtB = new DataTable();
             DataTable dt11 = new DataTable();
             dtB = syn.getAltenixSyncBrunchLicNo();
             dt11 = syn.getAltenixSyncSetup();
             // Each non-blank branch license is wrapped in its own commas. Branches "12" and "34"
             // give ",12,,34,", so a receiver can search for ",12," without matching "123".
             for (int i = 0; i < dtB.Rows.Count; i++) if (dtB.Rows[i][0].ToString().Trim() != string.Empty) sendTo = sendTo + "," + dtB.Rows[i][0].ToString() + ",";
             
             if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml");
             if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip");

             if (!File.Exists("CardSyc.xml"))
             { File.Create("CardSyc.xml").Dispose(); } // it will to automaticaly dispose the open and create file.
             DataSet dsD = new DataSet();
             // A DataTable can belong to only one DataSet, so SrcDT must not already be in another
             // DataSet or Tables.Add throws.
             dsD.Tables.Add(SrcDT);

            using (StreamWriter sw = new StreamWriter("CardSyc.xml"))
                {
                    // WriteSchema embeds the column definitions, so ReadXml on the receiving side
                    // rebuilds the column types as well as the values.
                    dsD.WriteXml(sw, XmlWriteMode.WriteSchema);
                };

             using (ZipFile zip = new ZipFile(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip"))
                {
                    // The "\" archive path stores the entry at the root instead of under its full
                    // source path, so extracting it gives a bare CardSyc.xml.
                    zip.AddFile(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml", @"\");
                    zip.Save();
                };

                FileStream fs1 = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip", FileMode.Open, FileAccess.Read);
                byte[] binvo = new byte[fs1.Length];
                fs1.Read(binvo, 0, binvo.Length);

                // The sender and source license are both this install's license. The package is
                // stored under Settings.Default.DB here, while branch uploads pass setup column 6
                // instead.
                syn.InsertAltenixSyncTbl(don.LicenceNo().ToString(), don.LicenceNo().ToString(), sendTo, binvo,SyncType,ALTENIX.Properties.Settings.Default.DB);
                fs1.Close();
            }
        
         public void call_SyncCardToBrunch()
         {
             PL.RemotLicUpdate.DataAccessLayer dtLayer = new PL.RemotLicUpdate.DataAccessLayer();

             dtLayer.Tryopen();
             if (!(dtLayer.sqlconnection1.State == ConnectionState.Open))
             {
                 frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة أفق للبرمجيات بالوقت الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             else
             {
                 Thread th = new Thread(SyncCardToBrunch);
                 th.Start();
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.lblTitle.Text = "مزامنة البطاقات الى الفروع";
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.ShowDialog();
             }
         }

         private void SyncCardToBrunch()
         {
             // DeleteAltenixSyncTbl is called for all three types before anything is uploaded, so
             // each upload starts from a cleared slot for that type.
             syn.DeleteAltenixSyncTbl(don.LicenceNo().ToString(), "AccCard",ALTENIX.Properties.Settings.Default.DB);
             syn.DeleteAltenixSyncTbl(don.LicenceNo().ToString(), "PrdCard", ALTENIX.Properties.Settings.Default.DB);
             syn.DeleteAltenixSyncTbl(don.LicenceNo().ToString(), "CostCenter", ALTENIX.Properties.Settings.Default.DB);
             // Each type is built from its own query and uploaded as a separate package addressed
             // to the same branch list.
             SyncToBrunch(syn.getAccRecTosyc(),"AccCard");
             SyncToBrunch(syn.getProductSync(), "PrdCard");
             SyncToBrunch(syn.getCostCenterSync(), "CostCenter");

             this.Invoke(new MethodInvoker(() =>
             {
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.Close();
                 frmOK.get_Ok.lblText.Text = "تمت العملية بنجاح";
                 frmOK.get_Ok.lblText.ForeColor = Color.Black;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                 frmOK.get_Ok.ShowDialog();
             }));
         }
         private void btnSyncCardToBrunch_Click(object sender, EventArgs e)
         {
             // Uses the same digit check as the other handlers: a license string with no digits
             // blocks the action.
             if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty)
             {
                 frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }

             // Pushing cards to branches is allowed only in center mode, the reverse of the pull
             // from the center.
             if (!frmMain.get_main.IsCenterMode)
             {
                 frmOK.get_Ok.lblText.Text = "تعذر تنفيذ الاجراء في نمط الفرع";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             call_SyncCardToBrunch();

         }
         //--------------------------------------------

         //---------------ارسال سجلات الحركة الى المركز

         public void SyncAccEntraceToCenter(DataTable SrcDT, string SyncType)
         {
             // This method is public and can be called without the button's checks, so it repeats
             // the license guard and returns silently when the license has no digits.
             if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString().Trim() == string.Empty) return;
             string sendTo = "";
             DataTable dtB = new DataTable();
             DataTable dt11 = new DataTable();
             dtB = syn.getAltenixSyncBrunchLicNo();
             dt11 = syn.getAltenixSyncSetup();
             // Records go to a single receiver: the center license taken from column 1 of the
             // first setup row, wrapped as ",<license>,".
             sendTo = sendTo + "," + dt11.Rows[0][1].ToString() + ",";

             if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml");
             if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip");

             if (!File.Exists("CardSyc.xml"))
             { File.Create("CardSyc.xml").Dispose(); } // it will to automaticaly dispose the open and create file.
             DataSet dsD = new DataSet();
             dsD.Tables.Add(SrcDT);

             using (StreamWriter sw = new StreamWriter("CardSyc.xml"))
             {
                 dsD.WriteXml(sw, XmlWriteMode.WriteSchema);
             };

             using (ZipFile zip = new ZipFile(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip"))
             {
                 zip.AddFile(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml", @"\");
                 zip.Save();
             };

             FileStream fs1 = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip", FileMode.Open, FileAccess.Read);
             byte[] binvo = new byte[fs1.Length];
             fs1.Read(binvo, 0, binvo.Length);
             // Unlike the card upload, the database argument comes from setup column 6, matching
             // what the branch-side downloads use.
             syn.InsertAltenixSyncTbl(don.LicenceNo().ToString(), don.LicenceNo().ToString(), sendTo, binvo,SyncType, dt11.Rows[0][6].ToString());
             fs1.Close();
        }

         public void call_SyncRecToCenter()
         {
             PL.RemotLicUpdate.DataAccessLayer dtLayer = new PL.RemotLicUpdate.DataAccessLayer();

             dtLayer.Tryopen();
             if (!(dtLayer.sqlconnection1.State == ConnectionState.Open))
             {
                 frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة أفق للبرمجيات بالوقت الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             else
             {
                 Thread th = new Thread(SyncRecToCenter);
                 th.Start();
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.lblTitle.Text = "مزامنة السجلات الى المركز";
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.ShowDialog();
             }
         }

         private void SyncRecToCenter()
         {
             string sendTo = "";
             // This value uses the same ",<license>," form that the center passes to setFileBusy,
             // so the two sides refer to the same marker.
             sendTo = sendTo + "," + syn.getAltenixSyncSetup().Rows[0][1].ToString() + ",";
             
             // Uploading goes ahead only when chkFileBusy returns no rows, so a branch does not
             // replace its records while the center is reading them. If rows are returned, nothing
             // is uploaded and the success message is not shown.
             if (syn.chkFileBusy(sendTo).Rows.Count == 0)
             {
                 // The earlier AccEntrace entry is cleared before the new one is inserted, so the
                 // center reads one current package per branch.
                 syn.DeleteAltenixSyncTbl(don.LicenceNo().ToString(), "AccEntrace",syn.getAltenixSyncSetup().Rows[0][6].ToString());
                 // The records to send are selected by the digit part of this install's license.
                 SyncAccEntraceToCenter(syn.getAccEntraceSync(Regex.Match(don.LicenceNo(), @"\d+").Value.ToString()),"AccEntrace");
                 
                 this.Invoke(new MethodInvoker(() =>
                 {
                     ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.Close();
                     frmOK.get_Ok.lblText.Text = "تمت العملية بنجاح";
                     frmOK.get_Ok.lblText.ForeColor = Color.Black;
                     frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                     frmOK.get_Ok.ShowDialog();
                 }));
             }
         }
         private void btnSyncRecToCenter_Click(object sender, EventArgs e)
         {
             if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty)
             {
                 frmOK.get_Ok.lblText.Text = "لم أجد رخصة معرفة على الجهاز الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }

             if (frmMain.get_main.IsCenterMode)
             {
                 frmOK.get_Ok.lblText.Text = "تعذر تنفيذ الاجراء في نمط المركز";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             
             //لحتى يتم تأكد ان معطيات المركز تم تخزينها
             if (frmSyncSet1.getSyncSet1.txtCenterDB.Text == string.Empty)
             {
                 frmOK.get_Ok.lblText.Text = "لم يتم تحديد قاعدة بيانات المركز";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             if (frmSyncSet1.getSyncSet1.txtMainLic.Text == string.Empty)
             {
                 frmOK.get_Ok.lblText.Text = "لم يتم تحديد رقم رخصة المركز";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }


             // When the checkbox is ticked, record sync is limited to one branch license. A
             // machine whose license digits differ, for example "0042" against "17", is refused.
             if (frmSyncSet1.getSyncSet1.chkBrunchLicNo.Checked)
             {
                 if (frmSyncSet1.getSyncSet1.txtBrunchLicNo.Text != Regex.Match(don.LicenceNo(), @"\d+").Value.ToString())
                 {
                     frmOK.get_Ok.lblText.Text = "تعذر تنفيذ الاجراء لأن مزامنة سجلات الفرع محصورة بالرخصة رقم " + frmSyncSet1.getSyncSet1.txtBrunchLicNo.Text;
                     frmOK.get_Ok.lblText.ForeColor = Color.Red;
                     frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                     frmOK.get_Ok.ShowDialog();
                     return;
                 }

             }
             call_SyncRecToCenter();

         }
         //--------------------------------------------


         private void dtChangeZeroToNull(DataTable dataTable)
         {
             // Column names are taken once before the loop, so the per-cell loop indexes by name.
             // Cells whose text is empty become DBNull; cells holding a zero are left unchanged.
             List<string> colsAsList = dataTable.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToList();
             foreach (DataRow r in dataTable.Rows)
             {
                 foreach (var v in colsAsList)
                     r[v] = r[v].ToString() == string.Empty ? DBNull.Value : r[v];
             }
         }
          public void SyncAccentraceFromBrunch(string SyncType)
         {
             

             
             // The same digit part of the license is used throughout as this center's address, so
             // a license with no digits stops the method before it changes anything.
             if (Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() == string.Empty) return;
             syn.getAltenixSyncBrunchLicNo();
             DataTable dtFinal= new DataTable();
             DataTable dtFileCont = new DataTable();
             DataTable dtB = new DataTable();
             DataTable dt11 = new DataTable();
             dtB = syn.getAltenixSyncBrunchLicNo();
             for (int i = 0; i < dtB.Rows.Count; i++)
             {
                 if (dtB.Rows[i][0].ToString().Trim() != string.Empty)
                 {

                     // The setSourceLic calls with true for every non-blank branch are paired with
                     // calls with false after the download loop; both loops skip blank entries in
                     // the same way.
                     syn.setSourceLic(dtB.Rows[i][0].ToString(), Regex.Match(don.LicenceNo(), @"\d+").Value.ToString(), true);

                 }

             }
            
             // Packages are looked up by the center's own digits, matching the ",<license>,"
             // address that branches put on their record uploads.
             dtFileCont = syn.getSyncFileCount(Regex.Match(don.LicenceNo(), @"\d+").Value.ToString(), SyncType,ALTENIX.Properties.Settings.Default.DB);
             // Marks the center's address as busy while it reads, which is the flag a branch's
             // chkFileBusy tests before uploading. It is cleared after the loop, once every
             // package has been tried.
             syn.setFileBusy("," + Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() + ",",true);
             for (int i = 0; i < dtFileCont.Rows.Count; i++)
             {
             // An exception in one package skips that package only; the loop goes on with the next
             // one, so one bad file does not stop the rest.
             try{
                 if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.xml");
                 if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip")) File.Delete(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip");
               
                 byte[] dt1 =(byte[])syn.getSyncFile(Regex.Match(don.LicenceNo(), @"\d+").Value.ToString(), SyncType, dtFileCont.Rows[i][1].ToString(), ALTENIX.Properties.Settings.Default.DB).Rows[0][0];
                   MemoryStream mem = new MemoryStream(dt1);
                  FileStream fi = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\\\CardSyc.zip", FileMode.Create, FileAccess.Write);
                  mem.WriteTo(fi);
                  fi.Close();
                  mem.Close();
                 using (ZipFile zip = ZipFile.Read(AppDomain.CurrentDomain.BaseDirectory + "CardSyc.zip"))
                 {
                     foreach (ZipEntry ent in zip)
                     {
                         ent.Extract(AppDomain.CurrentDomain.BaseDirectory);
                     }
                 }

                
                 DataSet dsD = new DataSet();
                 dsD.ReadXml("CardSyc.xml");
                 {
                     // The first package's table becomes the result and later ones are merged into
                     // it. Merge matches rows by primary key when the table has one and appends
                     // them otherwise.
                     if (i == 0)
                     {
                         dtFinal = dsD.Tables[0];
                     }
                     else
                     {
                         
                         dtFinal.Merge(dsD.Tables[0]);
                     }
                 }

 }
 catch { }
             }
             syn.setFileBusy("," + Regex.Match(don.LicenceNo(), @"\d+").Value.ToString() + ",", false);
             for (int i = 0; i < dtB.Rows.Count; i++)
             {
                 if (dtB.Rows[i][0].ToString().Trim() != string.Empty)
                     syn.setSourceLic(dtB.Rows[i][0].ToString(), Regex.Match(don.LicenceNo(), @"\d+").Value.ToString(), false);

             }

             // Records are written only if at least one row was collected, so an empty run calls
             // no update method.
             if (dtFinal.Rows.Count > 0) syn.UpdateDataAccEntrace(dtFinal, Regex.Match(don.LicenceNo(), @"\d+").Value.ToString());
             
             // Balances are recalculated on every run, including one that applied no rows.
             gen.update_all_balance();
        }

         public void call_SyncRecFromBrunch()
         {
             PL.RemotLicUpdate.DataAccessLayer dtLayer = new PL.RemotLicUpdate.DataAccessLayer();

             dtLayer.Tryopen();
             if (!(dtLayer.sqlconnection1.State == ConnectionState.Open))
             {
                 frmOK.get_Ok.lblText.Text = "تعذر الاتصال بسحابة أفق للبرمجيات بالوقت الحالي";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             else
             {
                 // Uses the same pattern as the other call_ methods: start the worker, then block
                 // on the loading dialog until the worker closes it.
                 Thread th = new Thread(SyncRecFromBrunch);
                 th.Start();
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.lblTitle.Text = "مزامنة السجلات من الفروع";
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.ShowDialog();
             }
         }

         private void SyncRecFromBrunch()
         {
             // AccEntrace is the type that branches use in SyncRecToCenter, so this collects
             // exactly those uploads.
             SyncAccentraceFromBrunch("AccEntrace");
             this.Invoke(new MethodInvoker(() =>
             {
                 ALTENIXCloudFolder.frmCloudLoading.get_frmLoading.Close();
                 frmOK.get_Ok.lblText.Text = "تمت العملية بنجاح";
                 frmOK.get_Ok.lblText.ForeColor = Color.Black;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                 frmOK.get_Ok.ShowDialog();
             }));
         }
         private void btnSyncRecFromBrunch_Click(object sender, EventArgs e)
         {
             // Only mode is checked here; the license check happens inside
             // SyncAccentraceFromBrunch, which returns without changes when the license has no
             // digits. The worker then still shows the success message.
             if (!frmMain.get_main.IsCenterMode)
             {
                 frmOK.get_Ok.lblText.Text = "تعذر تنفيذ الاجراء في نمط الفرع";
                 frmOK.get_Ok.lblText.ForeColor = Color.Red;
                 frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                 frmOK.get_Ok.ShowDialog();
                 return;
             }
             call_SyncRecFromBrunch();

         }
    }
}
