using System;
using System.Linq;
using System.Windows.Forms;
using ALTENIX.PL;
using Aladdin.HASP;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Management;

namespace ALTENIX.BL
{
    /// <summary>
    /// IsDocStartFromOne and IsOneSerial return false, so LastDocSerial always returns the serial
    /// passed in, and EnableEdit and EnableDelete always return false.
    /// </summary>
    class EinvoiceCls
    { 
        public DataTable get_last_GenDocSerial()
        {
             ALTENIX.DAL.DataAccessLayer obj = new ALTENIX.DAL.DataAccessLayer();
            obj.open();
            DataTable dt = new DataTable();
            dt = obj.SelectData("get_last_GenDocSerial", null);
            obj.close();
           return dt;
        }       
        public bool IsDocStartFromOne()
        {
            // فحص ما هي ترقومات المستندات وهل هي متسلسلة لترقوم واحد
            return false;
        }

        public static bool IsOneSerial()
        {
            return false;
        }
        public string LastDocSerial(string DocSerial)
        {         
            // فحص عند الاضافة ما هي الترقومات وهل هي بترقوم واحد او عدة ترقومات
           if (IsOneSerial())
            return get_last_GenDocSerial().Rows[0][0].ToString();
           else
              return DocSerial;
           
        }
        /// <summary>
        /// True means the edit is refused after the message is shown. It needs a posted document
        /// and IsDocStartFromOne() to be true.
        /// </summary>
        public bool EnableEdit(string post)
        {
            //حذر عند التعديل على السندات المرحلة
            if (post == "مرحل" && IsDocStartFromOne())
            {
                // frmOK.get_Ok is a shared instance, unlike the ok field used in DonglePermmision.
                frmOK.get_Ok.lblText.Text = "تعذر تنفيذ هذا الاجراء للسندات المرحلة";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            else
                return false;

        }
        public bool EnableDelete()
        {
            if (IsDocStartFromOne())
            {
               
                return true;
            }
            else
                return false;

        }

       
    }
    /// <summary>
    /// Each module check follows one pattern: licence file first, then a HASP login for that
    /// module's feature, refused on blacklist or missing administrator permission. Every call opens
    /// a new key session.
    /// </summary>
    public class DonglePermmision
    {
        string vendorCode = "YOUR_HASP_VENDOR_CODE";
        frmOK ok = new frmOK();
        Activation Act = new Activation();
        ALTENIXLicense altenixLic = new ALTENIXLicense();

        // to active License
        public bool Don_active()
        {
            // A usable licence file grants this at once, without the blacklist and administrator
            // checks the key path applies. chk_OP_Count checks those separately.
            if (altenixLic.chkAltenixLicIsAvailable()) 
                return true;
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.ALTENIX_Feature);// Input Feature ID to create HASP-ProtectionKey   
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        // single_user License
        public bool single_user()
        {
            if (altenixLic.chkAltenixLicIsAvailable())
                return true;
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Singl_User);// Input Feature ID to create HASP-ProtectionKey  
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        public bool multi_user()
        {
            // Only the key can grant multi-user; licence files are not consulted.
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Multi_User);// Input Feature ID to create HASP-ProtectionKey  
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        public bool Acc()
        {
            // A licence file that enables this module grants it; otherwise the key is still tried,
            // so either source can unlock the module. Key access also needs no blacklist flag and
            // the administrator permission.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.AccALTENIX())
                    return true;
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Acc);// Input Feature ID to create HASP-ProtectionKey  
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        // Stock License
        public bool Stock()
        {
            // Same order as Acc: the licence file's stock flag first, then the Stock key feature.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.StockALTENIX())
                    return true;
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Stock);// Input Feature ID to create HASP-ProtectionKey   
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        // cont License
        public bool Cont()
        {
            // Same order as Acc: the licence file flag first, then the cont key feature.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.ContALTENIX())
                    return true;
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.cont);// Input Feature ID to create HASP-ProtectionKey    
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        // docs License
        public bool Docs()
        {
            // Same order as Acc: the licence file flag first, then the Docs key feature.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.DocALTENIX())
                    return true;
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Docs);// Input Feature ID to create HASP-ProtectionKey   
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        // To check Version 
        public bool ALTENIXVer()
        {
            // Same order as Acc: the licence file flag first, then the VER key feature.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.VerALTENIX())
                {
                    return true;
                }
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.VER);// Input Feature ID to create HASP-ProtectionKey  
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;

