/*
 * Business-layer wrapper around stored procedures that store, find, delete and print attachments
 * for documents and vouchers. Each method creates its own DataAccessLayer, opens it, builds
 * SqlParameter values, calls one named procedure and then closes it. ExecuteCommand is used for
 * writes and SelectData for reads that return a DataTable. Calls need no set order because the
 * class keeps no fields, though get_image writes every file it finds to the same pdftemp.pdf in
 * the working directory and starts it with the shell.
 */
using System;
using System.Linq;
using System.Data;
using ALTENIX.DAL;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ALTENIX.BL
{
   /// <summary>
   /// Has no fields, so any instance is interchangeable and every method can be called on its own.
   /// </summary>
   public class GetAttach
    {
       /// <summary>
       /// Looks up the attachment bytes for doc in six sources in a fixed order (EntBL, RNV, PNV,
       /// Sl_BL, Pr_BL, DO), taking cell [0][0] of each returned table. Each source is tried on its
       /// own, so a doc with no row in one source just falls through to the next.
       /// </summary>
       public void get_image(string doc)
        {
            // Reused by all six blocks and overwritten by each source that returns a value.
            byte[] img;
            RecNotVoucher RNV = new RecNotVoucher();
            entvoucher EntBL = new entvoucher();
            PayNotVoucher PNV = new PayNotVoucher();
            Sales Sl_BL = new Sales();
            Pruch Pr_BL = new Pruch();
            DelyOrder DO = new DelyOrder();

            
            // An empty table makes Rows[0] throw, and a DBNull cell makes the byte[] cast throw.
            // The empty catch swallows both, so a missing attachment produces no message.
            try
            {
                img =(byte[])EntBL.get_ent_attach(doc).Rows[0][0];
                // File.Delete does not throw when the file is absent, but it throws when another
                // process holds the file open. That exception is also caught, so this source is
                // skipped and nothing new is shown.
                System.IO.File.Delete("pdftemp.pdf");
                // The relative name resolves against the current working directory, so every
                // source shares the same single file.
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);
                // Opens the file through the shell's association for .pdf, whatever the bytes
                // actually contain.
                System.Diagnostics.Process.Start("pdftemp.pdf"); 
            }
            catch
            {            }
            // Not an else branch: if doc also matches here, the file is rewritten and a second
            // viewer process is started.
            try
            {
                img = (byte[])RNV.get_rec_not_attach(doc).Rows[0][0];
                System.IO.File.Delete("pdftemp.pdf");
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);

                System.Diagnostics.Process.Start("pdftemp.pdf");
            }
            catch
            {            }
            // Same pattern for the PNV source.
            try
            {
                img = (byte[])PNV.get_pay_not_attach(doc).Rows[0][0];
                System.IO.File.Delete("pdftemp.pdf");
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);

                System.Diagnostics.Process.Start("pdftemp.pdf");
            }
            catch
            {            }
            // Same pattern for the Sl_BL source.
            try
            {
                img = (byte[])Sl_BL.get_sales_attach(doc).Rows[0][0];
                System.IO.File.Delete("pdftemp.pdf");
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);

                System.Diagnostics.Process.Start("pdftemp.pdf");
            }
            catch
            {            }
            // Same pattern for the Pr_BL source.
            try
            {
                img = (byte[])Pr_BL.get_pruch_attach(doc).Rows[0][0];
                System.IO.File.Delete("pdftemp.pdf");
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);

                System.Diagnostics.Process.Start("pdftemp.pdf");
            }
            catch
            {            }
            // Last source. If none of the six matched, the method returns with no file written and
            // no error.
            try
            {
                img = (byte[])DO.get_dely_attach(doc).Rows[0][0];
                System.IO.File.Delete("pdftemp.pdf");
                System.IO.File.WriteAllBytes("pdftemp.pdf", img);

                System.Diagnostics.Process.Start("pdftemp.pdf");
            }
            catch
            {            }
        } 
        // Insert Attach int Table
       public void add_attach_to_doc(string Doc, string Path, string AttachName, string ID, string voucher,string VocherID)
       {
           // Links an attachment to a record. Slots 0–3 describe the file. Slots 4–41 hold one
           // nullable Int per voucher kind, and only the slot whose literal equals voucher
           // receives VocherID; the rest get DBNull. For example, voucher "Sales" with VocherID
           // "15" sends @SalesID=15 and NULL in the other 37 kind parameters. An unmatched voucher
           // sends NULL in all 38.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           // The size 42 covers indices 0–41 filled below. Adding another voucher kind needs both
           // a larger array and a matching procedure parameter.
           SqlParameter[] _Param = new SqlParameter[42];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;

           _Param[1] = new SqlParameter("@Path", SqlDbType.NVarChar, 200);
           _Param[1].Value = Path;
           
           _Param[2] = new SqlParameter("@AttachName", SqlDbType.NVarChar, 50);
           _Param[2].Value = AttachName;
           
           // A string is assigned to an Int parameter. The conversion happens when the command
           // runs, so a non-numeric ID fails at execution rather than here.
           _Param[3] = new SqlParameter("@ID", SqlDbType.Int);
           _Param[3].Value = ID;
           
           _Param[4] = new SqlParameter("@EntID", SqlDbType.Int);
           // The string comparisons are ordinal and case-sensitive, so voucher must match each
           // literal exactly, e.g. "Ent" but not "ent".
           if (voucher=="Ent")
           _Param[4].Value = VocherID;
           else
           _Param[4].Value =DBNull.Value;

           _Param[5] = new SqlParameter("@RecID", SqlDbType.Int);
           if (voucher == "Rec")
           _Param[5].Value = VocherID;
           else
           _Param[5].Value = DBNull.Value;

           _Param[6] = new SqlParameter("@PayID", SqlDbType.Int);
           if (voucher == "Pay")
             _Param[6].Value = VocherID;
           else
               _Param[6].Value = DBNull.Value;
           
            _Param[7] = new SqlParameter("@ChicINID", SqlDbType.Int);
            if (voucher == "ChicIn")
                _Param[7].Value = VocherID;
            else
                _Param[7].Value = DBNull.Value;
                
            _Param[8] = new SqlParameter("@ChicOutID", SqlDbType.Int);
            if (voucher == "ChicOut")
                _Param[8].Value = VocherID;
            else
                _Param[8].Value = DBNull.Value;
                
           _Param[9] = new SqlParameter("@SalesID", SqlDbType.Int);
           if (voucher == "Sales")
               _Param[9].Value = VocherID;
           else
               _Param[9].Value = DBNull.Value;

           _Param[10] = new SqlParameter("@PruchID", SqlDbType.Int);
           if (voucher == "Pruch")
               _Param[10].Value = VocherID;
           else
               _Param[10].Value = DBNull.Value;

           _Param[11] = new SqlParameter("@DelyID", SqlDbType.Int);
           if (voucher == "Dely")
               _Param[11].Value = VocherID;
           else
               _Param[11].Value = DBNull.Value;

           _Param[12] = new SqlParameter("@CashID", SqlDbType.Int);
           // This literal is lowercase "cash", unlike most others, so callers must pass it in that
           // case.
           if (voucher == "cash")
               _Param[12].Value = VocherID;
           else
               _Param[12].Value = DBNull.Value;

           _Param[13] = new SqlParameter("@SreturnID", SqlDbType.Int);
           if (voucher == "Sreturn")
               _Param[13].Value = VocherID;
           else
               _Param[13].Value = DBNull.Value;

           _Param[14] = new SqlParameter("@PreturnID", SqlDbType.Int);
           // Matches only the exact string "Prteurn", so that spelling is what fills @PreturnID.
           if (voucher == "Prteurn")
               _Param[14].Value = VocherID;
           else
               _Param[14].Value = DBNull.Value;

           _Param[15] = new SqlParameter("@DelyInID", SqlDbType.Int);
           if (voucher == "DelyIn")
               _Param[15].Value = VocherID;
           else
               _Param[15].Value = DBNull.Value;

           _Param[16] = new SqlParameter("@DocID", SqlDbType.Int);
           if (voucher == "Doc")
               _Param[16].Value = VocherID;
           else
               _Param[16].Value = DBNull.Value;

           _Param[17] = new SqlParameter("@OpenChicID", SqlDbType.Int);
           if (voucher == "OpenChic")
               _Param[17].Value = VocherID;
           else
               _Param[17].Value = DBNull.Value;

           _Param[18] = new SqlParameter("@AccID", SqlDbType.Int);
           if (voucher == "AccRecord")
               _Param[18].Value = VocherID;
           else
               _Param[18].Value = DBNull.Value;

           _Param[19] = new SqlParameter("@PRDID", SqlDbType.Int);
           if (voucher == "PrdRecord")
               _Param[19].Value = VocherID;
           else
               _Param[19].Value = DBNull.Value;

           _Param[20] = new SqlParameter("@PRJID", SqlDbType.Int);
           if (voucher == "PrjRecord")
               _Param[20].Value = VocherID;
           else
               _Param[20].Value = DBNull.Value;

           _Param[21] = new SqlParameter("@Strans", SqlDbType.Int);
           if (voucher == "Strans")
               _Param[21].Value = VocherID;
           else
               _Param[21].Value = DBNull.Value;

           _Param[22] = new SqlParameter("@StorIn", SqlDbType.Int);
           if (voucher == "StorIn")
               _Param[22].Value = VocherID;
           else
               _Param[22].Value = DBNull.Value;

           _Param[23] = new SqlParameter("@StorOut", SqlDbType.Int);
           // Matches "Storout" with a lowercase o, while @StorOut is written differently.
           if (voucher == "Storout")
               _Param[23].Value = VocherID;
           else
               _Param[23].Value = DBNull.Value;

           _Param[24] = new SqlParameter("@ServiceVoucheID", SqlDbType.Int);
           if (voucher == "ServiceVoucher")
               _Param[24].Value = VocherID;
           else
               _Param[24].Value = DBNull.Value;

           _Param[25] = new SqlParameter("@UserName", SqlDbType.Int);
           if (voucher == "User")
               _Param[25].Value = VocherID;
           else
               _Param[25].Value = DBNull.Value;

           _Param[26] = new SqlParameter("@Qutation", SqlDbType.Int);
           if (voucher == "Qutation")
               _Param[26].Value = VocherID;
           else
               _Param[26].Value = DBNull.Value;

           _Param[27] = new SqlParameter("@SalesOrder", SqlDbType.Int);
           if (voucher == "SalesOrder")
               _Param[27].Value = VocherID;
           else
               _Param[27].Value = DBNull.Value;

           _Param[28] = new SqlParameter("@PurchasOrder", SqlDbType.Int);
           if (voucher == "PurchasOrder")
               _Param[28].Value = VocherID;
           else
               _Param[28].Value = DBNull.Value;

           _Param[29] = new SqlParameter("@prjPayment", SqlDbType.Int);
           if (voucher == "prjPayment")
               _Param[29].Value = VocherID;
           else
               _Param[29].Value = DBNull.Value;

           _Param[30] = new SqlParameter("@CreditNot", SqlDbType.Int);
           if (voucher == "CreditNot")
               _Param[30].Value = VocherID;
           else
               _Param[30].Value = DBNull.Value;

           _Param[31] = new SqlParameter("@DebitNot", SqlDbType.Int);
           if (voucher == "DebitNot")
               _Param[31].Value = VocherID;
           else
               _Param[31].Value = DBNull.Value;


           _Param[32] = new SqlParameter("@SupVoucher", SqlDbType.Int);
           if (voucher == "SupVoucher")
               _Param[32].Value = VocherID;
           else
               _Param[32].Value = DBNull.Value;

           _Param[33] = new SqlParameter("@InventorySettlemenNo", SqlDbType.Int);
           if (voucher == "InventorySettlement")
               _Param[33].Value = VocherID;
           else
               _Param[33].Value = DBNull.Value;

           _Param[34] = new SqlParameter("@CrnPurchaseNo", SqlDbType.Int);
           if (voucher == "CrnPurchase")
               _Param[34].Value = VocherID;
           else
               _Param[34].Value = DBNull.Value;

           _Param[35] = new SqlParameter("@CrnSalesNo", SqlDbType.Int);
           if (voucher == "CrnSales")
               _Param[35].Value = VocherID;
           else
               _Param[35].Value = DBNull.Value;

           _Param[36] = new SqlParameter("@CoponID", SqlDbType.Int);
           if (voucher == "Copon")
               _Param[36].Value = VocherID;
           else
               _Param[36].Value = DBNull.Value;

           _Param[37] = new SqlParameter("@PrdRecuest", SqlDbType.Int);
           if (voucher == "PrdRecuest")
               _Param[37].Value = VocherID;
           else
               _Param[37].Value = DBNull.Value;


           _Param[38] = new SqlParameter("@ContID", SqlDbType.Int);
           if (voucher == "SubCont")
               _Param[38].Value = VocherID;
           else
               _Param[38].Value = DBNull.Value;


           _Param[39] = new SqlParameter("@ExtractID", SqlDbType.Int);
           if (voucher == "Extract")
               _Param[39].Value = VocherID;
           else
               _Param[39].Value = DBNull.Value;


           _Param[40] = new SqlParameter("@OwnerContID", SqlDbType.Int);
           if (voucher == "OwnerContract")
               _Param[40].Value = VocherID;
           else
               _Param[40].Value = DBNull.Value;


           _Param[41] = new SqlParameter("@OwnerExtractID", SqlDbType.Int);
           if (voucher == "OwnerExtract")
               _Param[41].Value = VocherID;
           else
               _Param[41].Value = DBNull.Value;

           // The procedure receives all 42 parameters on every call, most of them NULL.
           DBLayer.ExecuteCommand("add_attach_to_doc", _Param);
           DBLayer.close();
       }
       // Delete Attach from Table
       public void Delete_attach(string Doc,string AttachName)
       {
           // Deletes an attachment identified by document and attachment name.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           SqlParameter[] _Param = new SqlParameter[2];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           // An empty Doc is sent as SQL NULL instead of an empty string, so the procedure can
           // treat it as "no document".
           if (Doc != string.Empty)
               _Param[0].Value = Doc;
           else
               _Param[0].Value = DBNull.Value;


           _Param[1] = new SqlParameter("@AttachName", SqlDbType.NVarChar, 50);
           // AttachName is passed unchanged; only Doc gets the empty-to-NULL mapping.
           _Param[1].Value = AttachName;
           
           DBLayer.ExecuteCommand("Delete_attach", _Param);
           DBLayer.close();
       }
       // Delete Attach from Table and overnet
       public void Delete_attach_over_net(string path)
       {
           // Deletes an attachment by its storage path. The width here is 300, while the path
           // parameters elsewhere are 400, 200 and 1000, so each method's limit is set separately.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@path", SqlDbType.NVarChar, 300);
           _Param[0].Value = path;

           DBLayer.ExecuteCommand("Delete_attach_over_net", _Param);
           DBLayer.close();
       }
       // Get Attach On localcomputer
       public DataTable get_doc_attach(string Doc)
       {
           // Parameters are built before open, so the connection is held only for the SelectData
           // call.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;
           DBLayer.open();
           // The new DataTable is replaced by whatever SelectData returns; it never reaches the
           // caller.
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_doc_attach", _Param);
           DBLayer.close();
           return TableRecord;
       }
       public DataTable get_attach_print_group(string Doc,string book,string no1)
       {
           // Fetches attachments for print grouping, filtered by Doc, book and no1, all sent as
           // NVarChar(50) strings.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[3];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;

           _Param[1] = new SqlParameter("@book", SqlDbType.NVarChar, 50);
           _Param[1].Value = book;

           _Param[2] = new SqlParameter("@no1", SqlDbType.NVarChar, 50);
           _Param[2].Value = no1;

           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_attach_print_group", _Param);
           DBLayer.close();
           return TableRecord;
       }

       public DataTable Update_PrintAttachGroupOption(string Rang1,string Rang2,string Rang3,string Rang4,string Rang5,string Rang6,string Rang7,string Rang8)
       {
           // Sends eight range values in order Rang1 to Rang8 as strings. It goes through
           // SelectData, so the caller gets whatever rows the procedure selects, together with
           // whatever change it makes.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[8];
           _Param[0] = new SqlParameter("@Rang1", SqlDbType.NVarChar, 50);
           _Param[0].Value = Rang1;

           _Param[1] = new SqlParameter("@Rang2", SqlDbType.NVarChar, 50);
           _Param[1].Value = Rang2;

           _Param[2] = new SqlParameter("@Rang3", SqlDbType.NVarChar, 50);
           _Param[2].Value = Rang3;

           _Param[3] = new SqlParameter("@Rang4", SqlDbType.NVarChar, 50);
           _Param[3].Value = Rang4;
           
           _Param[4] = new SqlParameter("@Rang5", SqlDbType.NVarChar, 50);
           _Param[4].Value = Rang5;

           _Param[5] = new SqlParameter("@Rang6", SqlDbType.NVarChar, 50);
           _Param[5].Value = Rang6;

           _Param[6] = new SqlParameter("@Rang7", SqlDbType.NVarChar, 50);
           _Param[6].Value = Rang7;

           _Param[7] = new SqlParameter("@Rang8", SqlDbType.NVarChar, 50);
           _Param[7].Value = Rang8;

           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("Update_PrintAttachGroupOption", _Param);
           DBLayer.close();
           return TableRecord;
       }
       // Get Attach On Over net
       public DataTable get_attach_over_net(string path)
       {
           // Reads attachment rows by storage path, which can be up to 400 characters here.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@path", SqlDbType.NVarChar, 400);
           _Param[0].Value = path;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_attach_over_net", _Param);
           DBLayer.close();
           return TableRecord;
       }
       public DataTable get_PrintAttachGroupOption()
       {
           // Passes null as the parameter array because the procedure takes no inputs. It reads
           // the options that Update_PrintAttachGroupOption writes.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_PrintAttachGroupOption", null);
           DBLayer.close();
           return TableRecord;
       }
       // add file over net
       public void Add_attach_over_net(byte[] Image, string ImageFolderPath, string Filename)
       {
           // Uploads raw bytes as SqlDbType.Image, with the target folder and file name sent
           // separately (each NVarChar(1000)), so the procedure decides how they combine.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           SqlParameter[] _Param = new SqlParameter[3];
           _Param[0] = new SqlParameter("@Image", SqlDbType.Image);
           _Param[0].Value = Image;

           _Param[1] = new SqlParameter("@ImageFolderPath", SqlDbType.NVarChar,1000);
           _Param[1].Value = ImageFolderPath;

           _Param[2] = new SqlParameter("@Filename", SqlDbType.NVarChar,1000);
           _Param[2].Value = Filename;

           DBLayer.ExecuteCommand("Add_attach_over_net", _Param);
           DBLayer.close();
       }

       public DataTable chkFolderOverNet(string path)
       {
           // Returns the procedure's rows for a folder path; callers decide from those rows
           // whether the folder exists.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@path", SqlDbType.NVarChar,200);
           _Param[0].Value = path;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("chkFolderOverNet", _Param);
           DBLayer.close();
           return TableRecord;
       }
       // cash in Table
       public DataTable get_cash_attach_in_table(string Doc)
       {
           // Same lookup shape as get_doc_attach, but through the cash-specific procedure.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;           
          DBLayer.open();
          DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_cash_attach_in_table", _Param);
           DBLayer.close();
           return TableRecord;
       }
       // chic in Table
       public DataTable get_OpenChic_attach_in_table(string Doc)
       {
           // Same lookup shape, but through the OpenChic-specific procedure.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_OpenChic_attach_in_table", _Param);
           DBLayer.close();
           return TableRecord;
       }

       public DataTable get_doc_attach_FileName(string Doc,string AttachName)
       {
           // Narrows the lookup to one named attachment within a document.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[2];
           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar, 50);
           _Param[0].Value = Doc;
           _Param[1] = new SqlParameter("@AttachName", SqlDbType.NVarChar, 50);
           _Param[1].Value = AttachName;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_doc_attach_FileName", _Param);
           DBLayer.close();
           return TableRecord;
       }
       public DataTable download_doc_attach(string AttachName)
       {
           // Looks up by attachment name alone, without a document filter.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@AttachName", SqlDbType.NVarChar, 50);
           _Param[0].Value = AttachName;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("download_doc_attach", _Param);
           DBLayer.close();
           return TableRecord;
       }

       public DataTable get_attach_ID()
       {
           // Takes no inputs; returns whatever the procedure selects as the attachment ID result.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_attach_ID", null);
           DBLayer.close();
           return TableRecord;
       }
       public void Add_DocToPrint( string Doc, bool isChic, bool isCash)
       {
           // Queues a document for printing. The two flags are sent as Bit values, so false is 0
           // and true is 1.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           SqlParameter[] _Param = new SqlParameter[3];

           _Param[0] = new SqlParameter("@Doc", SqlDbType.NVarChar,50);
           _Param[0].Value = Doc;

           _Param[1] = new SqlParameter("@isChic", SqlDbType.Bit);
           _Param[1].Value = isChic;

           _Param[2] = new SqlParameter("@isCash", SqlDbType.Bit);
           _Param[2].Value = isCash;
           
           DBLayer.ExecuteCommand("Add_DocToPrint", _Param);
           DBLayer.close();
       }
       public void RemoveDocAttach()
       {

           // Runs a parameterless procedure; the rows it removes are decided entirely in the
           // database.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
          
           DBLayer.ExecuteCommand("RemoveDocAttach", null);
           DBLayer.close();
       }
       public DataTable get_attach_from_report()
       {
           // Reads attachment rows for reporting; takes no inputs.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_attach_from_report", null);
           DBLayer.close();
           return TableRecord;
       }
       public DataTable get_Attach_from_ID(string ID)
       {
           // Here ID is sent as NVarChar(50), while add_attach_to_doc sends @ID as Int, so the two
           // procedures receive the value in different types.
           ALTENIX.DAL.DataAccessLayer DBLayer = new ALTENIX.DAL.DataAccessLayer();
           SqlParameter[] _Param = new SqlParameter[1];
           _Param[0] = new SqlParameter("@ID", SqlDbType.NVarChar,50);
           _Param[0].Value =ID;
           DBLayer.open();
           DataTable TableRecord = new DataTable();
           TableRecord = DBLayer.SelectData("get_Attach_from_ID", _Param);
           DBLayer.close();
           return TableRecord;
       }
    }
}
