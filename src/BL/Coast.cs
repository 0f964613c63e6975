/*
 * Wraps stored-procedure calls for a tree of cost entries; most methods are named after the
 * procedure they run. Lookups return a DataTable and changes return nothing. Every method makes
 * its own DataAccessLayer, builds typed SqlParameter objects where the procedure takes any, opens
 * the connection, runs SelectData or ExecuteCommand, then closes it, so no state is shared between
 * calls. Most inputs are sent unchanged. The exception is cost_list, which turns empty filter
 * strings into DBNull and reads checkbox state from the form held in frmCoastList.get_c_balance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALTENIX.DAL;
using ALTENIX.PL.Account;

namespace ALTENIX.BL
{
	/// <summary>
	/// Holds no fields, so each method stands alone and can be called on any instance in any order.
	/// </summary>
	public class Coast
	{
		public DataTable check_Parent_coast(string root)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
			parm[0].Value = root;
			// The connection opens only after the parameters are built and is closed right after
			// the read, so nothing stays open once the method returns normally.
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_Parent_coast", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable chk_CostID_to_import(string ID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("chk_CostID_to_import", parm);
			obj_dal.close();
			return dt;


		}


		public DataTable chk_CostName_to_import(string ID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("chk_CostName_to_import", parm);
			obj_dal.close();
			return dt;


		}

		/// <summary>
		/// Takes no input: null is handed to SelectData in place of a parameter array, as in
		/// get_coast, load_tree and get_cost_end_name.
		/// </summary>
		public DataTable search_acc_cost()
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("search_acc_cost", null);
			obj_dal.close();
			return dt;
		}

		public DataTable check_costID_delete(string ID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_costID_delete", parm);
			obj_dal.close();
			return dt;

		}
		public DataTable get_all_cost_deteles(string costID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = costID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_all_cost_deteles", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable cost_balance(string CostID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[2];

			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CostID;
			parm[1] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[1].Value = CostID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("cost_balance", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable get_coast_search(string cost)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[2];
			parm[0] = new SqlParameter("@cost", SqlDbType.NVarChar, 50);
			parm[0].Value = cost;
			parm[1] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
			parm[1].Value = Properties.Settings.Default.language;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_coast_search", parm);
			obj_dal.close();
			return dt;
		}

		public DataTable get_coast_search1(string cost)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@cost", SqlDbType.NVarChar, 50);
			parm[0].Value = cost;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_coast_search1", parm);
			obj_dal.close();
			return dt;
		}

		public DataTable check_costID(string CostID)
		{

			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CostID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_costID", parm);
			obj_dal.close();
			return dt;
		}

		/// <summary>
		/// TreeID arrives as an int but is bound to an NVarChar(50) parameter, so it travels as
		/// text; for example, 7 is sent as "7".
		/// </summary>
		public DataTable check_costID1(string CostID, int TreeID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[2];
			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CostID;
			parm[1] = new SqlParameter("@TreeID", SqlDbType.NVarChar, 50);
			parm[1].Value = TreeID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_costID1", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable check_name(string CostID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CostID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_name", parm);
			obj_dal.close();
			return dt;
		}

		public DataTable check_name1(string CostID, int TreeID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[2];
			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 100);
			parm[0].Value = CostID;
			parm[1] = new SqlParameter("@TreeID", SqlDbType.NVarChar, 50);
			parm[1].Value = TreeID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_name1", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable check_Parent1_coast(string root)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
			parm[0].Value = root;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("check_Parent1_coast", parm);
			obj_dal.close();
			return dt;

		}

		public DataTable get_cost_setting(string ID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_cost_setting", parm);
			obj_dal.close();
			return dt;

		}

		/// <summary>
		/// Opens the connection before building parameters, unlike the read methods. CoastName and
		/// Type go as fixed-length NChar(50). CoastRoot is a string bound to an Int parameter, so
		/// its text must parse as a whole number for the value to convert.
		/// </summary>
		public void add_new_coast(string CoastID, string CoastName, string CoastRoot, string Type)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();

			SqlParameter[] parm = new SqlParameter[4];

			parm[0] = new SqlParameter("@CoastID", SqlDbType.NVarChar, 50);
			parm[0].Value = CoastID;
			parm[1] = new SqlParameter("@CoastName", SqlDbType.NChar, 50);
			parm[1].Value = CoastName;
			parm[2] = new SqlParameter("@CoastRoot", SqlDbType.Int);
			parm[2].Value = CoastRoot;
			parm[3] = new SqlParameter("@Type", SqlDbType.NChar, 50);
			parm[3].Value = Type;

			obj_dal.ExecuteCommand("add_new_coast", parm);
			obj_dal.close();


		}

		public void update_cost(string CoastID, string CoastName, string Type, int TreeID, string Root, string CoastID1, string EnName)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();

			SqlParameter[] parm = new SqlParameter[7];

			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CoastID;
			parm[1] = new SqlParameter("@CostName", SqlDbType.NVarChar, 100);
			parm[1].Value = CoastName;
			parm[2] = new SqlParameter("@TreeID", SqlDbType.Int);
			parm[2].Value = TreeID;
			parm[3] = new SqlParameter("@Type", SqlDbType.NVarChar, 50);
			parm[3].Value = Type;
			parm[4] = new SqlParameter("@Root", SqlDbType.NVarChar, 50);
			parm[4].Value = Root;
			parm[5] = new SqlParameter("@CostID1", SqlDbType.NVarChar, 50);
			parm[5].Value = CoastID1;
			parm[6] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
			parm[6].Value = EnName;
			obj_dal.ExecuteCommand("update_cost", parm);
			obj_dal.close();
		}
		public void update_cost1(string CoastID, string CoastName, string Type, int TreeID, string Root, string EnName)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();

			SqlParameter[] parm = new SqlParameter[6];

			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CoastID;
			parm[1] = new SqlParameter("@CostName", SqlDbType.NVarChar, 100);
			parm[1].Value = CoastName;
			parm[2] = new SqlParameter("@TreeID", SqlDbType.Int);
			parm[2].Value = TreeID;
			parm[3] = new SqlParameter("@Type", SqlDbType.NVarChar, 50);
			parm[3].Value = Type;
			parm[4] = new SqlParameter("@Root", SqlDbType.NVarChar, 50);
			parm[4].Value = Root;
			parm[5] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
			parm[5].Value = EnName;
			obj_dal.ExecuteCommand("update_cost1", parm);
			obj_dal.close();

		}

		public DataTable search_coast_root(string root)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@root", SqlDbType.NVarChar, 50);
			parm[0].Value = root;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("search_coast_root", parm);
			obj_dal.close();
			return dt;
		}

		public DataTable searach_coast_by_ID(string accID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@accID", SqlDbType.NVarChar, 50);
			parm[0].Value = accID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("searach_coast_by_ID", parm);
			obj_dal.close();
			return dt;
		}

		/// <summary>
		/// Sends ID and AccRoot as two NVarChar(50) values to Update_All_coast_root and returns
		/// nothing.
		/// </summary>
		public void Update_All_coast_root(string ID,string AccRoot)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();
			SqlParameter[] parm = new SqlParameter[2];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			parm[1] = new SqlParameter("@AccRoot", SqlDbType.NVarChar, 50);
			parm[1].Value = AccRoot;
			obj_dal.ExecuteCommand("Update_All_coast_root", parm);
			obj_dal.close();
		}

		public DataTable get_coast()
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_coast", null);
			obj_dal.close();
			return dt;
		}

		public DataTable cost_list(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month,
		   string prdID, string  AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel,
		   string OpMin,string OpMax, string Stor, string Rak, string StockBook, String SelectedCost)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[26];
			parm[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
			// Only string.Empty is compared, so whitespace such as " " is sent as a real value.
			if ( AccID != string.Empty)
			  parm[0].Value = AccID;
			else
				parm[0].Value = DBNull.Value;
			parm[1] = new SqlParameter("@date1", SqlDbType.Date);
			// date1 and date2 both hinge on the same chkSp checkbox. When it is checked both dates
			// are sent; when it is unchecked both become NULL, whatever dates were passed in.
			if (frmCoastList.get_c_balance.search.chkSp.Checked)
			  parm[1].Value = date1;
			else
				 parm[1].Value = DBNull.Value; 


			parm[2] = new SqlParameter("@date2", SqlDbType.Date);
			if (frmCoastList.get_c_balance.search.chkSp.Checked)
				parm[2].Value = date2;
			else
				parm[2].Value = DBNull.Value; 

			parm[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
			if (Doc != string.Empty)
			  parm[3].Value = Doc;
			else
				parm[3].Value = DBNull.Value; 
			parm[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
			if (deteles != string.Empty)
			  parm[4].Value = deteles;
			else
				 parm[4].Value = DBNull.Value; 
			parm[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
			if (OtherAccID != string.Empty)
			  parm[5].Value = OtherAccID;
			else
				 parm[5].Value = DBNull.Value; 
			parm[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
			if (month != string.Empty)
			  parm[6].Value = month;
			else
				 parm[6].Value =DBNull.Value; 
			parm[7] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
			if (prdID != string.Empty)
			  parm[7].Value = prdID;
			else
				parm[7].Value = DBNull.Value; 
			parm[8] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
			if (AccBook != string.Empty)
			  parm[8].Value = AccBook;
			else
				 parm[8].Value = DBNull.Value; 
			parm[9] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
			if (Prj != string.Empty)
			  parm[9].Value = Prj;
			else
				 parm[9].Value = DBNull.Value; 
			parm[10] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			// @CostID gets no cost ID here but a flag: "1" when chkSelectedCost is checked and "0"
			// otherwise. The chosen cost itself travels in the @SelectedCost parameter further
			// down.
			if (frmCoastList.get_c_balance.search.chkSelectedCost.Checked)
			 parm[10].Value = "1";
			else
				parm[10].Value = "0";

			parm[11] = new SqlParameter("@date", SqlDbType.Date);
			// @date follows its own checkbox, chkDate, independent of chkSp above, so the single
			// date and the date pair can be sent or suppressed separately.
			if (frmCoastList.get_c_balance.search.chkDate.Checked)
			  parm[11].Value = date;
			else
				 parm[11].Value = DBNull.Value; 
			parm[12] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
			if (Debit != string.Empty)
			  parm[12].Value = Debit;
			else
				parm[12].Value = DBNull.Value; 
			parm[13] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
			if (Credit != string.Empty)
			 parm[13].Value = Credit;
			else
				 parm[13].Value =DBNull.Value; 
			parm[14] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
			if (prdID1 != string.Empty)
			  parm[14].Value = prdID1;
			else
				parm[14].Value = DBNull.Value; 
			parm[15] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
			if (deteles1 != string.Empty)
			  parm[15].Value = deteles1;
			else
				 parm[15].Value = DBNull.Value; 
			parm[16] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
			if (Tel != string.Empty)
			  parm[16].Value = Tel;
			else
				 parm[16].Value = DBNull.Value; 
			// OpMax and OpMin are bound as given, with no empty-string check, so an empty string
			// reaches the procedure as an empty string rather than NULL. @OpMax sits at index 17,
			// before @OpMin at 18, the reverse of the argument order.
			parm[17] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);
			parm[17].Value = OpMax;
			parm[18] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);
			parm[18].Value = OpMin;
			parm[19] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
			if (Stor != string.Empty)
			  parm[19].Value = Stor;
			else
				 parm[19].Value = DBNull.Value; 
			parm[20] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
			if (Rak != string.Empty)
			  parm[20].Value = Rak;
			else
				 parm[20].Value = DBNull.Value; 
			parm[21] = new SqlParameter("@ChecqueType", SqlDbType.NVarChar, 50);
			// A checked chkDaman sends a fixed Arabic literal as @ChecqueType; an unchecked one
			// sends NULL. This checkbox and the next two are read directly from get_c_balance, not
			// through its search object as chkSp, chkDate and chkSelectedCost are.
			if (frmCoastList.get_c_balance.chkDaman.Checked == true)
				parm[21].Value = "شيك ضمان";
			else
				parm[21].Value = DBNull.Value;


			parm[22] = new SqlParameter("@Selected", SqlDbType.NVarChar, 50);

			// This flag is inverted relative to @CostID: a checked chkSelectAcc sends "0" and an
			// unchecked one sends "1". @prjSelected below follows the same inverted rule with
			// chKPrj.
			if (frmCoastList.get_c_balance.chkSelectAcc.Checked == true)
				parm[22].Value = "0";
			else
				parm[22].Value = "1";

			parm[23] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);

			if (StockBook != string.Empty)
				parm[23].Value = StockBook;
			else
				parm[23].Value = DBNull.Value;

			// Holds the selected cost value that pairs with the flag in @CostID; an empty string
			// becomes NULL like the other text filters.
			parm[24] = new SqlParameter("@SelectedCost ", SqlDbType.NVarChar, 50);

			if (SelectedCost != string.Empty)
			{
				parm[24].Value = SelectedCost;
			}
			else
				parm[24].Value = DBNull.Value;



			parm[25] = new SqlParameter("@prjSelected", SqlDbType.NVarChar, 50);
			if (frmCoastList.get_c_balance.chKPrj.Checked)
				parm[25].Value = "0";
			else
				parm[25].Value = "1";

			// The connection opens only after all 26 values are set, so reading the form controls
			// happens before any connection exists.
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("cost_list", parm);
			obj_dal.close();
			return dt;
		}

		/// <summary>
		/// Runs load_cost_tree, the one procedure whose name differs from the method calling it. It
		/// takes no parameters.
		/// </summary>
		public DataTable load_tree()
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("load_cost_tree", null);
			obj_dal.close();
			return dt;
		}

		/// <summary>
		/// Unlike add_new_coast, CostRoot is bound as NVarChar(50) text and an English name is
		/// included. CostName stays fixed-length NChar(50), as in add_new_coast.
		/// </summary>
		public void import_cost(string CostID, string CostName, string  CostRoot, string Type, string EnName)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();

			SqlParameter[] parm = new SqlParameter[5];

			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CostID;
			parm[1] = new SqlParameter("@CostName", SqlDbType.NChar, 50);
			parm[1].Value = CostName;
			parm[2] = new SqlParameter("@CostRoot", SqlDbType.NVarChar, 50);
			parm[2].Value = CostRoot;
			parm[3] = new SqlParameter("@Type", SqlDbType.NVarChar, 50);
			parm[3].Value = Type;
			parm[4] = new SqlParameter("@EnName", SqlDbType.NVarChar, 100);
			parm[4].Value = EnName;
			obj_dal.ExecuteCommand("import_cost", parm);
			obj_dal.close();
		}

		public DataTable get_cost_end_name()
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_cost_end_name", null);
			obj_dal.close();
			return dt;
		}

		public void delete_coast(string CoastID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			obj_dal.open();

			SqlParameter[] parm = new SqlParameter[1];

			parm[0] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
			parm[0].Value = CoastID;
			obj_dal.ExecuteCommand("delete_coast", parm);
			obj_dal.close();

		}

		public DataTable get_cost_child(string ID)
		{
			DataAccessLayer obj_dal = new DataAccessLayer();
			SqlParameter[] parm = new SqlParameter[1];
			parm[0] = new SqlParameter("@ID", SqlDbType.NVarChar, 50);
			parm[0].Value = ID;
			obj_dal.open();
			DataTable dt = new DataTable();
			dt = obj_dal.SelectData("get_cost_child", parm);
			obj_dal.close();
			return dt;


		}



	}
}
