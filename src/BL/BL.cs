/*
 * Holds the business-layer classes: an activation check and two classes that wrap named database
 * commands for assembly kits and borrow records. Activation turns a hex serial into a number, runs
 * it through GenerateKey and compares the result as a string with the saved ActivationKey setting.
 * The serial is either a saved MAC address or the MAC of the host at ActIP, found by ARP. Every
 * AssemblyKit and Borrow method creates its own DataAccessLayer and calls open, then SelectData or
 * ExecuteCommand with a command name and a SqlParameter array, then close. An empty string becomes
 * DBNull, and some Borrow queries read checkbox state from PL.Stock forms to decide which date
 * filters to send.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using Aladdin.HASP.Envelope;

namespace ALTENIX.BL
{
    /// <summary>
    /// Decides activation from application settings plus an optional ARP lookup. Only chekKey, the
    /// parsers, the MAC readers and get_Active are reachable from outside; the two Chk_ methods are
    /// private.
    /// </summary>
    [EnvelopeMethodProtectionAttributes(Protect = true, Encrypt = true,
                CodeObfuscation = true, TreatCheckOnlyAsUnprotectable = true)]
    class Activation
    {
        //-----(1)----
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(Int32 destIp, Int32 srcIP, byte[] macAddr, ref uint physicalAddrLen);
        //-----(1)----
        //hex to long
        public decimal ParseHexString(string hexNumber)
        {
             // NumberStyles.HexNumber does not accept a "0x" prefix, so every lowercase 'x'
             // anywhere in the text is removed first. An uppercase 'X' is left in place and makes
             // the parse fail.
             hexNumber = hexNumber.Replace("x", string.Empty);
            long decValue = 0;
            // On failure (bad digits, or a value larger than a long) TryParse leaves decValue at
            // 0. For example, "0x1A" becomes "01A" and gives 26, and a 12-digit MAC such as
            // "001A2B3C4D5E" fits easily in 48 bits.
            long.TryParse(hexNumber, System.Globalization.NumberStyles.HexNumber, null, out decValue);
            // The long widens to decimal implicitly, so no precision is lost.
            return decValue;
        }
        //-----(2)----
        //generate Key
        public string GenerateKey(string serial)
        {
            // Convert.ToDecimal uses the current culture and throws on non-numeric or empty text.
            // chekKey always passes a whole number with no separators, so culture only matters for
            // callers passing their own text.
            decimal number = Convert.ToDecimal(serial);
            // 1984 is an int divided by a decimal, so this is decimal division, not integer
            // division, and a zero serial throws DivideByZeroException. Example: for 2014, the
            // last term is 2013 × 1 = 2013, the middle term is a fraction just under 1, and the
            // key is 4056196 + 0.985… + 2013, a non-integer.
            decimal key = number * number + 1984 / number + 2013 * (number / 2014);
            // The key is compared later as text, so the stored key must match this decimal's full
            // ToString output exactly, including the culture's decimal separator and every
            // fractional digit.
            return key.ToString();
        }
        //-----(3)-----
        //cheking activation
        public bool chekKey(string serial, string key)
        {
            // The serial goes hex → decimal → string → GenerateKey, and the result is compared
            // with key using ordinal string equality. A serial that is not valid hex parses as 0,
            // which then throws in GenerateKey; both Chk_ callers catch that and report false.
            if (key == GenerateKey(ParseHexString(serial).ToString()))
                return true;
            else
                return false;
        }
        //-----(4)----
        //get mac network
        public string getMacNet(string IP)
        {
            string macNet = "";
            // IPAddress.Parse throws FormatException on malformed text, and that exception
            // propagates to the caller.
            IPAddress dst = IPAddress.Parse(IP);
            byte[] macAddr = new byte[6];
            // SendARP reads this as the buffer size and overwrites it with the number of address
            // bytes it actually wrote.
            uint macAddrLen = (uint)macAddr.Length;
            // GetAddressBytes returns an IPv4 address in network byte order. BitConverter reads
            // those same four bytes back as the Int32 that SendARP expects, and a non-zero return
            // code means no address was resolved.
            if (SendARP(BitConverter.ToInt32(dst.GetAddressBytes(), 0), 0, macAddr, ref macAddrLen) != 0)
                throw new InvalidOperationException("SendARP failed.");
            // Only the reported length is used, and each byte becomes two lowercase hex digits.
            // For example, bytes 00 1A 2B 3C 4D 5E give "001a2b3c4d5e", which ParseHexString can
            // read directly.
            for (int i = 0; i < macAddrLen; i++)
                macNet = macNet + macAddr[i].ToString("x2");

            return macNet;
        }
        //-----(5)----
        //get Mac locale
        public string getMacLoc()
        {
            string macId = "";
            // Interfaces are checked in the order the operating system returns them, and that
            // order decides which MAC is used.
            NetworkInterface[] netwrokIds = NetworkInterface.GetAllNetworkInterfaces();
            NetworkInterface nic;
            for (int i = 0; i < netwrokIds.Length; i++)
            {
                nic = netwrokIds[i];
                // Only the first interface that is up contributes; the break stops after one
                // match, so macId never holds more than one address.
                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    // PhysicalAddress.ToString gives uppercase hex with no separators, for example
                    // "001A2B3C4D5E", the same digit form that ParseHexString accepts.
                    macId += nic.GetPhysicalAddress().ToString();
                    break;
                }
            }

            // Returns an empty string when no interface is up.
            return macId;
        }
        //-----(6)----
        //check activate locale
        bool Chk_active_local()
        {
            try
            {
                // The saved MacAddress setting is the serial. The key check runs before the
                // ActType == "1" test, so a key check that throws is caught below even when the
                // type would not match.
                if (chekKey(Properties.Settings.Default.MacAddress, Properties.Settings.Default.ActivationKey) && Properties.Settings.Default.ActType == "1")
                    return true;
                else return false;
            }
            catch
            {
                // Any failure, such as a bad serial or a missing setting, counts as not activated
                // rather than being raised to the caller.
                return false;
            }
        }
        //-----(7)----
        //check activate network
        bool Chk_active_Net()
        {
            try
            {
                // An ARP request goes to the ActIP host on every call, and its MAC becomes the
                // serial. Network mode also needs ActType == "2", so at most one of the two checks
                // can pass for a given setting.
                if (chekKey(getMacNet(Properties.Settings.Default.ActIP), Properties.Settings.Default.ActivationKey) && Properties.Settings.Default.ActType == "2")
                    return true;
                else return false;
            }
            catch
            {
                // An unreachable host, a malformed IP or an ARP failure all end up here as false.
                return false;
            }
        }
        //--------
        public bool get_Active()
        {
            // The dongle object is created before either activation check runs, whatever the
            // outcome.
            DonglePermmision don = new DonglePermmision();
            // || short-circuits, so the ARP lookup in Chk_active_Net runs only when the local
            // check has failed.
            if (Chk_active_local() || Chk_active_Net())
            {
                if (don.Don_active() == false)
                    return false;
                else return false;
            }
            else return false;
        }
    }
}
//****************************************
//****************************************
//****************************************
namespace ALTENIX.BL
{
    /// <summary>
    /// Thin wrappers over assembly-kit database commands. Each method is self-contained and holds
    /// no state between calls.
    /// </summary>
    class AssemblyKit
    {
        /// <summary>
        /// Each call uses a fresh DataAccessLayer, with open before the command and close after it.
        /// The same pattern repeats in every method of this class and of Borrow.
        /// </summary>
        public DataTable get_last_Assembly_Kit_ID()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            // Passing null instead of an array means the command gets no parameters.
            dt = DAL.SelectData("get_last_Assembly_Kit_ID", null);
            DAL.close();

            return dt;
        }
        public DataTable get_last_Assembly_kt_no()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Assembly_kt_no", null);
            DAL.close();

            return dt;
        }
        public DataTable get_last_assembly_kit_deteles(string Doc,string lang)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[2];
            sqlpram[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            sqlpram[0].Value = Doc;
            sqlpram[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
            sqlpram[1].Value = lang;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_assembly_kit_deteles", sqlpram);
            DAL.close();

            return dt;
        }
        /// <summary>
        /// ID is a string stored in an Int parameter, so it is converted when the command runs and
        /// must hold digits.
        /// </summary>
        public void Add_assembly_kit_no(string ID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@ID", SqlDbType.Int);
            sqlpram[0].Value = ID;
            DAL.ExecuteCommand("Add_assembly_kit_no", sqlpram);
            DAL.close();
        }
        public void Delete_Assembly_kit_update(string ID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@ID", SqlDbType.Int);
            sqlpram[0].Value = ID;
            DAL.ExecuteCommand("Delete_Assembly_kit_update", sqlpram);
            DAL.close();
        }
        public void Delete_assembly_kit(string ID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@ID", SqlDbType.Int);
            sqlpram[0].Value = ID;
            DAL.ExecuteCommand("Delete_assembly_kit", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// Name and Remarks are declared with a size of 100, so longer text is cut to fit the
        /// parameter size.
        /// </summary>
        public void update_assembly_kit_no(string ID, string Name, string Remarks)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[3];
            sqlpram[0] = new SqlParameter("@ID", SqlDbType.Int);
            sqlpram[0].Value = ID;
            sqlpram[1] = new SqlParameter("@Name", SqlDbType.NVarChar,100);
            sqlpram[1].Value = Name;
            sqlpram[2] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 100);
            sqlpram[2].Value = Remarks;
            DAL.ExecuteCommand("update_assembly_kit_no", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// The three keys (AssID, PRDID, Unit) go through as given. The four numeric values are
        /// Money parameters filled from strings, and each is converted when the command runs.
        /// </summary>
        public void Add_assembly_kit_deteles(string AssID, string PRDID, string Unit, string Qty, string Qty1, string Qty2, string Price)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[7];

            sqlpram[0] = new SqlParameter("@AssID", SqlDbType.Int);
            sqlpram[0].Value = AssID;
            sqlpram[1] = new SqlParameter("@PRDID", SqlDbType.NVarChar,50);
            sqlpram[1].Value = PRDID;
            sqlpram[2] = new SqlParameter("@Unit", SqlDbType.NVarChar,50);
            sqlpram[2].Value = Unit;
            sqlpram[3] = new SqlParameter("@Qty", SqlDbType.Money);
            // Only an exactly empty string becomes DBNull; text with spaces, or any other
            // non-empty text, is sent as-is and must convert to money. The same rule is applied to
            // Qty1, Qty2 and Price below.
            if (Qty != string.Empty)
                sqlpram[3].Value = Qty;
            else
                sqlpram[3].Value = DBNull.Value;
            sqlpram[4] = new SqlParameter("@Qty1", SqlDbType.Money);
            if (Qty1 != string.Empty)
                sqlpram[4].Value = Qty1;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@Qty2", SqlDbType.Money);
            if (Qty2 != string.Empty)
                sqlpram[5].Value = Qty2;
            else
                sqlpram[5].Value = DBNull.Value;
            sqlpram[6] = new SqlParameter("@Price", SqlDbType.Money);
            if (Price != string.Empty)
                sqlpram[6].Value = Price;
            else
                sqlpram[6].Value = DBNull.Value;

            DAL.ExecuteCommand("Add_assembly_kit_deteles", sqlpram);
            DAL.close();
        }
    }
}
//************************************
//************************************
//************************************
namespace ALTENIX.BL
{
    /// <summary>
    /// Thin wrappers over borrow-record commands. Like AssemblyKit, it holds no state, and its
    /// filter queries depend on checkbox state in two PL.Stock forms.
    /// </summary>
    class Borrow
    {
        public DataTable get_last_Borrow_ID()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Borrow_ID", null);
            DAL.close();

            return dt;
        }
        /// <summary>
        /// BorrowID arrives as a string but is sent as Int, so it must hold digits.
        /// </summary>
        public void add_Borrow_no(string BorrowID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.Int);
            sqlpram[0].Value = BorrowID;
            DAL.ExecuteCommand("add_Borrow_no", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// Sends the header fields for one borrow number: a date as a SQL Date, an account key and
        /// remarks of up to 200 characters.
        /// </summary>
        public void Update_BorrowNo(string BorrowID, DateTime BorrowDate, string AccID, string Remarks)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[4];
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.Int);
            sqlpram[0].Value = BorrowID;
            sqlpram[1] = new SqlParameter("@BorrowDate", SqlDbType.Date);
            sqlpram[1].Value = BorrowDate;
            sqlpram[2] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sqlpram[2].Value = AccID;
            sqlpram[3] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 200);
            sqlpram[3].Value = Remarks;
            DAL.ExecuteCommand("Update_BorrowNo", sqlpram);
            DAL.close();
        }
        public void Add_borrowDeteles(string BorrowID,DateTime BorrowDate,string PrdID,string Unit,string QtyIn1,string QtyIn2,string QtyIn3,
            string QtyOut1,string QtyOut2,string QtyOut3,string Detles,string Stor,string AccID,
            string Invoiced,int ID)
        {
            // Builds fifteen positional parameters for one detail line; the order in the array
            // matches the argument order.
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[15];
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.Int);
            sqlpram[0].Value = BorrowID;
            sqlpram[1] = new SqlParameter("@BorrowDate", SqlDbType.Date);
            sqlpram[1].Value = BorrowDate;
            sqlpram[2] = new SqlParameter("@PrdID", SqlDbType.NVarChar, 50);
            sqlpram[2].Value = PrdID;
            sqlpram[3] = new SqlParameter("@Unit", SqlDbType.NVarChar, 50);
            sqlpram[3].Value = Unit;
            // The six quantity fields (three in, three out) use the same rule: an exactly empty
            // string becomes DBNull, and any other text is sent as Money to be converted when the
            // command runs.
            sqlpram[4] = new SqlParameter("@QtyIn1", SqlDbType.Money);
            if (QtyIn1 != string.Empty)
                sqlpram[4].Value = QtyIn1;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@QtyIn2", SqlDbType.Money);
            if (QtyIn2 != string.Empty)
                sqlpram[5].Value = QtyIn2;
            else
                sqlpram[5].Value = DBNull.Value;
            sqlpram[6] = new SqlParameter("@QtyIn3", SqlDbType.Money);
            if (QtyIn3 != string.Empty)
                sqlpram[6].Value = QtyIn3;
            else
                sqlpram[6].Value = DBNull.Value;
            sqlpram[7] = new SqlParameter("@QtyOut1", SqlDbType.Money);
            if (QtyOut1 != string.Empty)
                sqlpram[7].Value = QtyOut1;
            else
                sqlpram[7].Value = DBNull.Value;
            sqlpram[8] = new SqlParameter("@QtyOut2", SqlDbType.Money);
            if (QtyOut2 != string.Empty)
                sqlpram[8].Value = QtyOut2;
            else
                sqlpram[8].Value = DBNull.Value;
            sqlpram[9] = new SqlParameter("@QtyOut3", SqlDbType.Money);
            if (QtyOut3 != string.Empty)
                sqlpram[9].Value = QtyOut3;
            else
                sqlpram[9].Value = DBNull.Value;
            sqlpram[10] = new SqlParameter("@Detles", SqlDbType.NVarChar,100);
            sqlpram[10].Value = Detles;
            sqlpram[11] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
            sqlpram[11].Value = Stor;
            sqlpram[12] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            sqlpram[12].Value = AccID;
            // Invoiced comes in as a string in a Bit parameter, so it must be text that converts
            // to a boolean when the command runs.
            sqlpram[13] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            sqlpram[13].Value = Invoiced;
            // ID is already an int, unlike BorrowID, which is a string converted to Int.
            sqlpram[14] = new SqlParameter("@ID", SqlDbType.Int);
            sqlpram[14].Value = ID;
            DAL.ExecuteCommand("Add_borrowDeteles", sqlpram);
            DAL.close();
        }
        public void DeleteBorrowUpdate(string BorrowID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.Int);
            sqlpram[0].Value = BorrowID;
            DAL.ExecuteCommand("DeleteBorrowUpdate", sqlpram);
            DAL.close();
        }
        public DataTable get_last_Borrow_deteles(string BorrowID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[1];
            // Here @BorrowID is NVarChar, unlike the Int used by the add, update and delete
            // methods for the same name.
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.NVarChar, 50);
            sqlpram[0].Value = BorrowID;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Borrow_deteles", sqlpram);
            DAL.close();

            return dt;
        }
        public DataTable get_last_Borrow_no()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Borrow_no", null);
            DAL.close();

            return dt;
        }
        public void DeleteBorrowNo(string BorrowID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[1];
            sqlpram[0] = new SqlParameter("@BorrowID", SqlDbType.Int);
            sqlpram[0].Value = BorrowID;
            DAL.ExecuteCommand("DeleteBorrowNo", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// Every filter is optional: an empty AccID, prdID or month becomes DBNull. The date
        /// filters depend on form checkboxes, not on the DateTime arguments, so the dates passed
        /// are ignored when their box is unchecked.
        /// </summary>
        public DataTable BorrowInvoiced(string AccID, DateTime date1, DateTime date2, string month,
            DateTime Date, string prdID,bool Invoiced)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[7];
            sqlpram[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if(AccID != string.Empty)
                sqlpram[0].Value = AccID;
            else
                sqlpram[0].Value = DBNull.Value;
            sqlpram[1] = new SqlParameter("@date1", SqlDbType.NVarChar, 50);
            // The checkbox chkSp on PL.Stock.BorrowInvoiced.get_dely controls both date1 and date2
            // together, so that form must be reachable whenever this runs.
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[1].Value = date1;
            else
                sqlpram[1].Value = DBNull.Value;
            sqlpram[2] = new SqlParameter("@date2", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[2].Value = date2;
            else
                sqlpram[2].Value = DBNull.Value;
            sqlpram[3] = new SqlParameter("@Date", SqlDbType.NVarChar, 50);
            // A separate checkbox, chkDate, controls the single Date filter independently of the
            // range. The DateTime is placed in an NVarChar parameter.
            if (PL.Stock.BorrowInvoiced.get_dely.chkDate.Checked == true)
                sqlpram[3].Value = Date;
            else
                sqlpram[3].Value = DBNull.Value;
            sqlpram[4] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            if (prdID != string.Empty)
                sqlpram[4].Value = prdID;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                sqlpram[5].Value = month;
            else
                sqlpram[5].Value = DBNull.Value;
            // Invoiced is always sent, never DBNull, so this query always filters by invoiced
            // state.
            sqlpram[6] = new SqlParameter("@Invoiced", SqlDbType.Bit);
            sqlpram[6].Value = Invoiced;

            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("BorrowInvoiced", sqlpram);
            DAL.close();

            return dt;
        }

        public DataTable BorrowInvoiced1(string AccID, DateTime date1, DateTime date2, string month,
            DateTime Date, string prdID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[6];
            sqlpram[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                sqlpram[0].Value = AccID;
            else
                sqlpram[0].Value = DBNull.Value;
            sqlpram[1] = new SqlParameter("@date1", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[1].Value = date1;
            else
                sqlpram[1].Value = DBNull.Value;
            sqlpram[2] = new SqlParameter("@date2", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[2].Value = date2;
            else
                sqlpram[2].Value = DBNull.Value;
            sqlpram[3] = new SqlParameter("@Date", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkDate.Checked == true)
                sqlpram[3].Value = Date;
            else
                sqlpram[3].Value = DBNull.Value;
            sqlpram[4] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            if (prdID != string.Empty)
                sqlpram[4].Value = prdID;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                sqlpram[5].Value = month;
            else
                sqlpram[5].Value = DBNull.Value;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("BorrowInvoiced1", sqlpram);
            DAL.close();

            return dt;
        }
        public void SetBorrowInvoiced(string AccID, DateTime date1, DateTime date2, string month,
            DateTime Date, string prdID,string Detles)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[7];
            // Here the connection opens before the parameters are built; the filter values follow
            // the same checkbox and empty-string rules as BorrowInvoiced.
            DAL.open();
            sqlpram[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                sqlpram[0].Value = AccID;
            else
                sqlpram[0].Value = DBNull.Value;
            sqlpram[1] = new SqlParameter("@date1", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[1].Value = date1;
            else
                sqlpram[1].Value = DBNull.Value;
            sqlpram[2] = new SqlParameter("@date2", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkSp.Checked == true)
                sqlpram[2].Value = date2;
            else
                sqlpram[2].Value = DBNull.Value;
            sqlpram[3] = new SqlParameter("@Date", SqlDbType.NVarChar, 50);
            if (PL.Stock.BorrowInvoiced.get_dely.chkDate.Checked == true)
                sqlpram[3].Value = Date;
            else
                sqlpram[3].Value = DBNull.Value;
            sqlpram[4] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            if (prdID != string.Empty)
                sqlpram[4].Value = prdID;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                sqlpram[5].Value = month;
            else
                sqlpram[5].Value = DBNull.Value;
            // Detles is sent as given, so an empty string goes through as empty text rather than
            // DBNull.
            sqlpram[6] = new SqlParameter("@Detles", SqlDbType.NVarChar, 50);
            sqlpram[6].Value = Detles;
            // The command runs through SelectData, and the returned table is not used.
            DAL.SelectData("SetBorrowInvoiced", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// Returns the saved borrow options table with no parameters.
        /// </summary>
        public DataTable getBorrowOption()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("getBorrowOption", null);
            DAL.close();

            return dt;
        }
        /// <summary>
        /// Saves three on/off options as Bit parameters.
        /// </summary>
        public void setBorrowOption(bool qty1,bool qty2,bool Stor)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            SqlParameter[] sqlpram = new SqlParameter[3];
            sqlpram[0] = new SqlParameter("@qty1", SqlDbType.Bit);
            sqlpram[0].Value = qty1;
            sqlpram[1] = new SqlParameter("@qty2", SqlDbType.Bit);
            sqlpram[1].Value = qty2;
            sqlpram[2] = new SqlParameter("@Stor", SqlDbType.Bit);
            sqlpram[2].Value = Stor;
            DAL.ExecuteCommand("setBorrowOption", sqlpram);
            DAL.close();
        }
        /// <summary>
        /// Uses the same filter rules as BorrowInvoiced1, but the date checkboxes are read from
        /// PL.Stock.borrowList.get_dely instead.
        /// </summary>
        public DataTable get_last_Borrow_List(string AccID, DateTime date1, DateTime date2, string month,
            DateTime Date, string prdID)
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            SqlParameter[] sqlpram = new SqlParameter[6];
            sqlpram[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            if (AccID != string.Empty)
                sqlpram[0].Value = AccID;
            else
                sqlpram[0].Value = DBNull.Value;
            sqlpram[1] = new SqlParameter("@date1", SqlDbType.NVarChar, 50);
            // chkSp on the borrowList form controls both date1 and date2, and chkDate below
            // controls Date.
            if (PL.Stock.borrowList.get_dely.chkSp.Checked == true)
                sqlpram[1].Value = date1;
            else
                sqlpram[1].Value = DBNull.Value;
            sqlpram[2] = new SqlParameter("@date2", SqlDbType.NVarChar, 50);
            if (PL.Stock.borrowList.get_dely.chkSp.Checked == true)
                sqlpram[2].Value = date2;
            else
                sqlpram[2].Value = DBNull.Value;
            sqlpram[3] = new SqlParameter("@Date", SqlDbType.NVarChar, 50);
            if (PL.Stock.borrowList.get_dely.chkDate.Checked == true)
                sqlpram[3].Value = Date;
            else
                sqlpram[3].Value = DBNull.Value;
            sqlpram[4] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
            if (prdID != string.Empty)
                sqlpram[4].Value = prdID;
            else
                sqlpram[4].Value = DBNull.Value;
            sqlpram[5] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
            if (month != string.Empty)
                sqlpram[5].Value = month;
            else
                sqlpram[5].Value = DBNull.Value;
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_Borrow_List", sqlpram);
            DAL.close();

            return dt;
        }
        /// <summary>
        /// Takes no parameters and returns whatever table the command produces.
        /// </summary>
        public DataTable get_last_BorrowDeteles_ID()
        {
            ALTENIX.DAL.DataAccessLayer DAL = new ALTENIX.DAL.DataAccessLayer();
            DAL.open();
            DataTable dt = new DataTable();
            dt = DAL.SelectData("get_last_BorrowDeteles_ID", null);
            DAL.close();

            return dt;
        }
    }
}
