/*
 * Wraps calls to named stored procedures for the business layer and adds two UI helpers: a
 * background loader that fills lookup tables on the main form, and a column-sum popup for grids.
 * Nearly every data method follows one pattern. It builds a fresh DataAccessLayer and fills an
 * array of typed SqlParameters. It then opens, calls SelectData for a DataTable or ExecuteCommand
 * when no result is read, and closes, so no connection is shared between calls. A few methods map
 * empty strings to DBNull or a fixed fallback, and the login lookups pass the password through
 * ALTENIXLicense.Encrypt first. The popup fields are the only instance state, shared by col_sum
 * and the two grid handlers that close the popup.
 */
using System;
using System.Linq;

namespace ALTENIX.BL
{
    public partial class Gen
    {
        /// <summary>
        /// Popup built by col_sum and replaced on each call; the mouse-leave and Escape handlers
        /// close whichever popup this field holds when they fire.
        /// </summary>
        private PopupControl.Popup gridToolTip;
        /// <summary>
        /// Content control hosted in gridToolTip. col_sum writes the formatted sum into its first
        /// child and the caption into its second, so it must expose at least two child controls in
        /// that order.
        /// </summary>
        private PL.GridToolTip gridCustomToolTip;
        /// <summary>
        /// Sets the wait cursor and runs loadCard on a new thread, returning at once without
        /// waiting for the load. A new Thread is a foreground thread by default, so the process
        /// stays alive until loadCard ends. The cursor is not reset here.
        /// </summary>
        public void call_Load_card()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Threading.Thread T = new System.Threading.Thread(loadCard);
            T.Start();
        }
        /// <summary>
        /// Sends a document key and two bit flags to the UpdateCostSedeEntry procedure and reads
        /// nothing back. The declared NVarChar size of 50 caps the key text that is sent.
        /// </summary>
        public void UpdateCostSedeEntry(string Doc, bool DescEffect, bool DescEffectValue)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[3];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc",System.Data.SqlDbType.NVarChar,50);
            _Parameter[0].Value = Doc;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@DescEffect", System.Data.SqlDbType.Bit);
            _Parameter[1].Value = DescEffect;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@DescEffectValue", System.Data.SqlDbType.Bit);
            _Parameter[2].Value = DescEffectValue;

            db_con.open();
            db_con.ExecuteCommand("UpdateCostSedeEntry", _Parameter);

