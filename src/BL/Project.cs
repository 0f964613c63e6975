/*
 * Wraps the project stored procedures of the database in one class whose methods each create their
 * own DataAccessLayer, open it, build a SqlParameter array whose names match the procedure's
 * parameters, and call either ExecuteCommand, which returns nothing here, or SelectData, whose
 * DataTable is handed back to the caller. The class has no fields, so nothing is shared between
 * calls except application settings and the statement forms that two methods read. Optional text
 * inputs are usually mapped so that an exactly empty string becomes DBNull. Several reads send the
 * current UI language from application settings. The two statement methods also read checkbox
 * state straight from their forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALTENIX.PL;
using ALTENIX.PL.Account.AccStatment;
using ALTENIX.DAL;



namespace ALTENIX.BL
{
  /// <summary>
  /// Holds no fields, so an instance carries no state; creating one per use or keeping one gives
  /// the same behaviour, because every method makes and opens its own DataAccessLayer.
  /// </summary>
  class   Project
    {
      

      /// <summary>
      /// Inserts a project through add_new_prj_gen with twenty named parameters. Array slots do not
      /// follow the signature order (Address is slot 7, PrjManeger slot 13), so when adding a
      /// value, enlarge the array and give it an unused slot. Only AdvPayment, txtStageNo,
      /// txtPrevPrec and PrjAsmID are mapped from empty string to DBNull; every other value,
      /// including Value, is sent exactly as the caller passes it.
      /// </summary>
      public void add_new_prj_gen(string ProjectName, string Owner, DateTime StartDate, DateTime EndDate, string Value,
          string PayDown, string hajz, string PrjManeger, string Address, string Eng, string Forman, string Const, string Stat, string Remarks, string PrjNo, string PrjEnName,
          string AdvPayment, string txtStageNo, string txtPrevPrec,string PrjAsmID)
       {
           DataAccessLayer DAL = new DataAccessLayer();
           DAL.open();
           // The array length must match the highest slot filled plus one; a slot left unfilled
           // would stay null inside the array handed to ExecuteCommand.
           SqlParameter[] param = new SqlParameter[20];
           // Name, owner and the other text fields are declared with size 50 here, while
           // update_prj declares the names with size 100.
           param[0] = new SqlParameter("@ProjectName",SqlDbType.NVarChar,50);
           param[0].Value = ProjectName;
           param[1] = new SqlParameter("@Owner", SqlDbType.NVarChar, 50);
           param[1].Value = Owner;
           // SqlDbType.Date keeps only the calendar day, so any time of day in StartDate or
           // EndDate does not reach the database.
           param[2] = new SqlParameter("@StartDate", SqlDbType.Date);
           param[2].Value = StartDate;
           param[3] = new SqlParameter("@EndDate", SqlDbType.Date);
           param[3].Value = EndDate;
           // @Value is declared Money but receives the caller's string; ADO.NET converts it to the
           // declared type only when the command runs, so text that is not a number surfaces as an
           // error at execution, not at this assignment.
           param[4] = new SqlParameter("@Value", SqlDbType.Money);
           param[4].Value = Value;
           param[5] = new SqlParameter("@PayDown", SqlDbType.NVarChar, 50);
           param[5].Value = PayDown;
           param[6] = new SqlParameter("@hajz", SqlDbType.NVarChar, 50);
           param[6].Value = hajz;
           param[7] = new SqlParameter("@Address", SqlDbType.NVarChar, 50);
           param[7].Value = Address;
           param[8] = new SqlParameter("@Eng", SqlDbType.NVarChar, 50);
           param[8].Value =Eng ;
           param[9] = new SqlParameter("@Forman", SqlDbType.NVarChar, 50);
           param[9].Value = Forman;
           param[10] = new SqlParameter("@Const", SqlDbType.NVarChar, 50);
           param[10].Value = Const;
           param[11] = new SqlParameter("@Stat", SqlDbType.NVarChar, 50);
           param[11].Value = Stat;
           param[12] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
           param[12].Value = Remarks;
           param[13] = new SqlParameter("@PrjManeger", SqlDbType.NVarChar, 50);
           param[13].Value = PrjManeger;
           param[14] = new SqlParameter("@PrjNo", SqlDbType.NVarChar, 50);
           param[14].Value = PrjNo;
           param[15] = new SqlParameter("@PrjEnName", SqlDbType.NVarChar, 50);
           param[15].Value = PrjEnName;
           param[16] = new SqlParameter("@AdvPayment", SqlDbType.Money);
           // The test compares only with string.Empty: "" becomes DBNull (SQL NULL), while null or
           // a string of spaces is assigned unchanged. Example: AdvPayment "" sends NULL; "2500"
           // is sent as text and converted to Money when the command executes.
           if (AdvPayment != string.Empty)
               param[16].Value = AdvPayment;
           else param[16].Value = DBNull.Value;
           param[17] = new SqlParameter("@txtStageNo", SqlDbType.NVarChar,50);
           if (txtStageNo != string.Empty)
               param[17].Value = txtStageNo;
           else param[17].Value = DBNull.Value;
           param[18] = new SqlParameter("@txtPrevPrec", SqlDbType.NVarChar,50);
           if (txtPrevPrec != string.Empty)
               param[18].Value = txtPrevPrec;
           else param[18].Value = DBNull.Value;
           // PrjAsmID arrives as text but the parameter is Int, so "7" is converted to 7 at
           // execution, and an empty string is sent as NULL instead of reaching that conversion.
           param[19] = new SqlParameter("@PrjAsmID", SqlDbType.Int);
           if (PrjAsmID != string.Empty)
               param[19].Value = PrjAsmID;
           else param[19].Value = DBNull.Value;
           DAL.ExecuteCommand("add_new_prj_gen", param);
       
       }
      /// <summary>
      /// Returns the project list for the current UI language; the language is read from
      /// application settings on every call, so a changed setting applies to the next call without
      /// any other step.
      /// </summary>
      public System.Data.DataTable prj_list_selected()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@lang", SqlDbType.NVarChar,50);
          param[0].Value = Properties.Settings.Default.language;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("prj_list_selected", param);
          DAL.close();
          return dt;
          }
      /// <summary>
      /// Sets one bit flag on the record keyed by AccID; true is sent as 1 and false as 0. AccID is
      /// sent as given, with no empty-string mapping.
      /// </summary>
      public void Update_prj_selected(bool Selcted, string AccID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@Selcted", SqlDbType.Bit);
          param[0].Value = Selcted;
          param[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[1].Value = AccID;
          DAL.ExecuteCommand("Update_prj_selected", param);
          DAL.close();
      
      }
      public void Add_PrjAcc(string AccID, string Prj ,string Row)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[3];
          param[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
          if (Prj != string.Empty)
              param[0].Value = Prj;
          else param[0].Value = DBNull.Value;
          param[1] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
          if (AccID != string.Empty)
              param[1].Value = AccID;
          else param[1].Value = DBNull.Value;
          param[2] = new SqlParameter("@Row", SqlDbType.NVarChar, 50);
          param[2].Value = Row;
          DAL.ExecuteCommand("Add_PrjAcc", param);
          DAL.close();
      
      }
      /// <summary>
      /// Runs AddPrjAccUpdate for a single project code, sending NULL when the code is an empty
      /// string.
      /// </summary>
      public void AddPrjAccUpdate(string Prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
          if (Prj != string.Empty)
              param[0].Value = Prj;
          else param[0].Value = DBNull.Value;
          DAL.ExecuteCommand("AddPrjAccUpdate", param);
          DAL.close();

      }
      /// <summary>
      /// Uses the same three parameters and the same empty-to-NULL mapping as Add_PrjAcc but runs
      /// Update_PrjAcc, so a caller can build one set of values and choose insert or update by
      /// which method it calls.
      /// </summary>
      public void Update_PrjAcc(string AccID, string Prj , string Row)
       {
           DataAccessLayer DAL = new DataAccessLayer();
           DAL.open();
           SqlParameter[] param = new SqlParameter[3];
           param[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
           if (Prj != string.Empty)
               param[0].Value = Prj;
           else param[0].Value = DBNull.Value;
           param[1] = new SqlParameter("@Acc", SqlDbType.NVarChar, 50);
           if (AccID != string.Empty)
               param[1].Value = AccID;
           else param[1].Value = DBNull.Value;
           param[2] = new SqlParameter("@Row", SqlDbType.NVarChar, 50);
           param[2].Value = Row;
           DAL.ExecuteCommand("Update_PrjAcc", param);
           DAL.close();
      
      }
      /// <summary>
      /// Updates a project through update_prj with 23 named parameters. ProjectName1 and PrjEnName1
      /// are sent as separate parameters beside ProjectName and PrjEnName; how each pair is used is
      /// decided by the procedure. Value, AdvPayment, txtStageNo, txtPrevPrec and PrjAsmID map an
      /// empty string to NULL; the rest are sent as given.
      /// </summary>
      public void update_prj(string ProjectName, string Owner, DateTime StartDate, DateTime EndDate, string Value, int prjID,
          string PayDown, string hajz, string PrjManeger, string Address, string Eng, string Forman, string Const, string Stat, string Remarks, string ProjectName1, 
          string PrjNo, string PrjEnName, string AdvPayment, string txtStageNo, string txtPrevPrec,string PrjEnName1,string PrjAsmID)
       {
           DataAccessLayer DAL = new DataAccessLayer();
           DAL.open();
           SqlParameter[] param = new SqlParameter[23];
           param[0] = new SqlParameter("@ProjectName",SqlDbType.NVarChar,100);
           param[0].Value = ProjectName;
           param[1] = new SqlParameter("@Owner", SqlDbType.NVarChar, 100);
           param[1].Value = Owner;
           param[2] = new SqlParameter("@StartDate", SqlDbType.Date);
           param[2].Value = StartDate;
           param[3] = new SqlParameter("@EndDate", SqlDbType.Date);
           param[3].Value = EndDate;
           param[4] = new SqlParameter("@Value", SqlDbType.Money);
           // Unlike add_new_prj_gen, an empty Value becomes NULL here instead of being converted
           // to Money at execution.
           if (Value != string.Empty)
               param[4].Value = Value;
           else param[4].Value = DBNull.Value;
           param[5] = new SqlParameter("@PayDown", SqlDbType.NVarChar, 50);
           param[5].Value = PayDown;
           param[6] = new SqlParameter("@hajz", SqlDbType.NVarChar, 50);
           param[6].Value = hajz;
           param[7] = new SqlParameter("@Address", SqlDbType.NVarChar, 50);
           param[7].Value = Address;
           param[8] = new SqlParameter("@Eng", SqlDbType.NVarChar, 50);
           param[8].Value = Eng;
           param[9] = new SqlParameter("@Forman", SqlDbType.NVarChar, 50);
           param[9].Value = Forman;
           param[10] = new SqlParameter("@Const", SqlDbType.NVarChar, 50);
           param[10].Value = Const;
           param[11] = new SqlParameter("@Stat", SqlDbType.NVarChar, 50);
           param[11].Value = Stat;
           param[12] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
           param[12].Value = Remarks;
           param[13] = new SqlParameter("@PrjManeger", SqlDbType.NVarChar, 50);
           param[13].Value = PrjManeger;
           // prjID is already an int, so unlike the string IDs it needs no empty check and is sent
           // as is.
           param[14] = new SqlParameter("@prjID", SqlDbType.Int);
           param[14].Value = prjID;
           param[15] = new SqlParameter("@ProjectName1", SqlDbType.NVarChar, 100);
           param[15].Value = ProjectName1;
           param[16] = new SqlParameter("@PrjNo", SqlDbType.NVarChar, 50);
           param[16].Value = PrjNo;
           param[17] = new SqlParameter("@PrjEnName", SqlDbType.NVarChar, 50);
           param[17].Value = PrjEnName;
           param[18] = new SqlParameter("@AdvPayment", SqlDbType.Money);
           if (AdvPayment != string.Empty)
               param[18].Value = AdvPayment;
           else param[18].Value = DBNull.Value;
           param[19] = new SqlParameter("@txtStageNo", SqlDbType.NVarChar, 50);
           if (txtStageNo != string.Empty)
               param[19].Value = txtStageNo;
           else param[19].Value = DBNull.Value;
           param[20] = new SqlParameter("@txtPrevPrec", SqlDbType.NVarChar, 50);
           if (txtPrevPrec != string.Empty)
               param[20].Value = txtPrevPrec;
           else param[20].Value = DBNull.Value;
           // PrjEnName1 is declared with size 100, while PrjEnName keeps size 50.
           param[21] = new SqlParameter("@PrjEnName1", SqlDbType.NVarChar, 100);
           param[21].Value = PrjEnName1;
           param[22] = new SqlParameter("@PrjAsmID", SqlDbType.Int);
           if (PrjAsmID != string.Empty)
               param[22].Value = PrjAsmID;
           else param[22].Value = DBNull.Value;
           DAL.ExecuteCommand("update_prj", param);

       }
      /// <summary>
      /// A shorter form of update_prj that sends only its first fifteen parameters, with the same
      /// names, sizes and slots 0–14 (names through prjID), and runs update_prj1; advance payment,
      /// stage values, project number, English names and the assembly ID are not sent at all.
      /// </summary>
      public void update_prj1(string ProjectName, string Owner, DateTime StartDate, DateTime EndDate, string Value, int prjID,
         string PayDown, string hajz, string PrjManeger, string Address, string Eng, string Forman, string Const, string Stat, string Remarks)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[15];
          param[0] = new SqlParameter("@ProjectName", SqlDbType.NVarChar, 100);
          param[0].Value = ProjectName;
          param[1] = new SqlParameter("@Owner", SqlDbType.NVarChar, 100);
          param[1].Value = Owner;
          param[2] = new SqlParameter("@StartDate", SqlDbType.Date);
          param[2].Value = StartDate;
          param[3] = new SqlParameter("@EndDate", SqlDbType.Date);
          param[3].Value = EndDate;
          param[4] = new SqlParameter("@Value", SqlDbType.Money);
          // Same rule as update_prj: an empty Value is sent as NULL rather than as text for the
          // Money conversion.
          if (Value != string.Empty)
              param[4].Value = Value;
          else param[4].Value = DBNull.Value;
          param[5] = new SqlParameter("@PayDown", SqlDbType.NVarChar, 50);
          param[5].Value = PayDown;
          param[6] = new SqlParameter("@hajz", SqlDbType.NVarChar, 50);
          param[6].Value = hajz;
          param[7] = new SqlParameter("@Address", SqlDbType.NVarChar, 50);
          param[7].Value = Address;
          param[8] = new SqlParameter("@Eng", SqlDbType.NVarChar, 50);
          param[8].Value = Eng;
          param[9] = new SqlParameter("@Forman", SqlDbType.NVarChar, 50);
          param[9].Value = Forman;
          param[10] = new SqlParameter("@Const", SqlDbType.NVarChar, 50);
          param[10].Value = Const;
          param[11] = new SqlParameter("@Stat", SqlDbType.NVarChar, 50);
          param[11].Value = Stat;
          param[12] = new SqlParameter("@Remarks", SqlDbType.NVarChar, 50);
          param[12].Value = Remarks;
          param[13] = new SqlParameter("@PrjManeger", SqlDbType.NVarChar, 50);
          param[13].Value = PrjManeger;
          param[14] = new SqlParameter("@prjID", SqlDbType.Int);
          param[14].Value = prjID;


          DAL.ExecuteCommand("update_prj1", param);
          DAL.close();
      
      }

      /// <summary>
      /// Reads all project rows with no parameters; SelectData receives null in place of an array,
      /// as in the other parameterless reads below.
      /// </summary>
      public DataTable get_all_prj_gen()
       {
           DataAccessLayer DAL = new DataAccessLayer();
           DAL.open();
           DataTable dt = new DataTable();
           dt = DAL.SelectData("get_all_prj_gen",null);
           DAL.close();
           return dt;
       }
      public DataTable search_gen_prj()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Lang", SqlDbType.NVarChar,100);
          param[0].Value = Properties.Settings.Default.language;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("search_gen_prj", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Filters by a project text together with the language. Both are sent as given, so an empty
      /// prj reaches the procedure as an empty string, not NULL.
      /// </summary>
      public DataTable get_all_prj_gen_search(string prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@prj",SqlDbType.NVarChar,100);
          param[0].Value = prj;
          param[1] = new SqlParameter("@lang", SqlDbType.NVarChar, 50);
          param[1].Value = Properties.Settings.Default.language;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("get_all_prj_gen_search",param);
          DAL.close();
          return dt;
      }
      public DataTable getPrjDelToPrint(string prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 100);
          param[0].Value = prj;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("getPrjDelToPrint", param);
          DAL.close();
          return dt;
      
      }
      /// <summary>
      /// Returns whatever check_prj_delete yields for the project; the method does not interpret
      /// the rows, so the caller decides from them whether a delete may go ahead.
      /// </summary>
      public DataTable check_prj_delete(string prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 100);
          param[0].Value = prj;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prj_delete", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Runs delete_prg for one project code and returns nothing. This method does not call
      /// check_prj_delete itself; any such check is left to the caller before it calls here.
      /// </summary>
      public void delete_prg(string prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 100);
          param[0].Value = prj;
          DAL.ExecuteCommand("delete_prg", param);
  }
      public DataTable get__prj_gen_edit(string prj) {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 100);
          param[0].Value = prj;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("get__prj_gen_edit", param);
          DAL.close();
          return dt;
       }

      /// <summary>
      /// Sends a project name together with PrjID to check_prjID_to_update. The four check_prjID
      /// methods form two pairs, and each pair differs only in whether PrjID is sent alongside the
      /// name.
      /// </summary>
      public DataTable check_prjID_to_update(string projectName, int PrjID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@projectName",SqlDbType.NVarChar,100);
          param[0].Value = projectName;
          param[1] = new SqlParameter("@PrjID", SqlDbType.Int);
          param[1].Value = PrjID;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prjID_to_update", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Same check by name alone, without PrjID, running check_prjID_to_update1.
      /// </summary>
      public DataTable check_prjID_to_update1(string projectName)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@projectName", SqlDbType.NVarChar, 100);
          param[0].Value = projectName;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prjID_to_update1", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Sends name and PrjID to check_prjIDForgin_to_update and returns its rows unchanged for the
      /// caller to inspect.
      /// </summary>
      public DataTable check_prjIDForgin_to_update(string projectName, int PrjID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@projectName", SqlDbType.NVarChar, 100);
          param[0].Value = projectName;
          param[1] = new SqlParameter("@PrjID", SqlDbType.Int);
          param[1].Value = PrjID;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prjIDForgin_to_update", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Name-only form of the previous check, running check_prjIDForgin_to_update1.
      /// </summary>
      public DataTable check_prjIDForgin_to_update1(string projectName)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@projectName", SqlDbType.NVarChar, 100);
          param[0].Value = projectName;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prjIDForgin_to_update1", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Returns what check_prj_acc_to_add reports for one project code; the caller reads the rows
      /// to decide its next step.
      /// </summary>
      public DataTable check_prj_acc_to_add(string prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@prj", SqlDbType.NVarChar, 100);
          param[0].Value = prj;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("check_prj_acc_to_add", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Returns the general project statement with no parameters.
      /// </summary>
      public DataTable prj_statment_gen()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("prj_statment_gen", null);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Builds 28 named parameters for prj_statment_selected from three kinds of input: text
      /// filters that become NULL when empty, dates that are sent only when a checkbox is ticked,
      /// and flags read directly from checkboxes on the form reached through
      /// frmPrjStatment.get_prj. Because it reads that form, the form object must be reachable when
      /// this method runs; the DateTime arguments alone do not decide whether a date filter
      /// applies.
      /// </summary>
      public DataTable prj_statment_selected(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month,
          string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin,
          string OpMax, string Stor,string Rak , string CostRoot ,string StockBook,string PrjAsmID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[28];
          param[0] = new SqlParameter("@AccID",SqlDbType.NVarChar,50);
          if (AccID != string.Empty)
              param[0].Value = AccID;
          else param[0].Value = DBNull.Value;
          param[1] = new SqlParameter("@date1", SqlDbType.Date);
          // date1 and date2 share the chkSp gate, so both are sent or both are NULL. Example: with
          // chkSp unticked, @date1 and @date2 are NULL whatever dates the caller passed.
          if (frmPrjStatment.get_prj.search.chkSp.Checked)
              param[1].Value = date1;
        else param[1].Value = DBNull.Value;
          param[2] = new SqlParameter("@date2", SqlDbType.Date);
          if (frmPrjStatment.get_prj.search.chkSp.Checked)
              param[2].Value = date2;
          else param[2].Value = DBNull.Value;
          param[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          if (Doc!=string.Empty)
              param[3].Value = Doc;
          else  param[3].Value = DBNull.Value;
          param[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
          if (deteles != string.Empty)
              param[4].Value = deteles;

          else param[4].Value = DBNull.Value;
          param[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
          if (OtherAccID != string.Empty)
              param[5].Value = OtherAccID;
          else param[5].Value = DBNull.Value;
          param[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
          if (month != string.Empty)
              param[6].Value = month;
          else param[6].Value = DBNull.Value;
          // @WB is never NULL: a ticked chkWithOutLastBalance sends "0", an unticked one sends
          // "1".
          param[7] = new SqlParameter("@WB", SqlDbType.NVarChar, 50);
          if (frmPrjStatment.get_prj.chkWithOutLastBalance.Checked)
              param[7].Value = "0";
          else param[7].Value = "1";

          // @Check is "True" when chkRows is ticked and NULL otherwise, never "False".
          param[8] = new SqlParameter("@Check", SqlDbType.NVarChar, 50);
          if (frmPrjStatment.get_prj.chkRows.Checked)
              param[8].Value = "True";
          else param[8].Value = DBNull.Value;


          param[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
          if (prdID != string.Empty)
              param[9].Value = prdID;
          else param[9].Value = DBNull.Value;
          param[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
          if (AccBook != string.Empty)
              param[10].Value = AccBook;
          else param[10].Value = DBNull.Value;
          param[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
          if (Prj != string.Empty)
              param[11].Value = Prj;
          else param[11].Value = DBNull.Value;
          // @CostID carries a "1"/"0" flag taken from chkSelectedCost, not a cost identifier
          // passed by the caller.
          param[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
          if (frmPrjStatment.get_prj.search.chkSelectedCost.Checked)
              param[12].Value = "1";
          else param[12].Value = "0";
          // The single @date has its own gate, chkDate, separate from the chkSp range, so a single
          // date and a range can be sent together or independently.
          param[13] = new SqlParameter("@date", SqlDbType.Date);
          if (frmPrjStatment.get_prj.search.chkDate.Checked)
              param[13].Value = date;
          else param[13].Value = DBNull.Value;
          param[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
          if (Debit != string.Empty)
              param[14].Value = Debit;
          else param[14].Value = DBNull.Value;
          param[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
          if (Credit != string.Empty)
              param[15].Value = Credit;
          else param[15].Value = DBNull.Value;
          param[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
          if (prdID1 != string.Empty)
              param[16].Value = prdID1;
          else param[16].Value = DBNull.Value;
          param[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
          if (deteles1 != string.Empty)
              param[17].Value = deteles1;
          else param[17].Value = DBNull.Value;
          param[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
          if (Tel != string.Empty)
              param[18].Value = Tel;
          else param[18].Value = DBNull.Value;
          // OpMax and OpMin skip the empty check, so "" reaches the procedure as an empty string.
          // Slot 19 holds OpMax and slot 20 OpMin, the reverse of the signature order, so match by
          // the parameter names when editing.
          param[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);
          param[19].Value = OpMax;
          param[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);
          param[20].Value = OpMin;
          param[21] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
          if (Stor != string.Empty)
              param[21].Value = Stor;
          else param[21].Value = DBNull.Value;

          param[22] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
          if (Rak != string.Empty)
              param[22].Value = Rak;
          else param[22].Value = DBNull.Value;

          param[23] = new SqlParameter("@CostRoot", SqlDbType.NVarChar, 50);
          if (CostRoot != string.Empty)
              param[23].Value = CostRoot;
          else param[23].Value = DBNull.Value;

          // @prjSelected is inverted relative to its checkbox: a ticked chkSelectAcc sends "0", an
          // unticked one sends "1".
          param[24] = new SqlParameter("@prjSelected", SqlDbType.NVarChar, 50);
          if (frmPrjStatment.get_prj.chkSelectAcc.Checked)
              param[24].Value = "0";
          else  param[24].Value ="1";
          param[25] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
          if (StockBook != string.Empty)
              param[25].Value = StockBook;
          else param[25].Value = DBNull.Value;
          // The language comes from application settings, as in the other language-aware reads.
          param[26] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
          param[26].Value = Properties.Settings.Default.language;
          
          param[27] = new SqlParameter("@PrjAsmID", SqlDbType.Int);
          if (PrjAsmID != string.Empty)
              param[27].Value = PrjAsmID;
          else param[27].Value = DBNull.Value;

          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("prj_statment_selected", param);
          DAL.close();
          return dt;
      }
      public DataTable prj_statment_selected_Assembly(string AccID, DateTime date1, DateTime date2, string Doc, string deteles, string OtherAccID, string month,
          string prdID, string AccBook, string Prj, DateTime date, string Debit, string Credit, string prdID1, string deteles1, string Tel, string OpMin,
          string OpMax, string Stor, string Rak, string CostRoot, string StockBook, string PrjAsmID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          // Every slot from 0 to 25 is filled before the call, but not in index order; slots 7 and
          // 8 are filled further down.
          SqlParameter[] param = new SqlParameter[26];
          param[0] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          if (AccID != string.Empty)
              param[0].Value = AccID;
          else param[0].Value = DBNull.Value;
          param[1] = new SqlParameter("@date1", SqlDbType.Date);
          if (frmPrjStatmentAssembly.get_prj.search.chkSp.Checked)
              param[1].Value = date1;
          else param[1].Value = DBNull.Value;
          param[2] = new SqlParameter("@date2", SqlDbType.Date);
          if (frmPrjStatmentAssembly.get_prj.search.chkSp.Checked)
              param[2].Value = date2;
          else param[2].Value = DBNull.Value;
          param[3] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
          if (Doc != string.Empty)
              param[3].Value = Doc;
          else param[3].Value = DBNull.Value;
          param[4] = new SqlParameter("@deteles", SqlDbType.NVarChar, 50);
          if (deteles != string.Empty)
              param[4].Value = deteles;

          else param[4].Value = DBNull.Value;

          param[5] = new SqlParameter("@OtherAccID", SqlDbType.NVarChar, 50);
          if (OtherAccID != string.Empty)
              param[5].Value = OtherAccID;
          else param[5].Value = DBNull.Value;
          param[6] = new SqlParameter("@month", SqlDbType.NVarChar, 50);
          if (month != string.Empty)
              param[6].Value = month;
          else param[6].Value = DBNull.Value;

          // Slots 7 and 8 are skipped here and later receive @CostRoot and @Rak, so any new
          // parameter needs the array enlarged rather than a reused gap.
          param[9] = new SqlParameter("@prdID", SqlDbType.NVarChar, 50);
          if (prdID != string.Empty)
              param[9].Value = prdID;
          else param[9].Value = DBNull.Value;
          param[10] = new SqlParameter("@AccBook", SqlDbType.NVarChar, 50);
          if (AccBook != string.Empty)
              param[10].Value = AccBook;
          else param[10].Value = DBNull.Value;
          param[11] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
          if (Prj != string.Empty)
              param[11].Value = Prj;
          else param[11].Value = DBNull.Value;
          param[12] = new SqlParameter("@CostID", SqlDbType.NVarChar, 50);
          if (frmPrjStatmentAssembly.get_prj.search.chkSelectedCost.Checked)
              param[12].Value = "1";
          else param[12].Value = "0";
          param[13] = new SqlParameter("@date", SqlDbType.Date);
          if (frmPrjStatmentAssembly.get_prj.search.chkDate.Checked)
              param[13].Value = date;
          else param[13].Value = DBNull.Value;
          param[14] = new SqlParameter("@Debit", SqlDbType.NVarChar, 50);
          if (Debit != string.Empty)
              param[14].Value = Debit;
          else param[14].Value = DBNull.Value;
          param[15] = new SqlParameter("@Credit", SqlDbType.NVarChar, 50);
          if (Credit != string.Empty)
              param[15].Value = Credit;
          else param[15].Value = DBNull.Value;
          param[16] = new SqlParameter("@prdID1", SqlDbType.NVarChar, 50);
          if (prdID1 != string.Empty)
              param[16].Value = prdID1;
          else param[16].Value = DBNull.Value;
          param[17] = new SqlParameter("@deteles1", SqlDbType.NVarChar, 50);
          if (deteles1 != string.Empty)
              param[17].Value = deteles1;
          else param[17].Value = DBNull.Value;
          param[18] = new SqlParameter("@Tel", SqlDbType.NVarChar, 50);
          if (Tel != string.Empty)
              param[18].Value = Tel;
          else param[18].Value = DBNull.Value;
          param[19] = new SqlParameter("@OpMax", SqlDbType.NVarChar, 50);
          param[19].Value = OpMax;
          param[20] = new SqlParameter("@OpMin", SqlDbType.NVarChar, 50);
          param[20].Value = OpMin;
          param[21] = new SqlParameter("@Stor", SqlDbType.NVarChar, 50);
          if (Stor != string.Empty)
              param[21].Value = Stor;
          else param[21].Value = DBNull.Value;


          // @Rak fills slot 8 and @CostRoot slot 7 here, where the non-assembly method puts them
          // in slots 22 and 23.
          param[8] = new SqlParameter("@Rak", SqlDbType.NVarChar, 50);
          if (Rak != string.Empty)
              param[8].Value = Rak;
          else param[8].Value = DBNull.Value;

          param[7] = new SqlParameter("@CostRoot", SqlDbType.NVarChar, 50);
          if (CostRoot != string.Empty)
              param[7].Value = CostRoot;
          else param[7].Value = DBNull.Value;

          // Same inverted flag as the non-assembly method: ticked chkSelectAcc sends "0", unticked
          // sends "1".
          param[22] = new SqlParameter("@prjSelected", SqlDbType.NVarChar, 50);
          if (frmPrjStatmentAssembly.get_prj.chkSelectAcc.Checked)
              param[22].Value = "0";
          else param[22].Value = "1";
          param[23] = new SqlParameter("@StockBook", SqlDbType.NVarChar, 50);
          if (StockBook != string.Empty)
              param[23].Value = StockBook;
          else param[23].Value = DBNull.Value;
          param[24] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
          param[24].Value = Properties.Settings.Default.language;
          param[25] = new SqlParameter("@PrjAsmID", SqlDbType.Int);
          if (PrjAsmID != string.Empty)
              param[25].Value = PrjAsmID;
          else param[25].Value = DBNull.Value;

          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("prj_statment_selected_Assembly", param);
          DAL.close();
          return dt;
      }

      public DataTable searach_Prj_by_ID(string PrjID)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param=new SqlParameter[1];
          param[0] = new SqlParameter("@PrjID", SqlDbType.NVarChar, 50);
          param[0].Value = PrjID;

          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("searach_Prj_by_ID", param);
          DAL.close();
          return dt;
      }

      /// <summary>
      /// Returns the rows of prj_lest with no parameters.
      /// </summary>
      public DataTable prj_lest()
      {
          DataAccessLayer DAL = new DataAccessLayer();
        
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("prj_lest", null);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Sends six values as given (no empty check, and both dates always sent) to InsertPrjOutlay.
      /// It runs through SelectData, so any rows the procedure returns come back to the caller as a
      /// DataTable.
      /// </summary>
      public DataTable InsertPrjOutlay(string MangeOutlayAccID, string PrjOutlayAccID, string costID, string Deteles, DateTime date1, DateTime date2)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[6];
          param[0] = new SqlParameter("@MangeOutlayAccID", SqlDbType.NVarChar,50);
          param[0].Value = MangeOutlayAccID;
          param[1] = new SqlParameter("@PrjOutlayAccID", SqlDbType.NVarChar,50);
          param[1].Value = PrjOutlayAccID;
          param[2] = new SqlParameter("@costID", SqlDbType.NVarChar,50);
          param[2].Value = costID;
          // @Deteles is declared with size 100, while the three account and cost IDs use size 50.
          param[3] = new SqlParameter("@Deteles", SqlDbType.NVarChar,100);
          param[3].Value = Deteles;
          param[4] = new SqlParameter("@date1", SqlDbType.Date);
          param[4].Value = date1; 
          param[5] = new SqlParameter("@date2", SqlDbType.Date);
          param[5].Value = date2;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("InsertPrjOutlay", param);
          DAL.close();
          return dt;

      }
      /// <summary>
      /// Reads the stored outlay options that UpdateUotlaySetting writes, with no parameters.
      /// </summary>
      public DataTable getOutlatOption()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("getOutlatOption", null);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Saves the same three IDs that InsertPrjOutlay receives, each sent as given, so an empty
      /// string is stored as an empty string rather than NULL.
      /// </summary>
      public void UpdateUotlaySetting(string MangeOutlayAccID , string PrjOutlayAccID , string costID)

      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[3];
          param[0] = new SqlParameter("@MangeOutlayAccID", SqlDbType.NVarChar, 50);
          param[0].Value = MangeOutlayAccID;
          param[1] = new SqlParameter("@PrjOutlayAccID", SqlDbType.NVarChar, 50);
          param[1].Value = PrjOutlayAccID;
          param[2] = new SqlParameter("@costID", SqlDbType.NVarChar, 50);
          param[2].Value = costID;
          DAL.ExecuteCommand("UpdateUotlaySetting", param);
          DAL.close();


}

      /// <summary>
      /// Returns project account setup rows for the current language.
      /// </summary>
      public DataTable getPrjAccSetup()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Lang", SqlDbType.NVarChar, 50);
          param[0].Value = Properties.Settings.Default.language;
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("getPrjAccSetup", param);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// Reads the stored flags that updatePrjAccChecked writes, with no parameters.
      /// </summary>
      public DataTable getPrjAccChecked()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("getPrjAccChecked", null);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// ID is a string sent into an Int parameter, so it must be numeric text such as "3"; the
      /// conversion happens when the command runs. rdbIrad is sent as a bit.
      /// </summary>
      public void UpdatePrjAccSetup(string ID , string AccID, bool rdbIrad)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[3];
          param[0] = new SqlParameter("@ID", SqlDbType.Int);
          param[0].Value = ID;
          param[1] = new SqlParameter("@AccID", SqlDbType.NVarChar, 50);
          param[1].Value = AccID;
          param[2] = new SqlParameter("@rdbIrad", SqlDbType.Bit);
          param[2].Value = rdbIrad;
          DAL.ExecuteCommand("UpdatePrjAccSetup", param);
          DAL.close();
      }

      /// <summary>
      /// Writes twelve Bit flags in fixed slots: chk to chk7 in slots 0–7, rdb1 to rdb3 in slots
      /// 8–10, and chk8 last in slot 11, so adding a flag means enlarging the array and naming it
      /// to match the procedure.
      /// </summary>
      public void updatePrjAccChecked(bool chk , bool chk1,bool chk2 , bool chk3, bool chk4, bool chk5, bool chk6, bool chk7, bool rdb1, bool rdb2 ,bool rdb3 , bool chk8) {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[12];
          param[0] = new SqlParameter("@chk", SqlDbType.Bit);
          param[0].Value = chk;
          param[1] = new SqlParameter("@chk1", SqlDbType.Bit);
          param[1].Value = chk1;
          param[2] = new SqlParameter("@chk2", SqlDbType.Bit);
          param[2].Value = chk2;
          param[3] = new SqlParameter("@chk3", SqlDbType.Bit);
          param[3].Value = chk3;
          param[4] = new SqlParameter("@chk4", SqlDbType.Bit);
          param[4].Value = chk4;
          param[5] = new SqlParameter("@chk5", SqlDbType.Bit);
          param[5].Value = chk5;
          param[6] = new SqlParameter("@chk6", SqlDbType.Bit);
          param[6].Value = chk6;
          param[7] = new SqlParameter("@chk7", SqlDbType.Bit);
          param[7].Value = chk7;
          param[8] = new SqlParameter("@rdb1", SqlDbType.Bit);
          param[8].Value = rdb1;
          param[9] = new SqlParameter("@rdb2", SqlDbType.Bit);
          param[9].Value = rdb2;
          param[10] = new SqlParameter("@rdb3", SqlDbType.Bit);
          param[10].Value = rdb3;
          param[11] = new SqlParameter("@chk8", SqlDbType.Bit);
          param[11].Value = chk8;





          DAL.ExecuteCommand("updatePrjAccChecked", param);
          DAL.close();





      }
      /// <summary>
      /// Sends Prj as given, without the empty-to-NULL mapping that Add_PrjAcc and AddPrjAccUpdate
      /// apply, so an empty code reaches Add_PrjAccEmpty as an empty string.
      /// </summary>
      public void Add_PrjAccEmpty(string Prj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[1];
          param[0] = new SqlParameter("@Prj", SqlDbType.NVarChar, 50);
          param[0].Value = Prj;
          DAL.ExecuteCommand("Add_PrjAccEmpty", param);
          DAL.close();
      }

      /// <summary>
      /// Returns assembly-name rows with no parameters; updatePrjAsmName writes them back one ID at
      /// a time.
      /// </summary>
      public DataTable getPrjAsmName()
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          DataTable dt = new DataTable();
          dt = DAL.SelectData("getPrjAsmName", null);
          DAL.close();
          return dt;
      }
      /// <summary>
      /// ID is text sent into an Int parameter and is converted when the command runs; AsmPrj
      /// allows up to 200 characters, the largest size declared in this class.
      /// </summary>
      public void updatePrjAsmName(string ID , string AsmPrj)
      {
          DataAccessLayer DAL = new DataAccessLayer();
          DAL.open();
          SqlParameter[] param = new SqlParameter[2];
          param[0] = new SqlParameter("@ID", SqlDbType.Int);
          param[0].Value = ID;
          param[1] = new SqlParameter("@AsmPrj", SqlDbType.NVarChar, 200);
          param[1].Value = AsmPrj;
          DAL.ExecuteCommand("updatePrjAsmName", param);
          DAL.close();
      }
 }
}
