/*
 * Wraps stored-procedure calls for company settings, restoring documents from the recycle bin,
 * voucher book selection and tree deletion, and adds an export of a DataGridView to a text file.
 * Most methods follow one sequence: create a new DataAccessLayer, open it, build a SqlParameter
 * array whose names must match the procedure's parameters, call ExecuteCommand or SelectData by
 * procedure name, then close. No connection or state is kept between calls, so the methods can be
 * called in any order. add_owner_to_rep differs: it reads the owner row and logo through get_owner
 * and get_logo, writes the logo to disk, then rewrites the Owner table through DataAccessLayer1
 * with literal SQL text.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ALTENIX.BL
{
    public partial class Gen
    {
    #region
        /// <summary>
        /// Restores one document by passing its Doc identifier to the stored procedure of the same
        /// name; what restoring does is decided inside the procedure. The restor_* methods below
        /// differ only in that name, which must match the database object character for character,
        /// misspellings included.
        /// </summary>
        public void restor_Qotation_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            // The connection is opened before any command runs and closed after the command
            // returns.
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];                           
            // NVarChar with Size 50: SqlClient sends at most 50 characters for an input parameter
            // like this, so a longer document number reaches the procedure shortened.
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);          
            parameter[0].Value = Doc;                                               
            cs.ExecuteCommand("restor_Qotation_from_recycle", parameter);             
            cs.close();                                                              
        }
        #endregion
        #region
        /// <summary>
        /// Same sequence as the quotation restore, but calls restor_delyIn_deteles_from_recycle.
        /// </summary>
        public void restor_delyIn_deteles_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer(); 
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];                           
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);          
            parameter[0].Value = Doc;                                                
            cs.ExecuteCommand("restor_delyIn_deteles_from_recycle", parameter);       
            cs.close();                                                             
        } 
        #endregion
        #region
        public void restor_contract_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];                           
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);          
            parameter[0].Value = Doc;                                                
            cs.ExecuteCommand("restor_contract_from_recycle", parameter);             
            cs.close();                                                               
        }
        #endregion
        #region
        public void restor_chicIN_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_chicIN_from_recycle", parameter);
            cs.close();
        } 
        #endregion
        #region
        public void restor_chicOut_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_chicOut_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_Sreturn_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_Sreturn_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_Preturn_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_Preturn_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_Strans_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_Strans_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_storIn_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_storIn_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_storOut_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_storOut_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        /// <summary>
        /// Same sequence as the other restores; only the procedure name changes.
        /// </summary>
        public void restor_InventorySettlement_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_InventorySettlement_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        public void restor_prodection_from_recycle(string Doc)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
            parameter[0].Value = Doc;
            cs.ExecuteCommand("restor_prodection_from_recycle", parameter);
            cs.close();
        }
        #endregion
        #region
        /// <summary>
        /// The ID goes as NVarChar text, not as a number. An empty string is sent as '' rather than
        /// NULL, unlike the single-book deletes further down.
        /// </summary>
        public void delete_owner(string ID)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
            parameter[0].Value = ID;
            cs.ExecuteCommand("delete_owner", parameter);
            cs.close();
        }
        /// <summary>
        /// Saves the whole company settings record in one call to add_owner. The bool flags are
        /// sent as Bit. ActiveChicqueAlarm, openBook, ActiveBackUp and AlarmDay arrive as strings
        /// and are sent as NVarChar, so their format is the caller's responsibility.
        /// </summary>
        public void add_owner(string CoNameArb, string CoNameEn,
            string Tel, string Fax, string AddressArb, string AddressEn,
             string PoBox, string ActiveChicqueAlarm, string AlarmDay,string openBook, string ActiveBackUp,bool chkHideSearch,
            bool chkDateNow,bool PrintAfterPost,string TaxNo,string digitAcc,string DigitStock,
            string AccDigitFormat, string StockDigitFormat,string  PrevewDB
            , bool ChkExpiryDateAlarm,string ExpiryDateAlarm,bool DocPeriodAlarm, string TaxWeb,
            bool chkStaementDefult,bool chkUpdateOp,bool chlLoadTraialBalance)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            // The array length, 27, must stay one more than the highest index used (26). A new
            // setting needs a larger array first, otherwise assigning parameter[27] throws
            // IndexOutOfRangeException.
            SqlParameter[] parameter = new SqlParameter[27];
            parameter[0] = new SqlParameter("@CoNameArb", SqlDbType.NVarChar, 100);
            parameter[0].Value = CoNameArb;
            parameter[1] = new SqlParameter("@CoNameEn", SqlDbType.NVarChar, 100);
            parameter[1].Value = CoNameEn;
            parameter[2] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
            parameter[2].Value = Tel;
            parameter[3] = new SqlParameter("@Fax", SqlDbType.NVarChar, 50);
            parameter[3].Value = Fax;
            parameter[4] = new SqlParameter("@AddressArb", SqlDbType.NVarChar, 100);
            parameter[4].Value = AddressArb;
            parameter[5] = new SqlParameter("@AddressEn", SqlDbType.NVarChar, 100);
            parameter[5].Value = AddressEn;
            parameter[6] = new SqlParameter("@PoBox", SqlDbType.NVarChar, 50);
            parameter[6].Value = PoBox;
            parameter[7] = new SqlParameter("@ActiveChicqueAlarm", SqlDbType.NVarChar, 50);
            parameter[7].Value = ActiveChicqueAlarm;
            parameter[8] = new SqlParameter("@AlarmDay", SqlDbType.NVarChar, 50);
            parameter[8].Value = AlarmDay;
            parameter[9] = new SqlParameter("@openBook", SqlDbType.NVarChar, 50);
            parameter[9].Value = openBook;
            
            parameter[10] = new SqlParameter("@ActiveBackUp", SqlDbType.NVarChar, 50);
            parameter[10].Value = ActiveBackUp;
            // A Bit parameter takes the C# bool directly: true is stored as 1 and false as 0.
            parameter[11] = new SqlParameter("@chkHideSearch", SqlDbType.Bit);
            parameter[11].Value = chkHideSearch;
            parameter[12] = new SqlParameter("@chkDateNow", SqlDbType.Bit);
            parameter[12].Value = chkDateNow;
            

            parameter[13] = new SqlParameter("@PrintAfterPost", SqlDbType.Bit);
            parameter[13].Value = PrintAfterPost;
            parameter[14] = new SqlParameter("@TaxNo", SqlDbType.NVarChar, 50);
            parameter[14].Value = TaxNo;
            parameter[15] = new SqlParameter("@digitAcc", SqlDbType.NVarChar, 50);
            parameter[15].Value = digitAcc;
            parameter[16] = new SqlParameter("@DigitStock", SqlDbType.NVarChar, 50);
            parameter[16].Value = DigitStock;

            parameter[17] = new SqlParameter("@AccDigitFormat", SqlDbType.NVarChar, 50);
            parameter[17].Value = AccDigitFormat;
            parameter[18] = new SqlParameter("@StockDigitFormat", SqlDbType.NVarChar, 50);
            parameter[18].Value = StockDigitFormat;
            parameter[19] = new SqlParameter("@PrevewDB", SqlDbType.NVarChar, 50);
            parameter[19].Value = PrevewDB;

            parameter[20] = new SqlParameter("@ChkExpiryDateAlarm", SqlDbType.Bit);
            parameter[20].Value = ChkExpiryDateAlarm;
            parameter[21] = new SqlParameter("@ExpiryDateAlarm", SqlDbType.NVarChar, 50);
            parameter[21].Value = ExpiryDateAlarm;
            parameter[22] = new SqlParameter("@DocPeriodAlarm", SqlDbType.Bit);
            parameter[22].Value = DocPeriodAlarm;
            // TaxWeb is allowed 100 characters, like the names and addresses; the other text
            // settings are limited to 50.
            parameter[23] = new SqlParameter("@TaxWeb", SqlDbType.NVarChar, 100);
            parameter[23].Value = TaxWeb;

            parameter[24] = new SqlParameter("@chkStaementDefult", SqlDbType.Bit);
            parameter[24].Value = chkStaementDefult;
            parameter[25] = new SqlParameter("@chkUpdateOp", SqlDbType.Bit);
            parameter[25].Value = chkUpdateOp;
            parameter[26] = new SqlParameter("@chlLoadTraialBalance", SqlDbType.Bit);
            parameter[26].Value = chlLoadTraialBalance;

            cs.ExecuteCommand("add_owner", parameter);
            cs.close();
        }
        /// <summary>
        /// Stores the logo bytes as an Image parameter. add_owner_to_rep later expects get_logo to
        /// return exactly these bytes in the first column of the first row.
        /// </summary>
        public void Add_logo(byte[] Logo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Logo", SqlDbType.Image);
            parameter[0].Value = Logo;
            cs.ExecuteCommand("Add_logo", parameter);
            cs.close();
        }
        /// <summary>
        /// SelectData gets null because get_logo takes no parameters. The DataTable created here is
        /// replaced by the result, which stays in memory after the connection closes.
        /// </summary>
        public DataTable get_logo()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            DataTable t = new DataTable();
            t = cs.SelectData("get_logo", null);
            cs.close();
            return t;
        }
        /// <summary>
        /// The folder path may be up to 500 characters, wider than any other text parameter here.
        /// </summary>
        public void update_sharing_folder(string SharingFolder)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@SharingFolder", SqlDbType.NVarChar, 500);
            parameter[0].Value = SharingFolder;
            cs.ExecuteCommand("update_sharing_folder", parameter);
            cs.close();
        }

        /// <summary>
        /// Updates only the PrevewDB setting, the same value add_owner sends in slot 19, without
        /// resending the rest of the record.
        /// </summary>
        public void UpdatePrevewDB(string PrevewDB)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@PrevewDB", SqlDbType.NVarChar, 50);
            parameter[0].Value = PrevewDB;
            cs.ExecuteCommand("UpdatePrevewDB", parameter);
            cs.close();
        }
        /// <summary>
        /// add_owner_to_rep reads this table by position, not by name. It uses columns 0 to 6 for
        /// names, phone, fax, addresses and PoBox and column 15 for the tax number, so the
        /// procedure's column order must stay fixed.
        /// </summary>
        public DataTable get_owner()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            DataTable t = new DataTable();
            t = cs.SelectData("get_owner", null);
            cs.close();
            return t;
        }
        /// <summary>
        /// Writes the grid's visible columns as tab-separated text: one header line, then one line
        /// per row. Every value is followed by a tab, and every line ends with CRLF. For visible
        /// columns Name and Qty and one row Pen, 3 the file holds "Name\tQty\t\r\n" followed by
        /// "Pen\t3\t\r\n". The whole text is built in memory and then written in one call.
        /// </summary>
        public void ToCsV( DataGridView dGV, string filename)
        {
            string stOutput = "";
            // Export titles:
            string sHeaders = "";
            // Headers and cells are both filtered on Visible so they stay aligned; a hidden column
            // is left out of both.
            for (int j = 0; j < dGV.Columns.Count; j++)
                if (dGV.Columns[j].Visible)
                    sHeaders = sHeaders.ToString() + Convert.ToString(dGV.Columns[j].HeaderText) + "\t";
            stOutput +=  sHeaders + "\r\n";
            // Export data.
            for (int i = 0; i < dGV.RowCount; i++)
            {
                string stLine = "";
                for (int j = 0; j < dGV.Rows[i].Cells.Count; j++)
                    if (dGV.Rows[i].Cells[j].Visible)
                        stLine = stLine.ToString() + Convert.ToString(dGV.Rows[i].Cells[j].Value) + "\t";
                stOutput +=  stLine + "\r\n";
            }
            // Encoding.GetEncoding(1256) selects the code page used for the bytes. Only the
            // GetBytes output is written, so the file gets no byte-order mark.
            Encoding utf16 = Encoding.GetEncoding(1256);
            byte[] output = utf16.GetBytes(stOutput);
            // FileMode.Create replaces any existing file with the same name.
            FileStream fs = new FileStream(filename, System.IO.FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);
            w.Write(output, 0, output.Length); //write the encoded file
            w.Flush();
            // Closing the BinaryWriter also closes fs, so the fs.Close call that follows has no
            // further effect.
            w.Close();
            fs.Close();
        }
        /// <summary>
        /// Returns the books for voucher type VBook. The parameter is built before the connection
        /// opens; that order does not matter, because the parameter is only an object until
        /// SelectData runs.
        /// </summary>
        public DataTable get_books(string VBook)
        {
            DataAccessLayer cs = new DataAccessLayer();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[0].Value = VBook;
            cs.open();
            DataTable t = new DataTable();
            t = cs.SelectData("get_books",parameter);
            cs.close();
            return t;
        }
        /// <summary>
        /// Despite the name, this runs a command through ExecuteCommand and returns nothing. BookNo
        /// and StartNo go as Int, while updat_selected_book sends its BookNo as NVarChar text.
        /// </summary>
        public void select_books(string VBook,int BookNo,string BookName,int StartNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[4];
            parameter[0] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[0].Value = VBook;
            parameter[1] = new SqlParameter("@BookNo", SqlDbType.Int);
            parameter[1].Value = BookNo;
            parameter[2] = new SqlParameter("@BookName", SqlDbType.NVarChar, 50);
            parameter[2].Value = BookName;
            parameter[3] = new SqlParameter("@StartNo", SqlDbType.Int );
            parameter[3].Value = StartNo;

            cs.ExecuteCommand("select_books", parameter);
            cs.close();
        }
        /// <summary>
        /// Only the colour integer is sent; update_co_name later supplies the name, period and
        /// colour.
        /// </summary>
        public void add_co_name(int Color)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@color", SqlDbType.Int);
            parameter[0].Value = Color;
            cs.ExecuteCommand("add_co_name",parameter);
            cs.close();
        }
        /// <summary>
        /// Takes no input; null is passed because delete_co_name has no parameters.
        /// </summary>
        public void delete_co_name()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_co_name", null);
            cs.close();
        }
        /// <summary>
        /// SqlDbType.Date keeps only the calendar day, so any time of day in Date is dropped.
        /// </summary>
        public void UpdateOpeningDate(DateTime Date)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Date", SqlDbType.Date);
            parameter[0].Value = Date;
            cs.ExecuteCommand("UpdateOpeningDate", parameter);
            cs.close();
        }
        /// <summary>
        /// StartDate and EndDate are both sent as Date and keep only their day. CoName may be up to
        /// 200 characters.
        /// </summary>
        public void update_co_name(string CoName, DateTime StartDate,DateTime EndDate ,int color)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[4];
            parameter[0] = new SqlParameter("@CoName", SqlDbType.NVarChar, 200);
            parameter[0].Value = CoName;
            parameter[1] = new SqlParameter("@StartDate", SqlDbType.Date);
            parameter[1].Value = StartDate;
            parameter[2] = new SqlParameter("@EndDate", SqlDbType.Date);
            parameter[2].Value = EndDate;
            parameter[3] = new SqlParameter("@color", SqlDbType.Int);
            parameter[3].Value = color;
            
            cs.ExecuteCommand("update_co_name", parameter);
            cs.close();
        }
        /// <summary>
        /// Reads through a new connection, like get_owner, and returns the table after closing it.
        /// </summary>
        public DataTable get_co_name()
        {
            DataAccessLayer cs =new DataAccessLayer();
            cs.open();
            DataTable t = new DataTable();
            t = cs.SelectData("get_co_name",null);
            cs.close();
            return t;
        }
     
        /// <summary>
        /// Copies the owner details and logo into the Owner table reached through DataAccessLayer1.
        /// It first fetches both tables, then writes the logo bytes to logo.png, then replaces
        /// every Owner row with one row built from the fetched values and the logo path.
        /// </summary>
        public void add_owner_to_rep()
        {
            // A separate Gen instance performs the two reads; get_logo and get_owner use no
            // instance data, so the result matches calling them on this instance.
            Gen gn = new Gen();
            DataTable dt1 = new DataTable();
            dt1 = gn.get_logo();

            DataTable dt2 = new DataTable();
            dt2 = gn.get_owner();
            string PicPath = "";
            // Any earlier logo.png is removed first, so a missing logo this time does not leave an
            // old image in place. A failure to delete is ignored.
            try
            {
                if (File.Exists("logo.png"))
                    File.Delete("logo.png");
            }
            catch { }
            try
            {
                // Rows[0] throws when get_logo returns no rows. The empty catch then skips
                // writing, which has the same effect as a NULL logo.
                if (dt1.Rows[0][0] != System.DBNull.Value)
                {
                    // The cast assumes the column holds binary data. The bytes are copied
                    // unchanged into logo.png, resolved against the current working directory.
                    byte[] Logo = (byte[])dt1.Rows[0][0];
                     MemoryStream ms = new MemoryStream(Logo);
                    FileStream fs = new FileStream("logo.png", FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();
                }
            }
            catch { }
            try
            {
                // The stored path is built from the application base directory, while the file was
                // written relative to the working directory; the two match only when the program
                // runs from its base directory. The path is stored even when no logo file was
                // written.
                PicPath = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
            }
            catch { }
            // Unlike dt1, dt2 is read outside any try. If the owner table is empty, Rows[0] throws
            // here, before DELETE runs, and Owner is left untouched.
            string CoNameArb = dt2.Rows[0][0].ToString();
            string CoNameEn = dt2.Rows[0][1].ToString();
            string Tel = dt2.Rows[0][2].ToString();
            string Fax = dt2.Rows[0][3].ToString();
            string AddressArb = dt2.Rows[0][4].ToString();
            string AddressEn = dt2.Rows[0][5].ToString();
            string PoBox = dt2.Rows[0][6].ToString();

            // The tax number is read from column 15, not from the column after PoBox.
            string OwnerTaxNo = dt2.Rows[0][15].ToString();
            // A blank field becomes a single space, so none of the inserted text values is an
            // empty string.
            if (CoNameArb == string.Empty) CoNameArb = " ";
            if (CoNameEn == string.Empty) CoNameEn = " ";
            if (Tel == string.Empty) Tel = " ";
            if (Fax == string.Empty) Fax = " ";
            if (AddressArb == string.Empty) AddressArb = " ";
            if (AddressEn == string.Empty) AddressEn = " ";
            if (PoBox == string.Empty) PoBox = " ";

            if (OwnerTaxNo == string.Empty) OwnerTaxNo = " ";
            // DataAccessLayer1 runs literal SQL text rather than a procedure name. It is a
            // different class from the DataAccessLayer used everywhere else in this file.
            DataAccessLayer1 cs = new DataAccessLayer1();
            cs.open();
            // Deleting every row first leaves Owner with only the row inserted next. If the INSERT
            // fails after this, the table stays empty.
            cs.ExecuteCommand("DELETE FROM Owner");
          // Values are placed inside quoted literals with each ' doubled, so O'Hara is sent as
          // 'O''Hara'. The user setting is prefixed with "" so that a null setting becomes an
          // empty string before Replace is called.
          cs.ExecuteCommand("INSERT INTO Owner(CoNameArb,CoNameEn,Tel,Fax,AddressArb,AddressEn,PoBox,OwnerTaxNo,CurrentUser,Logo)VALUES" +
              "('" + CoNameArb.Replace("'", "''") + "','" + CoNameEn.Replace("'", "''") + "','" + Tel.Replace("'", "''") + "','" + Fax.Replace("'", "''") + "','" + AddressArb.Replace("'", "''") + "','" + AddressEn.Replace("'", "''") + "','" + PoBox.Replace("'", "''") + "'" +
               ",'" + OwnerTaxNo.Replace("'", "''") + "','" + ("" + Properties.Settings.Default.User).Replace("'", "''") + "','" + PicPath.Replace("'", "''") + "')");
            cs.close();
        }
        /// <summary>
        /// An empty EntBookNo is sent as DBNull, so the procedure receives NULL instead of ''. The
        /// other single-book deletes map empty input the same way, while the delete_all_* variants
        /// send the string as given, empty string included.
        /// </summary>
        public void delete_ent_book(string EntBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@EntBookNo", SqlDbType.NVarChar, 50);
            if(EntBookNo !=string.Empty)
            parameter[0].Value = EntBookNo;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_ent_book", parameter);
            cs.close();
        }
        /// <summary>
        /// Sends PayNotBookNo unchanged; an empty string reaches the procedure as '' rather than
        /// NULL.
        /// </summary>
        public void delete_all_pay_not_Book(string PayNotBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@PayNotBookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value = PayNotBookNo;

            cs.ExecuteCommand("delete_all_pay_not_Book", parameter);
            cs.close();
        }
        /// <summary>
        /// Empty input becomes NULL, as in delete_ent_book.
        /// </summary>
        public void delete_pay_not_Book(string PayNotBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@PayNotBookNo", SqlDbType.NVarChar, 50);
            if (PayNotBookNo != string.Empty)
                parameter[0].Value = PayNotBookNo;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_pay_not_Book", parameter);
            cs.close();
        }
        public void delete_ChicIn_Book(string  Book)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            if (Book != string.Empty)
                parameter[0].Value = Book;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_ChicIn_Book", parameter);
            cs.close();
        }
        /// <summary>
        /// Same as delete_ChicIn_Book, but calls delete_ChicOut_Book.
        /// </summary>
        public void delete_ChicOut_Book(string Book)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@Book", SqlDbType.NVarChar, 50);
            if (Book != string.Empty)
                parameter[0].Value = Book;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_ChicOut_Book", parameter);
            cs.close();
        }
        /// <summary>
        /// Empty RecNotBookNo becomes NULL; delete_all_rec_not_book below passes it unchanged.
        /// </summary>
        public void delete_rec_not_book(string RecNotBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            if (RecNotBookNo != string.Empty)
                parameter[0].Value = RecNotBookNo;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_rec_not_book", parameter);
            cs.close();
        }
        /// <summary>
        /// No empty-string check is made, so '' is sent as a real value.
        /// </summary>
        public void delete_all_rec_not_book(string RecNotBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@RecNotBookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value = RecNotBookNo;

            cs.ExecuteCommand("delete_all_rec_not_book", parameter);
            cs.close();
        }

        
        /// <summary>
        /// delete_acc_tree, delete_cost_tree and delete_prj_tree take no input and pass null for
        /// the parameter array.
        /// </summary>
        public void delete_acc_tree()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_acc_tree", null);
            cs.close();
        }
        public void delete_cost_tree()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_cost_tree", null);
            cs.close();
        }
        public void delete_prj_tree()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_prj_tree", null);
            cs.close();
        }
        /// <summary>
        /// Both values go as NVarChar(50), so BookNo is sent as text here even though select_books
        /// sends it as Int.
        /// </summary>
        public void updat_selected_book(string BookNo, string VBook)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[2];

            parameter[0] = new SqlParameter("@BookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value = BookNo;
            parameter[1] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[1].Value =VBook ;
            cs.ExecuteCommand("updat_selected_book", parameter);
            cs.close();
        }

        /// <summary>
        /// Counterpart of delete_ent_book, without the empty-to-NULL mapping.
        /// </summary>
        public void delete_all_ent_book(string EntBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@EntBookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value= EntBookNo; 
            cs.ExecuteCommand("delete_all_ent_book", parameter);
            cs.close();
        }

        /// <summary>
        /// Takes no input; the procedure alone decides which rows are affected.
        /// </summary>
        public void delete_all_cash_no()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_all_cash_no", null);
            cs.close();
        }

        /// <summary>
        /// Parameterless, like delete_all_cash_no.
        /// </summary>
        public void delete_cash_date()
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            cs.ExecuteCommand("delete_cash_date", null);
            cs.close();
        }

        /// <summary>
        /// Only VBook is sent, with no book number, unlike updat_selected_book.
        /// </summary>
        public void updat_all_selected_book_voucher( string VBook)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];

            parameter[0] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[0].Value = VBook;
            cs.ExecuteCommand("updat_all_selected_book_voucher", parameter);
            cs.close();
        }

        /// <summary>
        /// update_all_selected and update_all_selected1 send the same single VBook parameter and
        /// differ only in the procedure they call.
        /// </summary>
        public void update_all_selected(string VBook)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];

            parameter[0] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[0].Value = VBook;
            cs.ExecuteCommand("update_all_selected", parameter);
            cs.close();
        }

        public void update_all_selected1(string VBook)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];

            parameter[0] = new SqlParameter("@VBook", SqlDbType.NVarChar, 50);
            parameter[0].Value = VBook;
            cs.ExecuteCommand("update_all_selected1", parameter);
            cs.close();
        }

        /// <summary>
        /// Sends DelyBookNo unchanged, empty string included.
        /// </summary>
        public void delete_all_dely_book(string DelyBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value = DelyBookNo;

            cs.ExecuteCommand("delete_all_dely_book", parameter);
            cs.close();
        }
        /// <summary>
        /// Empty DelyBookNo becomes NULL, matching the other single-book deletes.
        /// </summary>
        public void delete_dely_book(string DelyBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@DelyBookNo", SqlDbType.NVarChar, 50);
            if (DelyBookNo != string.Empty)
                parameter[0].Value = DelyBookNo;
            else parameter[0].Value = System.DBNull.Value;
            cs.ExecuteCommand("delete_dely_book", parameter);
            cs.close();
        }

        /// <summary>
        /// Sends PruchBookNo unchanged; it has no empty-to-NULL mapping.
        /// </summary>
        public void delete_all_pruch_book(string PruchBookNo)
        {
            DataAccessLayer cs = new DataAccessLayer();
            cs.open();
            SqlParameter[] parameter = new SqlParameter[1];
            parameter[0] = new SqlParameter("@PruchBookNo", SqlDbType.NVarChar, 50);
            parameter[0].Value = PruchBookNo;

            cs.ExecuteCommand("delete_all_pruch_book", parameter);
            cs.close();
        }
        #endregion
    }
}