            return false;
        }
        public bool ALTENIXMerrorALTENIX()
        {
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                // A licence file decides this on its own and the key is never consulted. A true
                // result marks the copy as limited to viewing data, and callers refuse operations
                // on it.
                if (altenixLic.DataMerrorALTENIX())
                    return true;
                else
                    return false;
               
            }
            //  حماية محدودية نسخة الامر الداخلي
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.ERR);// Input Feature ID to create HASP-ProtectionKey   
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        public bool Salary()
        {
            // Same order as Acc: the licence file flag first, then the Salary key feature.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                if (altenixLic.SalaryALTENIX())
                    return true;
            }
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.Salary);// Input Feature ID to create HASP-ProtectionKey  
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            if (status == HaspStatus.StatusOk && !IsInBlackList() && getNetPermession())// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
       
        //قارئ البيانات  الداخلية على رمز المفتاح
        public string LicenceNo()
        {
            // The licence file takes precedence and its value is returned as is.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                // اما خطأ في الرخصة او الرخصة لا تحمل بيانات لصاحب الرخصة
                return altenixLic.ReadLicNo();
            }
            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file

            // The key's read-write file holds fixed fields: licence number at 0-4, end date at
            // 6-15, user count at 16-18, extra data at 19-23 and the blacklist flag at 24. Offsets
            // changed here must keep these ranges apart.
            HaspFile hfile = hasp.GetFile(HaspFileId.ReadWrite);// بيانات عامة
            int numBytes = 5;// To be read and returned bytes length
            byte[] aBytes = new byte[numBytes];
            hfile.FilePos = 0;
            status = hfile.Read(aBytes, 0, aBytes.Length); // At Location 0, Read 5 byte each time
            // Store byte data into int values
            int nCount = 0;
            int[] rs = new int[5];// Store byte data into int values
            // Zero bytes are skipped and later bytes shift left. Unused tail slots stay 0 and
            // become '\0' characters, so the string length always equals the bytes read. Bytes
            // 65,0,66,0,0 give "AB" followed by three '\0'.
            for (int i = 0; i < 5; i++)
            {
                if (aBytes[i] > 0)// Assuming i don't have data < 0
                {
                    rs[nCount] = aBytes[i];// Store byte into int values
                    nCount++;// Total data counter
                }
                if (nCount > 5)// read enough 5
                    i = 5;
            }
            // Convert int[] arrays into string
            char[] chars = rs.Select(x => (char)x).ToArray();// LINQ 
            var results = new string(chars);// convert char [] to String  
           
            return results;
        }
        // القراءة من رمز المفتاح
        public string ExtraLicence()
        {
            // Key only; no licence-file path.
            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file

            HaspFile hfile = hasp.GetFile(HaspFileId.ReadWrite);// بيانات عامة
            int numBytes = 5;// To be read and returned bytes length
            byte[] aBytes = new byte[numBytes];
            hfile.FilePos = 19;
            status = hfile.Read(aBytes, 0, aBytes.Length); // At Location 19, Read 5 byte each time
            // Store byte data into int values
            int nCount = 0;
            int[] rs = new int[5];// Store byte data into int values
            for (int i = 0; i < 5; i++)
            {
                if (aBytes[i] > 0)// Assuming i don't have data < 0
                {
                    rs[nCount] = aBytes[i];// Store byte into int values
                    nCount++;// Total data counter
                }
                if (nCount > 5)// read enough 5
                    i = 5;
            }

            int[] ss = new int[5] { rs[0], rs[1], rs[2], rs[3], rs[4] };
            // Convert int[] arrays into string
            char[] chars = rs.Select(x => (char)x).ToArray();// LINQ 
            var results = new string(chars);// convert char [] to String  

            
            return results;
       
        }

        /// <summary>
        /// Returns the licence file's holder name; the key is not read.
        /// </summary>
        public string GetAltenixLicNo()
        {
            // مجرد القراءة من مفتاح الحماية
            return altenixLic.ReadHolderName();
          
        }
        // read Date info from HASP
        public string Date()
        {
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                //اما تاريخ صلاحية فارغ او خطأ في الرخصة
                return altenixLic.ReadEndDate();
            }

            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file

            HaspFile hfile = hasp.GetFile(HaspFileId.ReadWrite);// PublicFile is a public Area
            // The end date is expected as ten characters in dd/MM/yyyy form, since callers parse
            // it with that exact pattern.
            int numBytes = 10;// To be read and returned bytes length
            byte[] aBytes = new byte[numBytes];
            hfile.FilePos = 6;
            status = hfile.Read(aBytes, 0, aBytes.Length);

            // Store byte data into int values
            int nCount = 0;
            int[] rs = new int[10];// Store byte data into int values
            for (int i = 0; i < 10; i++)
            {
                if (aBytes[i] > 0)// Assuming i don't have data < 0
                {
                    rs[nCount] = aBytes[i];// Store byte into int values
                    nCount++;// Total data counter
                }

                if (nCount > 10)// read enough 10
                    i = 10;
            }

            // Convert int[] arrays into string
            char[] chars = rs.Select(x => (char)x).ToArray();// LINQ 
            var results = new string(chars);// convert char [] to String  

            return results;
        }
        // مستخدمين متعددين
        public string multiUserCount()
        {
            // Key only. The count is stored as characters: bytes '1','2','5' give "125".
            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file

            HaspFile hfile = hasp.GetFile(HaspFileId.ReadWrite);// بيانات عامة
            int numBytes = 3;// To be read and returned bytes length
            byte[] aBytes = new byte[numBytes];
            hfile.FilePos = 16;
            status = hfile.Read(aBytes, 0, aBytes.Length); // At Location 16, Read 3 byte each time
            // Store byte data into int values
            int nCount = 0;
            int[] rs = new int[3];// Store byte data into int values
            for (int i = 0; i < 3; i++)
            {
                if (aBytes[i] > 0)// Assuming i don't have data < 0
                {
                    rs[nCount] = aBytes[i];// Store byte into int values
                    nCount++;// Total data counter
                }
                if (nCount > 3)// read enough 3
                    i = 3;
            }



            int[] ss = new int[3] { rs[0], rs[1], rs[2] };
            // Convert int[] arrays into string
            char[] chars = rs.Select(x => (char)x).ToArray();// LINQ 
            var results = new string(chars);// convert char [] to String  
            return results.Trim();
        }
        // قائمة سوداء للرخصة
        public string getBlackListFlag()
        {
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                // رخصة غير صحيحة او
                return altenixLic.ReadBlackList();
            }
            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file

            HaspFile hfile = hasp.GetFile(HaspFileId.ReadWrite);// بيانات عامة
            int numBytes = 1;// To be read and returned bytes length
            byte[] aBytes = new byte[numBytes];
            hfile.FilePos = 24;
            status = hfile.Read(aBytes, 0, aBytes.Length); // At Location 24, Read 1 byte each time
            // Store byte data into int values
            int nCount = 0;
            int[] rs = new int[1];// Store byte data into int values
            for (int i = 0; i < 1; i++)
            {
                if (aBytes[i] > 0)// Assuming i don't have data < 0
                {
                    rs[nCount] = aBytes[i];// Store byte into int values
                    nCount++;// Total data counter
                }
                if (nCount > 1)// read enough 1
                    i = 1;
            }

            int[] ss = new int[1] { rs[0]  };
            // Convert int[] arrays into string
            char[] chars = rs.Select(x => (char)x).ToArray();// LINQ 
            var results = new string(chars);// convert char [] to String  
            return results.Trim();
        }
        // هل الرخصة في القائمة السوداء
        private bool IsInBlackList()
        {
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                // A licence file marks blacklisting with any value other than "NoBlackList". The
                // key marks it only with the character '1' at offset 24; any other byte, including
                // zero, counts as not blacklisted.
                if (altenixLic.ReadBlackList() != "NoBlackList")
                    return true;
                else
                    return false;
            }
            else if (getBlackListFlag() == "1")
                return true;
            else
                return false;
        }
        // صلاحية الخدمة من مدير الترخيص
        private bool getNetPermession()
        {
            // Reads the main form's permission flag on every call.
            if (frmMain.get_main.NetPermmesionFalg)
                return true;
            else
                return false;
        }

        // to make sure its  real time no one can change OS date
        public string Date1()
        {
            // Without a licence file this is the key's real-time clock, so changing the operating
            // system date does not move it. With a file it returns the end date, which makes a
            // comparison against Date() equal.
            if (altenixLic.chkAltenixLicIsAvailable())
            {
                // اما حزمة ارجاع زمن غلط او قديمة او عندما لا تحتوي على بيانات توقيت
                return altenixLic.ReadEndDate();
            }
            DateTime message1 = DateTime.Now;
            Hasp hasp = new Hasp(); // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode);Later Compile as HaspHL file
            status = hasp.GetRtc(ref message1);// To Read current DateTime from HASP sensor.(CardReader).
            return  message1.ToString("dd/MM/yyyy");
        }
        // قراءة عدد العمليات الكلي  من قاعدة البيانات
        public DataTable Check_OP_count()
        {
            //إذا كانت 51 فما فوق قم بترخيص النسخة: المجموع الكلي للعمليات المالية
            DataTable dt = new DataTable();
            // Connect Timeout=0 makes SqlClient wait without limit for a connection.
            string strConnection = "Server=" + Properties.Settings.Default.server + ";Database=" + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";
            string strQuery = @"select isnull( max (OP+1),1) from AccEntrace";

            SqlConnection cn = new SqlConnection(strConnection);
            SqlCommand cmd = new SqlCommand(strQuery, cn);
            if (cn.State != ConnectionState.Open) cn.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
           
            adapter.Fill(dt);

            if (cn.State == ConnectionState.Open) cn.Close();
            adapter.Dispose();
            return dt;
           
        }
        // قراءة عدد العمليات من قاعدة البيانات
        public DataTable getSalaryIDCount()
        {
            DataTable dt = new DataTable();
            string strConnection = "Server=" + Properties.Settings.Default.server + ";Database=" + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";
            // COUNT returns a single row even on an empty table, giving 0.
            string strQuery = @"SELECT count(ID) FROM SalaryDetales_tb";

            SqlConnection cn = new SqlConnection(strConnection);
            SqlCommand cmd = new SqlCommand(strQuery, cn);
            if (cn.State != ConnectionState.Open) cn.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);

            adapter.Fill(dt);

            if (cn.State == ConnectionState.Open) cn.Close();
            adapter.Dispose();
            return dt;

        }
        // قراءة عدد العمليات من قاعدة البيانات
        public DataTable getPRJIDCount()
        {
            DataTable dt = new DataTable();
            string strConnection = "Server=" + Properties.Settings.Default.server + ";Database=" + Properties.Settings.Default.DB + ";User Id=" + Properties.Settings.Default.DbUser + ";Password=" + Properties.Settings.Default.DbPassword + ";Connect Timeout=0;";
            // COUNT returns a single row even on an empty table, giving 0.
            string strQuery = @"SELECT count(ProjectID) FROM Project_gen_tb";

            SqlConnection cn = new SqlConnection(strConnection);
            SqlCommand cmd = new SqlCommand(strQuery, cn);
            if (cn.State != ConnectionState.Open) cn.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);

            adapter.Fill(dt);

            if (cn.State == ConnectionState.Open) cn.Close();
            adapter.Dispose();
            return dt;

        }
        //Check whether HASP-Token connect or not.
        public bool trial()
        {
            // A view-only licence makes this false before anything else. Otherwise it is true for
            // a usable licence file or a key holding the main feature. Blacklist and administrator
            // permission are not checked here.
            if (ALTENIXMerrorALTENIX())
                return false;
           if (altenixLic.chkAltenixLicIsAvailable())
                return true;
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.ALTENIX_Feature);// Input Feature ID to create HASP-ProtectionKey    
            
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode),Later Compile as HaspHL file

            if (status == HaspStatus.StatusOk)// HaspStatus.StatusOk: 0
                return true;
            return false;
        }
        public bool AdminAplyBlock()
        {
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.ALTENIX_Feature);// Input Feature ID to create HASP-ProtectionKey    
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode),Later Compile as HaspHL file
            // True means the administrator flag is off, so service is withdrawn.
            if (getNetPermession())
                    return false;
                return true;
        }
        #region chk
        public bool chk_OP_Count(DateTime date)
        {
            // The checks run in this order: view-only licence, expiry, blacklist, administrator
            // block, and trial limits only when no licence is active. True means the operation is
            // refused after a message. Each Don_active() call logs into the key again.
            if (ALTENIXMerrorALTENIX())
            {
                frmOK.get_Ok.lblText.Text = "رخصتكم خاصة بالاطلاع على البيانات";
                frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                frmOK.get_Ok.ShowDialog();
                return true;
            }
            // Refused when the key clock is past the end date or the document date is past it. The
            // end date itself still passes because both comparisons are strict. With a licence
            // file, Date1() and Date() both return ReadEndDate(), so only the document date can
            // trigger this.
            if (Don_active() &&
                (System.DateTime.ParseExact(Date1(), "dd/MM/yyyy", CultureInfo.InvariantCulture) > System.DateTime.ParseExact(Date(), "dd/MM/yyyy", CultureInfo.InvariantCulture) ||
                date > System.DateTime.ParseExact(Date(), "dd/MM/yyyy", CultureInfo.InvariantCulture)))
            {
                ok.lblText.Text = "مجال التاريخ خارج الفترة المسموح بها للرخصة لديكم يرجي تجديد الرخصة";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return true;
            }
            else if (Don_active() && IsInBlackList())
            {
                ok.lblText.Text = "رخصتكم في القائمة السوداء";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return true;
            }
           
            else if (Don_active() && !getNetPermession())
            {
                ok.lblText.Text = "تم فصل الخدمة عنكم من قبل مدير الترخيص";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return true;
            }
            else if (!Don_active())
            {
                // The query yields max(OP)+1, or 1 on an empty table, so the trial refuses once
                // the highest OP reaches 51. A highest OP of 50 gives 51 and passes; a highest OP
                // of 51 gives 52 and is refused.
                if (Convert.ToInt32(Check_OP_count().Rows[0][0].ToString()) > 51 && !Don_active())
                {
                    ok.lblText.Text = "عدد العمليات تجاوز الحد المسموح به في النسحة التجريبية يرجى ترخيص النسخة لديكم لتتمكن من تنفيذ هذا الاجراء";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    return true;
                }
                DateTime cc = System.DateTime.ParseExact("01/05/2018", "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // When Act.get_Active() is true, documents dated on or after the fixed cut-off are
                // refused.
                if (Act.get_Active() && date >= cc)// مجال التاريخ خارج الفترة المسموح بها في النسخة المحدودة
                {
                    ok.lblText.Text = "مجال التاريخ خارج الفترة المسموح بها في النسخة المحدودة";
                    ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    ok.ShowDialog();
                    return true;
                }

            }
            return false;
        }
        public bool salaryDateProtect(DateTime date )
        {
           
            HaspFeature altenixFeature = HaspFeature.FromFeature((int)Feature.ALTENIX_Feature);// Input Feature ID to create HASP-ProtectionKey    
            Hasp hasp = new Hasp(altenixFeature);   // Create HASP-ProtectionKey
            HaspStatus status = hasp.Login(vendorCode); // Login(VendorCode),Later Compile as HaspHL file

            // Refuses only when a key holding the main feature logs in; otherwise the result is
            // always false, even with a licence file. Date1() and Date() still prefer the licence
            // file when one is available.
            if (status == HaspStatus.StatusOk &&
                (System.DateTime.ParseExact(Date1(), "dd/MM/yyyy", CultureInfo.InvariantCulture) > System.DateTime.ParseExact(Date(), "dd/MM/yyyy", CultureInfo.InvariantCulture) ||
                date > System.DateTime.ParseExact(Date(), "dd/MM/yyyy", CultureInfo.InvariantCulture)))
            {
                ok.lblText.Text = "مجال التاريخ خارج الفترة المسموح بها للرخصة لديكم يرجي تجديد الرخصة";
                ok.lblText.ForeColor = System.Drawing.Color.Red;
                ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return true;
            }
            return false;
            
        }
        #endregion
    }
}
