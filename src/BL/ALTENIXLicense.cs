using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ALTENIX.BL
{
    /// <summary>
    /// Feature ids of the licence key (DonglePermmision).
    /// </summary>
    public enum Feature
    {
        ALTENIX_Feature = 1,
        Singl_User = 2,
        Multi_User = 3,
        Acc = 4,
        Stock = 5,
        cont = 6,
        Docs = 7,
        VER = 8,
        ERR = 9,
        Salary = 10
    }

    /// <summary>
    /// Licence file reader. A licence file is issued by the vendor, signed for one PC; this
    /// copy holds no means to verify one, so no file counts as available: every module test
    /// answers false and the Read methods answer empty. The program then runs in trial mode.
    /// Encrypt is the one-way form passwords are stored and compared under.
    /// </summary>
    public class ALTENIXLicense
    {
        public bool chkAltenixLicIsAvailable() { return false; }
        public bool AccALTENIX() { return false; }
        public bool StockALTENIX() { return false; }
        public bool ContALTENIX() { return false; }
        public bool DocALTENIX() { return false; }
        public bool VerALTENIX() { return false; }
        public bool DataMerrorALTENIX() { return false; }
        public bool SalaryALTENIX() { return false; }
        public string ReadLicNo() { return ""; }
        public string ReadHolderName() { return ""; }
        public string ReadEndDate() { return ""; }
        public string ReadBlackList() { return ""; }

        /// <summary>
        /// Identity of this PC: the machine name and the user's domain.
        /// </summary>
        public string GetPcID()
        {
            return Environment.MachineName + "\\" + Environment.UserDomainName;
        }

        public static string Encrypt(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
        }
    }
}
