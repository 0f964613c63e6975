/*
 * Calls SQL Server stored procedures for owner invoices: it reads the last invoice number, ID and
 * detail rows, writes invoice headers and detail lines, deletes invoices, and reads and saves
 * invoice option settings. Each method creates its own DataAccessLayer, opens it, and passes a
 * procedure name and a SqlParameter array (or null) to SelectData or ExecuteCommand, then closes
 * it. No state is kept between calls, so methods can be called in any order. Empty strings for
 * integer and money fields are sent as DBNull so the procedure receives NULL instead of text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
namespace ALTENIX.BL
{
   internal class OwnerInv
    {
        /// <summary>
        /// Runs get_last_OwnerInv_no with no parameters and returns the table SelectData produces.
        /// </summary>
        public DataTable get_last_OwnerInv_no()
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            // This empty table is replaced on the next line by the one SelectData returns.
            DataTable DT = new DataTable();
            DT = dla.SelectData("get_last_OwnerInv_no", null);
            dla.close();
            return DT;
        }
       
        public DataTable get_last_OwnerInv_deteles(string Doc)
        {
            DataAccessLayer dla = new DataAccessLayer();
            SqlParameter[] parm = new SqlParameter[1];
            // NVarChar is capped at 50 characters, so the value sent is at most 50 characters
            // long.
            parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            parm[0].Value = Doc;
            dla.open();
            DataTable DT = new DataTable();
            DT = dla.SelectData("get_last_OwnerInv_deteles", parm);
            dla.close();
            return DT;
        }
        public DataTable get_last_OwnerInv_ID()
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            DataTable DT = new DataTable();
            DT = dla.SelectData("get_last_OwnerInv_ID", null);
            dla.close();
            return DT;
        }
        /// <summary>
        /// The string ID goes into an Int parameter and is converted to an integer when the command
        /// runs.
        /// </summary>
        public void Add_Owner_no(string ID)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ID", SqlDbType.Int);
            parm[0].Value = ID;
            dla.ExecuteCommand("Add_Owner_no", parm);
            dla.close();
        }
        /// <summary>
        /// Builds fourteen parameters, one per argument, and sends them to UpdateOwnerInvNo in a
        /// single call.
        /// </summary>
        public void UpdateOwnerInvNo(string SaleID, string SaleNo, DateTime SaleDate, DateTime CompDate, string StageNo, string Project, string AccID, string SubTotal, string Tax, string Total, bool chkTax, string PayDown, string OurRef, string YouRef)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[14];

            parm[0] = new SqlParameter("@SaleID", SqlDbType.Int);
            parm[0].Value = SaleID;

            parm[1] = new SqlParameter("@SaleNo", SqlDbType.Int);
            // Maps an empty SaleNo to NULL, for example "" becomes DBNull and "15" becomes 15. A
            // null string passes this check and is set as the value itself.
            if (SaleNo != string.Empty)
                parm[1].Value = SaleNo;
            else
                parm[1].Value = DBNull.Value;

            parm[2] = new SqlParameter("@SaleDate", SqlDbType.Date);
            parm[2].Value = SaleDate;
            parm[3] = new SqlParameter("@CompDate", SqlDbType.Date);
            parm[3].Value = CompDate;
            parm[4] = new SqlParameter("@StageNo", SqlDbType.NVarChar, 50);
            parm[4].Value = StageNo;
            parm[5] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            parm[5].Value = Project;
            parm[6] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
            parm[6].Value = AccID;
            

            // SubTotal, Tax, Total and PayDown follow the same rule as SaleNo: empty text becomes
            // NULL and any other text is converted to Money.
            parm[7] = new SqlParameter("@SubTotal", SqlDbType.Money);
            if (SubTotal != string.Empty)
                parm[7].Value = SubTotal;
            else
                parm[7].Value = DBNull.Value;


            parm[8] = new SqlParameter("@Tax", SqlDbType.Money);
            if (Tax != string.Empty)
                parm[8].Value = Tax;
            else
                parm[8].Value = DBNull.Value;


            parm[9] = new SqlParameter("@Total", SqlDbType.Money);
            if (Total != string.Empty)
                parm[9].Value = Total;
            else
                parm[9].Value = DBNull.Value;
            
            parm[10] = new SqlParameter("@chkTax", SqlDbType.Bit);
            parm[10].Value = chkTax;

            parm[11] = new SqlParameter("@PayDown", SqlDbType.Money);
            if (PayDown != string.Empty)
                parm[11].Value = PayDown;
            else
                parm[11].Value = DBNull.Value;

            // OurRef and YouRef have no empty check, so "" is sent as an empty string, not NULL.
            parm[12] = new SqlParameter("@OurRef", SqlDbType.NVarChar, 50);
            parm[12].Value = OurRef;

            parm[13] = new SqlParameter("@YouRef", SqlDbType.NVarChar, 50);
            parm[13].Value = YouRef;
            dla.ExecuteCommand("UpdateOwnerInvNo", parm);
            dla.close();
        }
       
      
        public void Delete_OwnerInv_update(string ID)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@ID", SqlDbType.Int);
            parm[0].Value = ID;
            dla.ExecuteCommand("Delete_OwnerInv_update", parm);
            dla.close();
        }
       
        
       
        /// <summary>
        /// Adds one detail line per call. SaleID and SaleNo link the line to its invoice, and empty
        /// SaleNo or Amount become NULL.
        /// </summary>
        public void AddOwnerInvDetales(string SaleID, string SaleNo, string Description, string Description1, string Description2, string Amount)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[6];
            
            parm[0] = new SqlParameter("@SaleID", SqlDbType.Int);
            parm[0].Value = SaleID;

            parm[1] = new SqlParameter("@SaleNo", SqlDbType.Int);
            if(SaleNo != string.Empty)
            parm[1].Value = SaleNo;
            else
                parm[1].Value = DBNull.Value;

            // Each of the three description fields is declared as NVarChar(100).
            parm[2] = new SqlParameter("@Description", SqlDbType.NVarChar, 100);
            parm[2].Value = Description;

            parm[3] = new SqlParameter("@Description1", SqlDbType.NVarChar, 100);
            parm[3].Value = Description1;

            parm[4] = new SqlParameter("@Description2", SqlDbType.NVarChar, 100);
            parm[4].Value = Description2;

            parm[5] = new SqlParameter("@Amount", SqlDbType.Money);
            if (Amount != string.Empty)
            parm[5].Value = Amount;
            else
                parm[5].Value = DBNull.Value;
            dla.ExecuteCommand("AddOwnerInvDetales", parm);
            dla.close();
        }
        /// <summary>
        /// Reads the stored option settings with no parameters.
        /// </summary>
        public DataTable getOwnerInvOption()
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            DataTable DT = new DataTable();
            DT = dla.SelectData("getOwnerInvOption", null);
            dla.close();
            return DT;
        }
        /// <summary>
        /// Sends eight option values to UpdateOnerInvOption. Every array slot from 0 to 7 is filled
        /// before the call.
        /// </summary>
        public void UpdateOnerInvOption(bool ChkSerial, bool chk1, bool chk2, bool chkEn, string Report, string Detels1, string Detels2, string TaxPersent)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[8];

            parm[0] = new SqlParameter("@ChkSerial", SqlDbType.Bit);
            parm[0].Value = ChkSerial;

            parm[1] = new SqlParameter("@chk1", SqlDbType.Bit);
            parm[1].Value = chk1;

            // The slots are filled out of name order: @chk2 goes in slot 3 and @Report in slot 2
            // below.
            parm[3] = new SqlParameter("@chk2", SqlDbType.Bit);
            parm[3].Value = chk2;

            parm[4] = new SqlParameter("@chkEn", SqlDbType.Bit);
            parm[4].Value = chkEn;

            parm[2] = new SqlParameter("@Report", SqlDbType.NVarChar, 50);
            parm[2].Value = Report;

            parm[5] = new SqlParameter("@Detels1", SqlDbType.NVarChar, 50);
            parm[5].Value = Detels1;

            parm[6] = new SqlParameter("@Detels2", SqlDbType.NVarChar, 50);
            parm[6].Value = Detels2;
            // The tax percentage is sent as NVarChar text, not as a number.
            parm[7] = new SqlParameter("@TaxPersent", SqlDbType.NVarChar, 50);
            parm[7].Value = TaxPersent;

            dla.ExecuteCommand("UpdateOnerInvOption", parm);
            dla.close();
        }
        /// <summary>
        /// Builds both parameters before opening the connection, then returns the table from
        /// get_last_OwnerInv_number.
        /// </summary>
        public DataTable get_last_OwnerInv_number(string Project,bool chkSerial)
        {
            DataAccessLayer dla = new DataAccessLayer();

            SqlParameter[] parm = new SqlParameter[2];
            parm[0] = new SqlParameter("@Project", SqlDbType.NVarChar, 50);
            // An empty Project is sent as NULL. For example, "" with chkSerial true sends NULL and
            // 1.
            if (Project != string.Empty)
                parm[0].Value = Project;
            else
                parm[0].Value = DBNull.Value;
            parm[1] = new SqlParameter("@chkSerial", SqlDbType.Bit);
            parm[1].Value = chkSerial;

            dla.open();
            DataTable DT = new DataTable();
            DT = dla.SelectData("get_last_OwnerInv_number", parm);
            dla.close();
            return DT;
        }
         public void DeleteOwnerInv(string ID)
        {
            DataAccessLayer dla = new DataAccessLayer();
            dla.open();
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@SaleID", SqlDbType.Int);
            parm[0].Value = ID;
            dla.ExecuteCommand("DeleteOwnerInv", parm);
            dla.close();
        }
         



    }
}