            db_con.close();

        }
        /// <summary>
        /// Fills the main form's cached lookup tables by querying through the records, Project,
        /// Product and Coast classes, writing straight into the frmMain.get_main instance. When
        /// started from call_Load_card it runs off the UI thread. The assignments run in order, and
        /// the catch discards any exception. If one query throws, the properties assigned before it
        /// hold fresh data and the rest keep whatever they held before.
        /// </summary>
        public void loadCard()
        {
            try
            {
                BL.records acc = new records();
                BL.Project project = new Project();
                BL.Product product = new Product();
                BL.Coast cost = new Coast();


                ALTENIX.PL.frmMain.get_main.AccCard = acc.get_acc_name();
                ALTENIX.PL.frmMain.get_main.Remarks = acc.get_remarks();
                ALTENIX.PL.frmMain.get_main.AccCardEN = acc.get_acc_name_EN();

                ALTENIX.PL.frmMain.get_main.prjCard = project.get_all_prj_gen_search("");
                ALTENIX.PL.frmMain.get_main.PrdCard = product.get_prd();
                ALTENIX.PL.frmMain.get_main.PrdCardEN = product.get_prd_en();
                ALTENIX.PL.frmMain.get_main.CostCard = cost.get_coast_search("");

               


                ALTENIX.PL.frmMain.get_main.taxDT = product.get_prd_Tax_cheked();
                ALTENIX.PL.frmMain.get_main.CostBySerialDT = product.getCostBySerial();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns the rows of the parameterless recycle procedure. The empty DataTable created
        /// first is replaced by the table SelectData returns, so the caller gets SelectData's
        /// result; the other query methods below use the same sequence.
        /// </summary>
        public System.Data.DataTable recycle()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("recycle", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Parameterless query with the same open, select, close sequence as recycle.
        /// </summary>
        public System.Data.DataTable PrjPostMaintanance()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("PrjPostMaintanance", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Parameterless query; the result goes back to the caller without any filtering here.
        /// </summary>
        public System.Data.DataTable DocPeriodAlarm()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("DocPeriodAlarm", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sums the numeric values in the grid's selection, shows the total in a popup anchored at
        /// the current cell, and copies the raw total to the clipboard. The previous popup is
        /// closed and a new one built before anything else, so even an empty grid ends with the old
        /// popup gone. Text that fails decimal.TryParse counts as zero. For example, "10", "n/a"
        /// and "2.5" give 12.5 under a culture that uses a period as decimal separator.
        /// </summary>
        public void col_sum(System.Windows.Forms.DataGridView dgv)
        {
            if (gridToolTip != null) gridToolTip.Close();
            gridToolTip = new PopupControl.Popup(gridCustomToolTip = new PL.GridToolTip());
            // With AutoClose and FocusOnOpen off, the grid keeps focus and the popup stays open
            // until one of the handlers below closes it.
            gridToolTip.AutoClose = false;
            gridToolTip.FocusOnOpen = false;
            gridToolTip.ShowingAnimation = gridToolTip.HidingAnimation = PopupControl.PopupAnimations.Slide |
                PopupControl.PopupAnimations.LeftToRight;


            int c = 0;
            int r = 0;
            decimal d = Convert.ToDecimal(0);
            string s1 = "0";
            decimal y;
            bool valueissure;

            // Focus is requested before the empty-row check, so it happens even when the method
            // returns early.
            dgv.Focus();

            // With no rows there is nothing to sum; the new popup exists but is never shown.
            if (dgv.Rows.Count == 0) return;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The current cell sets the column whose header labels the total and the cell the
            // popup is anchored to. In full-row mode it is also the column read from each selected
            // row.
            c = dgv.CurrentCell.ColumnIndex;
            r = dgv.CurrentCell.RowIndex;
            d = Convert.ToDecimal(0);
            s1 = "0";

            // These handlers are attached to the grid during this call. Each one closes the popup
            // held in gridToolTip at the moment the event fires.
            dgv.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            dgv.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgv_PreviewKeyDown);

            // In full-row selection only column c of each selected row is summed, using
            // FormattedValue so the text matches what the grid displays. decimal.TryParse with
            // default styles accepts thousands separators, so "1,234.50" parses under an en-US
            // style culture.
            if (dgv.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect)
            {
                foreach (System.Windows.Forms.DataGridViewRow r1 in dgv.SelectedRows)
                {
                    s1 = r1.Cells[c].FormattedValue.ToString();
                    valueissure = decimal.TryParse(s1, out y);
                    if (!valueissure) s1 = "0";
                    d = d + System.Convert.ToDecimal(s1);
                }
            }
            // In any other selection mode every selected cell counts, whatever its column. The raw
            // Value is turned into text with Convert.ToString, which gives an empty string, and so
            // zero, for null or DBNull.
            if (!(dgv.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect))
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
                {
                    s1 = System.Convert.ToString(cell.Value);
                    valueissure = decimal.TryParse(s1, out y);
                    if (!valueissure) s1 = "0";
                    d = d + System.Convert.ToDecimal(s1);
                }
            }

            // The fraction part of the custom format is taken from column 18 of the first row of
            // get_owner()'s table. If that cell holds "00", the format becomes {0:#,0.00} and a
            // sum of 1234.5 displays as 1,234.50.
            gridCustomToolTip.Controls[0].Text = System.Convert.ToString(string.Format("{0:#,0." + get_owner().Rows[0][18].ToString() + "}", System.Convert.ToDecimal(d.ToString())));
            // The second child gets a fixed label followed by the header text of the current
            // column.
            gridCustomToolTip.Controls[1].Text = "مجموع العامود " + dgv.Columns[c].HeaderText.ToString();
            // Only when the popup is not visible is it shown over the current cell and the sum
            // copied. The clipboard receives d.ToString() at full precision, not the rounded
            // display text.
            if (!gridToolTip.Visible)
            {
                // With cutOverflow set to true, the rectangle is clipped to the visible part of
                // the cell.
                System.Drawing.Rectangle r1 = dgv.GetCellDisplayRectangle(c, r, true);
                gridToolTip.Show(dgv, r1);
                System.Windows.Forms.Clipboard.SetText(d.ToString());
            }


        }

        /// <summary>
        /// Closes the popup when the mouse leaves any cell of a grid wired by col_sum, so moving to
        /// another cell hides it.
        /// </summary>
        private void dgv_CellMouseLeave(object sender,
            System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.gridToolTip.Close();
        }
        /// <summary>
        /// Only Escape closes the popup; other keys leave it open.
        /// </summary>
        private void dgv_PreviewKeyDown(object sender,
        System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.gridToolTip.Close();
        }
        /// <summary>
        /// Parameterless query returning the get_userTerminal_OnLine rows unchanged.
        /// </summary>
        public System.Data.DataTable get_userTerminal_OnLine()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_userTerminal_OnLine", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Passes a table name, declared at 50 characters, to get_col_to_update as a parameter
        /// value and returns the procedure's rows.
        /// </summary>
        public System.Data.DataTable get_col_to_update(string Table)
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Table", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Table;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_col_to_update", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sends two database names, each declared at 100 characters, to UpdateDefValue and returns
        /// whatever table that procedure produces.
        /// </summary>
        public System.Data.DataTable UpdateDefValue(string UpdateDB,string TargetDB)
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[2];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@UpdateDB", System.Data.SqlDbType.NVarChar, 100);
            _Parameter[0].Value = UpdateDB;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@TargetDB", System.Data.SqlDbType.NVarChar, 100);
            _Parameter[1].Value = TargetDB;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("UpdateDefValue", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Builds the filter for get_user_terminal_log. An empty user name becomes DBNull, and both
        /// dates become DBNull whenever chkDate on the frmUserTerminalLog instance is unchecked.
        /// Because that checkbox is read here, the form instance must exist even when the caller
        /// wants no date filter.
        /// </summary>
        public System.Data.DataTable get_user_terminal_log(string UserName,DateTime date1, DateTime date2)
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[3];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            if (UserName != string.Empty)
                _Parameter[0].Value = UserName;
            else
                _Parameter[0].Value = DBNull.Value;


            // SqlDbType.Date sends only the date part, so any time of day in date1 or date2 is
            // dropped.
            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@date1", System.Data.SqlDbType.Date);
            if (PL.frmUserTerminalLog.get_statment.chkDate.Checked)
                _Parameter[1].Value = date1;
            else
                _Parameter[1].Value = DBNull.Value;


            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@date2", System.Data.SqlDbType.Date);
            // The same checkbox is read again for date2, so both dates are either sent together or
            // both null.
            if (PL.frmUserTerminalLog.get_statment.chkDate.Checked)
                _Parameter[2].Value = date2;
            else
                _Parameter[2].Value = DBNull.Value;


            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_user_terminal_log", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sends a path, declared at 1000 characters, to Get_DB_name_from_Backup; this method does
        /// not open the file itself.
        /// </summary>
        public System.Data.DataTable Get_DB_name_from_Backup(string Path)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Path", System.Data.SqlDbType.NVarChar, 1000);
            _Parameter[0].Value = Path;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("Get_DB_name_from_Backup", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Parameterless query; the returned table is passed through unchanged.
        /// </summary>
        public System.Data.DataTable get_min_max_op_date()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_min_max_op_date", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sends a column definition to alter_table. An empty Data_Type is replaced by "image" and
        /// an empty Column_default by DBNull, while IS_NULLABLE passes through unchanged. A null
        /// argument is not equal to string.Empty, so it skips these substitutions.
        /// </summary>
        public System.Data.DataTable alter_table(string Table, string Col, string Data_Type, string IS_NULLABLE, string Column_default)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[5];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Table", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Table;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@Col", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[1].Value = Col;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@Data_Type", System.Data.SqlDbType.NVarChar, 50);

            if (Data_Type!=string.Empty)
                _Parameter[2].Value = Data_Type;
            else
                _Parameter[2].Value ="image";

            _Parameter[3] = new System.Data.SqlClient.SqlParameter("@IS_NULLABLE", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[3].Value = IS_NULLABLE;

            _Parameter[4] = new System.Data.SqlClient.SqlParameter("@Column_default", System.Data.SqlDbType.NVarChar, 50);

            if (Column_default != string.Empty)
                _Parameter[4].Value = Column_default;
            else
                _Parameter[4].Value = DBNull.Value;


            db_con.open();
           
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("alter_table", _Parameter);

            db_con.close();

            return dt;

        }

        /// <summary>
        /// Builds the same five parameters with the same substitutions as alter_table, but calls
        /// the Apply_DefVal procedure. The two methods share no helper, so a change to the
        /// parameter rules in one is not picked up by the other.
        /// </summary>
        public System.Data.DataTable Apply_DefVal(string Table, string Col, string Data_Type, string IS_NULLABLE, string Column_default)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[5];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Table", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Table;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@Col", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[1].Value = Col;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@Data_Type", System.Data.SqlDbType.NVarChar, 50);

            if (Data_Type != string.Empty)
                _Parameter[2].Value = Data_Type;
            else
                _Parameter[2].Value = "image";

            _Parameter[3] = new System.Data.SqlClient.SqlParameter("@IS_NULLABLE", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[3].Value = IS_NULLABLE;

            _Parameter[4] = new System.Data.SqlClient.SqlParameter("@Column_default", System.Data.SqlDbType.NVarChar, 50);

            if (Column_default != string.Empty)
                _Parameter[4].Value = Column_default;
            else
                _Parameter[4].Value = DBNull.Value;

            db_con.open();

            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("Apply_DefVal", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Parameterless read of the print settings that update_print_option writes through its own
        /// procedure.
        /// </summary>
        public System.Data.DataTable get_print_option()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

           

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_print_option", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Saves print settings through update_print_option, opening the connection before the
        /// parameters are built. LogoHight and LogoWidth arrive as strings but are bound to Int
        /// parameters. They are converted when the command runs, so they must hold integer text
        /// such as "120", or execution fails.
        /// </summary>
        public void update_print_option(bool chkTel, bool chkFax, bool chkBox, bool chkAddress, bool chkTax, bool chkFirstPage,bool printLogo,string LogoHight,string LogoWidth)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[9];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@chkTel", System.Data.SqlDbType.Bit);
            _Parameter[0].Value = chkTel;


            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@chkFax", System.Data.SqlDbType.Bit);
            _Parameter[1].Value = chkFax;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@chkBox", System.Data.SqlDbType.Bit);
            _Parameter[2].Value = chkBox;

            _Parameter[3] = new System.Data.SqlClient.SqlParameter("@chkAddress", System.Data.SqlDbType.Bit);
            _Parameter[3].Value = chkAddress;

            _Parameter[4] = new System.Data.SqlClient.SqlParameter("@chkTax", System.Data.SqlDbType.Bit);
            _Parameter[4].Value = chkTax;


            _Parameter[5] = new System.Data.SqlClient.SqlParameter("@chkFirstPage", System.Data.SqlDbType.Bit);
            _Parameter[5].Value = chkFirstPage;

            _Parameter[6] = new System.Data.SqlClient.SqlParameter("@printLogo", System.Data.SqlDbType.Bit);
            _Parameter[6].Value = printLogo;

            _Parameter[7] = new System.Data.SqlClient.SqlParameter("@LogoHight", System.Data.SqlDbType.Int);
            _Parameter[7].Value = LogoHight;

            _Parameter[8] = new System.Data.SqlClient.SqlParameter("@LogoWidth", System.Data.SqlDbType.Int);
            _Parameter[8].Value = LogoWidth;

            db_con.ExecuteCommand("update_print_option", _Parameter);
            db_con.close();
        }
        /// <summary>
        /// Parameterless read through get_admin_option; the table goes back unchanged.
        /// </summary>
        public System.Data.DataTable get_admin_option()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_admin_option", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Parameterless query through post_maintance, same sequence as the other reads.
        /// </summary>
        public System.Data.DataTable post_maintance()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("post_maintance", null);


            db_con.close();

            return dt;

        }
        /// <summary>
        /// Saves six bit flags and LNo, declared at 50 characters, through update_admin_option.
        /// Each parameter is named, so its position in the array does not affect binding.
        /// </summary>
        public void update_admin_option(bool chkJunPass,bool chkInsertDate, bool chkPrintUnPost, 
            bool chkPrintMultiCopy, bool chkJunkDB, string LNo,bool chkAllowDupAcc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[7];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@chkJunPass", System.Data.SqlDbType.Bit);
            _Parameter[0].Value = chkJunPass;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@chkInsertDate", System.Data.SqlDbType.Bit);
            _Parameter[1].Value = chkInsertDate;


            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@chkPrintUnPost", System.Data.SqlDbType.Bit);
            _Parameter[2].Value = chkPrintUnPost;


            _Parameter[3] = new System.Data.SqlClient.SqlParameter("@chkPrintMultiCopy", System.Data.SqlDbType.Bit);
            _Parameter[3].Value = chkPrintMultiCopy;

            _Parameter[4] = new System.Data.SqlClient.SqlParameter("@chkJunkDB", System.Data.SqlDbType.Bit);
            _Parameter[4].Value = chkJunkDB;

            _Parameter[5] = new System.Data.SqlClient.SqlParameter("@LNo", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[5].Value = LNo;

            _Parameter[6] = new System.Data.SqlClient.SqlParameter("@chkAllowDupAcc", System.Data.SqlDbType.Bit);
            _Parameter[6].Value = chkAllowDupAcc;

            db_con.ExecuteCommand("update_admin_option", _Parameter);
            db_con.close();
        }

        /// <summary>
        /// Calls set_Vocher_printed with a voucher key and an ID. The ID string is bound to an Int
        /// parameter, so it must hold integer text when the command runs.
        /// </summary>
        public void set_Vocher_printed(string Vocher,string ID)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[2];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Vocher", System.Data.SqlDbType.NVarChar,50);
            _Parameter[0].Value =Vocher;


            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int);
            _Parameter[1].Value = ID;


            db_con.ExecuteCommand("set_Vocher_printed", _Parameter);
            db_con.close();
        }
        /// <summary>
        /// Stores a document key, a date and a check flag through DocPeriodAcive; the Date
        /// parameter keeps only the date part of DocDate.
        /// </summary>
        public void DocPeriodAcive(string Doc,DateTime DocDate, bool ChkPeriod)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[3];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;


            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.Date);
            _Parameter[1].Value = DocDate;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@ChkPeriod", System.Data.SqlDbType.Bit);
            _Parameter[2].Value = ChkPeriod;
            
            db_con.ExecuteCommand("DocPeriodAcive", _Parameter);
            db_con.close();
        }

        /// <summary>
        /// Returns the getDocPeriodChecked rows for one document key, unlike DocPeriodAlarm above,
        /// which takes no key.
        /// </summary>
        public System.Data.DataTable getDocPeriodChecked(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar,50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("getDocPeriodChecked",_Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Runs delete_attach_update with a null parameter array, the same form the parameterless
        /// reads pass to SelectData.
        /// </summary>
        public void delete_attach_update()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();

            db_con.ExecuteCommand("delete_attach_update", null);
            db_con.close();
        }
        /// <summary>
        /// Looks up users by password alone. The plain text goes through ALTENIXLicense.Encrypt
        /// first, so only rows whose stored value is in that encrypted form can match.
        /// </summary>
        public System.Data.DataTable get_user_by_pass(string Password)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 500);
            _Parameter[0].Value = BL.ALTENIXLicense.Encrypt(Password);


            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_user_by_pass", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Fetches rows keyed by AccID, sent as text up to 50 characters.
        /// </summary>
        public System.Data.DataTable get_cast_info_to_print(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = AccID;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_cast_info_to_print", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Same AccID parameter shape as get_cast_info_to_print, but a different procedure.
        /// </summary>
        public System.Data.DataTable get_Acc_Tax_no(string AccID)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = AccID;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_Acc_Tax_no", _Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable get_cash_Attach(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_cash_Attach", _Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable get_open_chic_Attach(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_open_chic_Attach", _Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable get_last_op()
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_last_op",null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// The three Chech_op_exist variants share one parameter shape and differ only in the
        /// procedure run. The table is returned as is, so callers judge existence from its rows.
        /// </summary>
        public System.Data.DataTable Chech_op_exist(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("Chech_op_exist",_Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable Chech_op_exist_OpenChic(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("Chech_op_exist_OpenChic", _Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable Chech_op_exist_cash(string Doc)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@Doc", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = Doc;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("Chech_op_exist_cash", _Parameter);

            db_con.close();

            return dt;

        }
        public System.Data.DataTable get_max_min_op()
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_max_min_op", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Checks whether a procedure named get_user_terminal_notifection exists, using its own
        /// SqlConnection built from the saved settings rather than DataAccessLayer. Any sysobjects
        /// row of type 'P' with that name yields true, and Connect Timeout=60 allows up to 60
        /// seconds to open. Returning inside the using blocks still disposes the reader, command
        /// and connection.
        /// </summary>
        public bool UserTerminalStoredProcedureExists()
        {
            string myConnString = "Server=" + ALTENIX.Properties.Settings.Default.server +
                ";Database= " + ALTENIX.Properties.Settings.Default.DB +
                ";User Id=" + ALTENIX.Properties.Settings.Default.DbUser +
                ";Password=" + ALTENIX.Properties.Settings.Default.DbPassword +
                ";Connect Timeout=60;";
            string Sqlstr = "select * from sysobjects where type='P' and name='get_user_terminal_notifection'";
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(myConnString))
            {
                conn.Open();
                using (System.Data.SqlClient.SqlCommand Sqlcmd = new System.Data.SqlClient.SqlCommand(Sqlstr, conn))
                {
                    using (System.Data.SqlClient.SqlDataReader DR = Sqlcmd.ExecuteReader())
                    {
                        // The loop body returns on the first row, so it runs at most once; an
                        // empty result falls through to false.
                        while (DR.Read()) { return true; }
                    }
                }
            }
            return false;

        }
        public System.Data.DataTable get_user_terminal_notifection()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@ClintPC", System.Data.SqlDbType.NVarChar, 100);
            _Parameter[0].Value = System.Environment.MachineName;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();


            dt = db_con.SelectData("get_user_terminal_notifection",_Parameter);
           
           

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Returns get_current_user rows for the database name the caller supplies.
        /// </summary>
        public System.Data.DataTable get_current_user(string CurrentDB)
        {
           
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@CurrentDB", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = CurrentDB;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_current_user", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Calls the same get_current_user procedure, but the database name is always taken from
        /// the saved DB setting.
        /// </summary>
        public System.Data.DataTable get_current_userPOS()
        {

            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[1];
            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@CurrentDB", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = ALTENIX.Properties.Settings.Default.DB;

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("get_current_user", _Parameter);

            db_con.close();

            return dt;

        }
        
        /// <summary>
        /// Returns the table that encryptPassword walks; only column 0 of each row is used there.
        /// </summary>
        public System.Data.DataTable getPasswordToEncrypt()
        {
            ALTENIX.DAL.DataAccessLayer db_con = new DAL.DataAccessLayer();

            db_con.open();
            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("getPasswordToEncrypt", null);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sends an old and a new password value, each declared at 500 characters, to the
        /// EncryptPassword procedure without changing either. encryptPassword supplies the new
        /// value already encrypted.
        /// </summary>
        public void EncryptPassword(string OldPassword,string NewPassword)
        { 
             ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();

            db_con.open();

            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[2];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@OldPassword", System.Data.SqlDbType.NVarChar, 500);
            _Parameter[0].Value = OldPassword;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@NewPassword", System.Data.SqlDbType.NVarChar, 500);
            _Parameter[1].Value = NewPassword;

            db_con.ExecuteCommand("EncryptPassword", _Parameter);
            db_con.close();
        
        }
        /// <summary>
        /// Converts stored passwords to their encrypted form. Each row's first column is treated as
        /// the current password and sent as the old value, with its ALTENIXLicense.Encrypt result
        /// as the new value. The login checks below compare against encrypted text, so users whose
        /// passwords were not converted this way cannot log in through check_user or
        /// get_user_by_pass.
        /// </summary>
        public void encryptPassword()
        {
            System.Data.DataTable dt=new System.Data.DataTable();
            dt= getPasswordToEncrypt();
            // Each row triggers its own ExecuteCommand with a fresh connection, so n rows mean n
            // round trips, plus one more for a nonblank settings password.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                EncryptPassword(dt.Rows[i][0].ToString(),
                     ALTENIX.BL.ALTENIXLicense.Encrypt(dt.Rows[i][0].ToString()));
            }

            // The blank test trims the settings password, but the untrimmed value is what gets
            // sent and encrypted.
            if(ALTENIX.Properties.Settings.Default.password.Trim()!=string.Empty)
                EncryptPassword(ALTENIX.Properties.Settings.Default.password,
                ALTENIX.BL.ALTENIXLicense.Encrypt(ALTENIX.Properties.Settings.Default.password));
            
        }
        /// <summary>
        /// Checks a user name and password pair. The password is encrypted with
        /// ALTENIXLicense.Encrypt before sending, and the caller inspects the returned rows.
        /// </summary>
        public System.Data.DataTable check_user(string UserName,string Password)
        {
            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[2];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value =UserName;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 500);
            _Parameter[1].Value = ALTENIX.BL.ALTENIXLicense.Encrypt(Password);

            db_con.open();

            System.Data.DataTable dt = new System.Data.DataTable();

            dt = db_con.SelectData("check_user", _Parameter);

            db_con.close();

            return dt;

        }
        /// <summary>
        /// Sends the given user, the saved database name and this machine's name to
        /// Coon_desCon_User, opening the connection before the parameters are filled.
        /// </summary>
        public void Coon_desCon_User(string CurrentUser)
        {

            ALTENIX.DAL.DataAccessLayer db_con = new ALTENIX.DAL.DataAccessLayer();
            db_con.open();
            System.Data.SqlClient.SqlParameter[] _Parameter = new System.Data.SqlClient.SqlParameter[3];

            _Parameter[0] = new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[0].Value = CurrentUser;

            _Parameter[1] = new System.Data.SqlClient.SqlParameter("@CurrentDB", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[1].Value = ALTENIX.Properties.Settings.Default.DB;

            _Parameter[2] = new System.Data.SqlClient.SqlParameter("@CrrentPC", System.Data.SqlDbType.NVarChar, 50);
            _Parameter[2].Value = System.Environment.MachineName;


            db_con.ExecuteCommand("Coon_desCon_User", _Parameter);
           
            

            db_con.close();

        }
    }
}
