/*
 * Drives a window that browses, edits, posts, deletes and prints supplier invoices one record at a
 * time. All invoice headers are loaded into dt by get_last_sup_vocher_no, and the zero-based field
 * position picks one row. get_last_pruch_no copies that row into the header controls, and
 * get_last_pruch_deteles then binds that invoice's detail lines to DGV_voucher and calls
 * call_balance to refresh the totals. Edit unlocks the header fields through enableBtn; Save
 * writes them back and may then post and print. Post rewrites the document's journal entries,
 * adding one pair per non-zero tax amount on each detail line. Printing goes either to an Access
 * report fed through a Print table or to a FastReport file fed from an in-memory table, chosen by
 * a stored setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ALTENIX.BL ;
using ALTENIX.DAL;

namespace ALTENIX.PL.Stock 
{
    public partial class frmSupVocher : Form 
    {
        #region Defintion


        /// <summary>
        /// Consulted before editing, through EnableEdit with the posted-status text, and on Load,
        /// through EnableDelete. Either call can block Edit or hide the Delete button.
        /// </summary>
        EinvoiceCls Einvoice = new EinvoiceCls();
        /// <summary>
        /// Account summary for the supplier, filled by callPrint just before PrintFastReport runs.
        /// Row 0 columns 1 and 2 become the two balance fields of every FastReport row, so the
        /// table stays empty until a FastReport print happens.
        /// </summary>
        DataTable summry = new DataTable();
        /// <summary>
        /// True while the attachment side panel is open. btnSwtch_Click toggles it, and the panel
        /// is refreshed on navigation only while tabControl2 is visible.
        /// </summary>
        private bool IsShow = false    ;
        /// <summary>
        /// Attachment browser that btnSwtch_Click embeds in the tabControl2 panel. Its Doc property
        /// is updated from txtDoc whenever the shown record changes and the panel is visible.
        /// </summary>
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach ();
        /// <summary>
        /// Size and location of tabControl1, captured when the attachment panel opens so that
        /// closing the panel restores them exactly.
        /// </summary>
        private int tabxL, tabyL, tabH, tabW;
        /// <summary>
        /// Tax account numbers loaded by get_tax_option from the tax settings of one detail line's
        /// book. btnPost_Click pairs taxID1 to taxID5 with grid columns 5 to 9, in that order.
        /// </summary>
        private string taxID1, taxID2, taxID3, taxID4, taxID5 ;
        /// <summary>
        /// Tells print and PrintFastReport where the copy count comes from: the group-print dialog
        /// when true, the printer-selection dialog when false.
        /// </summary>
        private bool printGroup = false;
        /// <summary>
        /// "print" sends the report straight to the printer, and "prevew" opens a preview; both
        /// print paths test for exactly these strings.
        /// </summary>
        private string PrintMode = "";
        /// <summary>
        /// Grid geometry saved by btnFullSecreen_Click so the grid can be put back after being
        /// docked to fill its tab page.
        /// </summary>
        int dgvW, dgvH, dgvLocX, dgvLocY;
        /// <summary>
        /// Owner settings from gen.get_owner(). call_balance reads row 0 column 18 as the decimal
        /// part of every amount format, so this table must be loaded (by load or btnReload_Click)
        /// before any totals are computed.
        /// </summary>
        DataTable Point_DT = new DataTable();
        /// <summary>
        /// Header rows of all supplier invoices. position indexes this table, and the navigation
        /// buttons compare txtPosition (position + 1) with its row count. It is re-read after
        /// posting, saving, deleting and cancelling an edit so that the index matches the stored
        /// data.
        /// </summary>
        DataTable dt = new DataTable ();
        /// <summary>
        /// Detail rows of the current invoice, bound to DGV_voucher. get_last_pruch_deteles always
        /// appends one blank row, which the form treats as the totals row.
        /// </summary>
        DataTable dt1 = new DataTable();
        SupDely acc = new SupDely();
        /// <summary>
        /// Zero-based index into dt of the record on screen; the counter button always shows
        /// position + 1.
        /// </summary>
        public int position = 0;
        /// <summary>
        /// load() jumps to the newest record only when this is 0; btnNext_Click resets it to 0.
        /// </summary>
        public int mode = 0;
        /// <summary>
        /// 1 while the header is being edited. It decides what Exit does, whether Reload runs
        /// load(), and whether arrow keys are swallowed.
        /// </summary>
        public int edit = 0;
        Gen gen = new Gen();
        /// <summary>
        /// Used by btnPost_Click to find or allocate the journal operation number for the document.
        /// </summary>
        Gen set1 = new Gen();
        /// <summary>
        /// Formatted subtotal written by call_balance. The CellPainting handler draws it in column
        /// 2 of the last grid row.
        /// </summary>
        string amt = "";
        Product prd = new Product();records rec = new records();
        bool TaxTotal = true;
        /// <summary>
        /// Progress window shown modally while the Access report is built. print() advances its bar
        /// once per detail row, and Print_DoWork closes it.
        /// </summary>
        frmLoading1 loding = new frmLoading1();
        bool IsFallScreen = false ;
        #endregion


        /// <summary>
        /// Sets up tooltips and the remarks autocomplete list, then hooks every TextBox and
        /// ComboBox on the form, at any nesting depth, so it turns yellow on Enter and white on
        /// LostFocus. No invoice data is read here; that happens in frmSupVocher_Shown through
        /// load().
        /// </summary>
        public frmSupVocher()
        {
            InitializeComponent();
            ToolTripText tlp = new ToolTripText();
            tlp.frm = this;
            tlp.tip = toolTip1;
            tlp.Apply_toolTip();
            auto();

            // DoubleBuffered is a protected property of DataGridView, so reflection is the only
            // way to switch it on from outside. It cuts flicker while the CellPainting handler
            // redraws every header cell and the whole totals row.
            DGV_voucher.GetType().GetProperty("DoubleBuffered",
                 System.Reflection.BindingFlags.Instance |
                 System.Reflection.BindingFlags.NonPublic).SetValue(DGV_voucher,
                 true, null);

            // GetAll matches the exact runtime type, so controls derived from TextBox or ComboBox
            // are not returned; the is-checks in the loops below therefore always pass.
            var controls = GetAll(this, typeof(TextBox));
            var controls2 = GetAll(this, typeof(ComboBox));

            foreach (Control c in controls)
            {
                if (c is TextBox)
                {
                    ((TextBox)c).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)c).Enter += new EventHandler(txt_enter);
                }
            }

            foreach (Control c in controls2)
            {
                if (c is ComboBox)
                {
                    ((ComboBox)c).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)c).Enter += new EventHandler(cmb_enter);
                }
            }
        }    
   
        /// <summary>
        /// Fills the remarks box's suggestion list from the first column of
        /// frmMain.get_main.Remarks. That table must already be loaded when this form is
        /// constructed.
        /// </summary>
        private void auto()
        {
            records re = new records();
            DataTable dt = new DataTable();
            dt = frmMain.get_main.Remarks;

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            foreach (DataRow row in dt.Rows) { col.Add(row[0].ToString()); }

            txtRemarks.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtRemarks.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtRemarks.AutoCompleteCustomSource = col;
        }




       
    #region Method

        

            /// <summary>
            /// Makes every column unsortable, so the blank last row stays last; call_balance, the
            /// painting code and both print paths rely on that. It also hides columns 4 to 9, which
            /// hold the book number read by get_tax_option and the five tax amounts summed and
            /// posted. The grid must therefore have at least ten columns whenever this runs.
            /// </summary>
            private void resize_dgv(DataGridView dgv)
            {
                foreach (DataGridViewColumn c in DGV_voucher.Columns)
                       {
                          c.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                dgv.Columns[4].Visible = false;

                dgv.Columns[5].Visible = false;
                dgv.Columns[6].Visible = false;
                dgv.Columns[7].Visible = false;
                dgv.Columns[8].Visible = false;
                dgv.Columns[9].Visible = false;

            }
            
       
 
            /// <summary>
            /// Entry point called from Shown and Reload. It reads permissions, owner settings and
            /// the discount account, loads all headers into dt, picks the record, enables
            /// navigation buttons and displays the record. With no headers it disables the
            /// record-level buttons and returns before the grid is touched.
            /// </summary>
            private void load()
            {
                Cursor.Current = Cursors.WaitCursor;
                // Column 6 of the user's permission row decides whether this user may change the
                // checked flag. Without it the checkbox is disabled, and Edit and Delete later
                // refuse vouchers that are already checked.
                if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString())) chkChecked.Enabled = false;
                Point_DT = gen.get_owner();
               
                this.BringToFront();
                // KeyPreview lets frmSupVocher_KeyDown see keys before the focused control does,
                // which the Esc, F7, F8, F10 and arrow shortcuts depend on.
                this.Focus(); this.KeyPreview = true;
                this.WindowState = FormWindowState.Maximized;
                // Account setting "3" holds the discount account shown on the options tab.
                // btnPost_Click refuses to post while its column 0 is empty, and btnOk_Click
                // writes the setting back.
                txtDescounID.Text = rec.get_acc_setting("3").Rows[0][0].ToString();
                txtDescounName.Text = rec.get_acc_setting("3").Rows[0][1].ToString();

                dt = acc.get_last_sup_vocher_no();

                
                // Mode 0 opens on the newest record: with 8 headers, position becomes 7 and the
                // counter shows 8. Any other mode keeps a position that was set before the form
                // was shown.
                if (mode == 0) 
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                }

                // With no headers, position is -1 and the counter would read 0. Showing 1 instead
                // keeps the later integer comparisons and the go-to dialog from starting at zero.
                if (txtPosition.Text == "0") txtPosition.Text = "1";
                

                // The navigation buttons start disabled in the designer, so they are only switched
                // on here. Example: at counter 3 of 8, Next and Last are enabled because 3 < 8,
                // and Back and First because 3 > 1.
                if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count) 
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                if (Convert.ToInt32(txtPosition.Text) > 1) 
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }


                if (dt.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    btnPrint.Enabled = true;
                    btnExportToExel.Enabled = true;
                    btnAddAttach.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPrint.Enabled = false;
                    btnExportToExel.Enabled = false;
                    btnAddAttach.Enabled = false;
                    return;
                }


               // The header has to be loaded first, because the detail query uses the entry number
               // that get_last_pruch_no puts into txtEntNo.
               get_last_pruch_no();
               get_last_pruch_deteles();
             
              
                resize_dgv(DGV_voucher);
            }
            /// <summary>
            /// Copies row position of dt into the header controls by column index. The columns are
            /// 0 entry number, 1 document, 2 posted-status text, 3 date, 4 remarks, 5 and 6
            /// supplier account number and name, 7 discount, 9 voucher info and 10 Sno. A position
            /// outside dt throws, which is why the navigation handlers call this inside try blocks.
            /// </summary>
            public void get_last_pruch_no()
            {
                 txtEntNo.Text = dt.Rows[position][0].ToString();
                 dtpDate.Text = dt.Rows[position][3].ToString();
                 txtRemarks.Text = dt.Rows[position][4].ToString();
                 txtDoc.Text = dt.Rows[position][1].ToString();
                 txtAccID.Text = dt.Rows[position][5].ToString();
                 txtAccName.Text = dt.Rows[position][6].ToString();             
                 lblPost.Text = dt.Rows[position][2].ToString();
                 txtDiscount.Text = dt.Rows[position][7].ToString();
                 txtVoucherInfo.Text = dt.Rows[position][9].ToString();
                 txtSno.Text = dt.Rows[position][10].ToString();

                     // The status text decides the label colour and whether Post is offered.
                     // DisableBtn enables Post unconditionally, so callers run this afterwards;
                     // that way a posted record ends up with Post disabled.
                     if (lblPost.Text == "مرحل")
                     {
                        lblPost.BackColor = Color.LightBlue ;
                        btnPost.Enabled = false ;
                     }
                     else 
                     { 
                         lblPost.BackColor = Color.Yellow ;
                         btnPost.Enabled = true;
                     }


                     ///attachNovigate
                     if (tabControl2.Visible)
                     {
                         // Keeps the embedded attachment list on the document now shown, but only
                         // while the side panel is open.
                         DocNovigatAttach.Doc = txtDoc.Text;
                         DocNovigatAttach.get_attachNovigate();
                     }

                    // Setting Checked to a different value raises chkChecked_CheckedChanged, which
                    // writes the flag back through UpdateVocherChecked. Browsing to a record
                    // therefore also rewrites that record's stored flag.
                    if (txtEntNo.Text != string.Empty)
                    {
                        chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtEntNo.Text, this.Name, txtDoc.Text, txtEntNo.Text, "0").Rows[0][0].ToString());
                    }
                    

            }
            /// <summary>
            /// Rebinds the grid to the detail rows of the entry number currently in txtEntNo, so
            /// get_last_pruch_no must run first. Rows and columns are cleared so the new binding
            /// rebuilds the columns; any exception from clearing is ignored.
            /// </summary>
            public void get_last_pruch_deteles()
            {
                
                try
                {
                    DGV_voucher.Rows.Clear();
                    DGV_voucher.Columns.Clear();
                }
                catch { }

     
             dt1= acc.get_last_sup_Vocher_deteles(txtEntNo.Text);

               // An invoice with no lines gets two blank rows, and every invoice gets one more row
               // at the end. That last row holds no data and serves as the totals row for
               // call_balance (which stops before it), the painting handler and both print paths.
               // Example: 3 detail lines give 4 grid rows, and only rows 0 to 2 are summed and
               // printed.
               if (dt1.Rows.Count == 0)
               {dt1.Rows.Add(); dt1.Rows.Add(); }

                dt1.Rows.Add();
              DGV_voucher.DataSource = dt1;

              
                call_balance();
                resize_dgv(DGV_voucher);
         
            }
          
            /// <summary>
            /// Switches to edit mode. It returns to the invoice tab, enables the header inputs, and
            /// disables navigation, export, edit, post, print, delete and group print while
            /// enabling Save and Attach. White backgrounds mark the mode. The grid stays read-only,
            /// so only header fields can change while editing.
            /// </summary>
            private void enableBtn()
            {
                if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
                Gen gen = new Gen();
                gen.update_all_balance();
                btnPrintGroup.Enabled = false;
                txtSno.Enabled = true ;
                txtVoucherInfo.Enabled = true ;
                txtDiscount.Enabled = true;
                dtpDate.Enabled = true;
                txtRemarks.Enabled = true;

                btnfirstest.Enabled = false;
               
                btnBack.Enabled = false;
              
                txtPosition.Enabled = false;
                btnNext.Enabled = false;
             
                btnLastest.Enabled = false;
                btnExportToExel.Enabled = false;
              
                btnEdit.Enabled = false;   
                btnPost.Enabled = false;

                btnPrint.Enabled = false;
            
                btnDelete.Enabled = false;

               
              btnAddAttach.Enabled = true;
                btnSave.Enabled = true;

                this.BackColor = Color.White  ;
                tabPage1.BackColor = Color.White  ;
                tabPage3.BackColor = Color.White  ;

                DGV_voucher.BackgroundColor =Color.White ;
            }

            /// <summary>
            /// Returns to browse mode and undoes enableBtn, except for the navigation buttons,
            /// which callers recompute from position and dt. Like enableBtn, it calls
            /// update_all_balance first.
            /// </summary>
            private void DisableBtn()
            {
                Gen gen = new Gen();
                gen.update_all_balance();
                btnPrintGroup.Enabled = true;
                txtSno.Enabled = false;
                txtVoucherInfo.Enabled = false;
                txtDiscount.Enabled = false;
                
                txtRemarks.Enabled = false;

               

                btnExportToExel.Enabled = true;
            
                btnEdit.Enabled = true;
                btnPost.Enabled = true;
              

                btnPrint.Enabled = true;
               

                txtPosition.Enabled = true;
              

                btnDelete.Enabled = true;
                dtpDate.Enabled = false;
               
                btnSave.Enabled = false;

                this.BackColor = SystemColors.ButtonFace ;
                tabPage1.BackColor = SystemColors.ButtonFace ;
                tabPage3.BackColor = SystemColors.ButtonFace ;

                DGV_voucher.BackgroundColor = SystemColors.ButtonFace ;
            }

    #endregion

        

 

        #region Button


            /// <summary>
            /// Jumps to index 0. The counter is then 1, which never exceeds position + 2, so Next
            /// and Last are always enabled by this handler. Back and First are disabled because
            /// position is 0.
            /// </summary>
            private void btnfirstest_Click(object sender, EventArgs e)
            {
               
                try{
                    position = 0;
               
                txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }

                get_last_pruch_no();
                get_last_pruch_deteles();
               
                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
                }
              catch { }
                
            }

            /// <summary>
            /// Steps back one index while the counter still shows the old value. Example: from
            /// counter 5, position becomes 3, and 5 &lt;= 5 re-enables Next and Last. Reaching
            /// index 0 disables Back and First; only then is the counter updated and the record
            /// reloaded.
            /// </summary>
            private void btnBack_Click(object sender, EventArgs e)
            {
                try
                {
                    position = position - 1;
                    if (Convert.ToInt32(txtPosition.Text) <= position + 2)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }

                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                  
             
                    txtPosition.Text = Convert.ToInt32(position + 1).ToString();
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                }

                catch { }
            }

            /// <summary>
            /// Advances one record and resets mode to 0. Next and Last are disabled once position
            /// reaches the last index of dt (index 7 for 8 rows), or if the counter ever passes the
            /// row count.
            /// </summary>
            private void btnNext_Click(object sender, EventArgs e)
            {
                try
                {
                    mode = 0;
                    position = position + 1;
                    txtPosition.Text = (Convert.ToInt32(txtPosition.Text) + 1).ToString();
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }

                    if (position >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }
            }

            /// <summary>
            /// Moves to the last index of dt. With 8 rows, position becomes 7 and the counter 8;
            /// Back and First are enabled whenever there is more than one row, and Next and Last
            /// are always disabled.
            /// </summary>
            private void btnLastest_Click(object sender, EventArgs e)
            {
               
                try
                {
                    position = dt.Rows.Count - 1;
                    txtPosition.Text = (position + 1).ToString();
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true; 
                    }

                    if (position >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }

                    get_last_pruch_no();
                    get_last_pruch_deteles();

                    if (Convert.ToInt32(txtPosition.Text) > dt.Rows.Count)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                }

                catch { }
            }

            /// <summary>
            /// Recomputes the totals from the grid. Column 2 goes into the subtotal and columns 5
            /// to 9 into the tax total, skipping the blank last row. Because the try wraps a whole
            /// row, a cell that fails to parse stops the remaining columns of that row from being
            /// added. Example: lines of 100 and 250.5 with discount 50 give subtotal 350.5 and net
            /// 300.5.
            /// </summary>
            private void call_balance()
            {

                decimal p_total = 0;


                decimal tax1_total = 0;
                decimal tax2_total = 0;
                decimal tax3_total = 0;
                decimal tax4_total = 0;
                decimal tax5_total = 0;
                decimal total_tax_total = 0;


                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    try
                    {
                        if (DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString() != string.Empty)
                            p_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString());

                        if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty)
                            tax1_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString());
                        if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty)
                            tax2_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString());
                        if (DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty)
                            tax3_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString());
                        if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty)
                            tax4_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString());
                        if (DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty)
                            tax5_total += Convert.ToDecimal(DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString());

                    }
                    catch { }
                }

                total_tax_total = tax1_total + tax2_total + tax3_total + tax4_total + tax5_total;

                  // An empty discount becomes "0" so that the subtraction below can parse it.
                  if (txtDiscount.Text == string.Empty)
                    txtDiscount.Text = "0";
                // The pattern is "#,0." followed by the owner setting, so the setting fixes the
                // decimals shown. With the setting "00", a subtotal of 350.5 is shown as "350.50",
                // and 1234.5 as "1,234.50".
                amt = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", p_total);
                txtSubTotal.Text = amt;
                // The net is computed from the already formatted subtotal text, so it starts from
                // the rounded value on screen. It is then formatted again with the same pattern on
                // the next line.
                txtGenTotal.Text = (Convert.ToDecimal(txtSubTotal.Text) - Convert.ToDecimal(txtDiscount.Text)).ToString();
                txtGenTotal.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtGenTotal.Text));
                // The tax total, formatted the same way, is what btnPost_Click subtracts from the
                // net when it writes the supplier's main entry.
                lblTaxAmount.Text = total_tax_total.ToString();
                lblTaxAmount.Text = string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(lblTaxAmount.Text));			
           
            }     
       
        #endregion

                            #region Paint

                            /// <summary>
                            /// Draws three kinds of cells itself and marks them handled, so the
                            /// default painting is skipped for them. Column headers get a
                            /// background image and their header text, and the top-left corner gets
                            /// the image only. Row headers get the 1-based row number. Every cell
                            /// of the last row gets the image plus, in column 2, the subtotal
                            /// string amt. All other cells paint normally.
                            /// </summary>
                            private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
                            {
                                StringFormat s = new StringFormat();
                                s.Trimming = StringTrimming.Word;

                                s.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                                s.Alignment = StringAlignment.Center;

                                SolidBrush DatagridViewCellPaintingEventArgs = new SolidBrush(Color.Black);
                                int x, y = e.CellBounds.Y;
                                x = e.CellBounds.X;
                                int width = e.CellBounds.Width;
                                int height = e.CellBounds.Height;

                                // The text rectangle starts 5 pixels below the cell top, so header
                                // text and the total are drawn lower than the cell edge.
                                RectangleF rect = new RectangleF(x, y + 5, width, height);

                                Pen pen = new Pen(DGV_voucher.GridColor, 1);

                                // Starting at -1 also matches the corner cell, where the row index
                                // is -1 and the column index is -1; that cell gets the image and
                                // border but no text.
                                for (int i = -1; i < DGV_voucher.ColumnCount; i++)
                                {
                                    if ((e.RowIndex < 0) && (e.ColumnIndex == i))
                                    {
                                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                                        if (i != -1) e.Graphics.DrawString(DGV_voucher.Columns[i].HeaderText, font, DatagridViewCellPaintingEventArgs, rect, s);
                                        e.Graphics.DrawRectangle(pen, x, y, width, height);
                                        e.Handled = true;
                                        DatagridViewCellPaintingEventArgs.Dispose();
                                    }
                                }

                                for (int i = 0; i < DGV_voucher.RowCount; i++)
                                {
                                    if (e.RowIndex == i && e.ColumnIndex == -1)
                                    {
                                        Font font = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                                        SolidBrush br = new SolidBrush(Color.Black);
                                        e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                                        e.Graphics.DrawString((e.RowIndex + 1).ToString(), font, br, e.CellBounds, s);
                                        e.Handled = true;
                                        br.Dispose();
                                    }
                                }
                                // Rows.Count - 1 is the blank row appended by
                                // get_last_pruch_deteles. Painting over it is what makes it read
                                // as a totals line.
                                if (e.RowIndex == DGV_voucher.Rows.Count - 1)
                                {
                                    Font font1 = new Font("Times New Roman", 11, FontStyle.Bold, GraphicsUnit.Point);
                                    SolidBrush br1 = new SolidBrush(Color.Black);
                                    e.Graphics.DrawImage(ALTENIX.Properties.Resources.ColuomBackGround, e.CellBounds);
                                    if (e.ColumnIndex == 2) e.Graphics.DrawString(amt, font1, br1, rect, s);
                                    e.Graphics.DrawRectangle(pen, x, y, width, height);
                                    e.Handled = true;
                                    br1.Dispose();
                                }

                            }
                            #endregion

            /// <summary>
            /// Toggles the attachment side panel. Opening saves tabControl1's geometry, gives 40%
            /// of its width to tabControl2 and moves tabControl1 right by the same amount. Example:
            /// width 1324 at x 40 gives a panel 530 wide and tabs 794 wide at x 570. Closing
            /// restores the saved geometry and hides the panel.
            /// </summary>
            private void btnSwtch_Click(object sender, EventArgs e)
            {
                if (!IsShow)
                {
                    tabxL = tabControl1.Location.X;
                    tabyL = tabControl1.Location.Y;
                    tabH = tabControl1.Size.Height;
                    tabW = tabControl1.Size.Width;

                    tabControl1.Size = new Size(Convert.ToInt32(tabW - tabW * 0.4), tabH);
                    tabControl1.Location = new Point(tabxL + Convert.ToInt32(tabW * 0.4), tabyL);
                    tabControl2.Size = new Size(Convert.ToInt32(tabW * 0.4), tabControl2.Height);
                    tabControl2.Visible = true;
                    IsShow = true;

                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection and docked inside the panel.
                    DocNovigatAttach.TopLevel = false;
                    DocNovigatAttach.Size = new Size(tabControl2.Size.Width, tabControl2.Size.Height);
                    DocNovigatAttach.Dock = DockStyle.Fill;
                    tabControl2.Controls.Add(DocNovigatAttach);
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.Show();

                    btnSwtch.ToolTipText = "اخفاء مرفقات السند";
                    btnSwtch.Image = ALTENIX.Properties.Resources.Hide;
                    tabPage1.HorizontalScroll.Value = 100;
                    tabPage1.PerformLayout();

                    // After the embedded form is shown, it is pointed at the current document and
                    // its attachment list is loaded.
                    DocNovigatAttach.Doc = txtDoc.Text;
                    DocNovigatAttach.get_attachNovigate();
                }
                else
                {
                    tabControl1.Size = new Size(tabW, tabH);
                    tabControl1.Location = new Point(tabxL, tabyL);
                    tabControl2.Visible = false;
                    IsShow = false;
                    btnSwtch.ToolTipText = "اظهار مرفقات السند";
                    btnSwtch.Image = ALTENIX.Properties.Resources.image_link;
                }
            }
     
        #region dgvSetting&UserDeleting

            /// <summary>
            /// Row deletion from the grid is always cancelled, so the bound detail rows, including
            /// the trailing totals row, can't be removed with the Delete key.
            /// </summary>
            private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
            {
                e.Cancel = true;
            }

            /// <summary>
            /// Loading runs on Shown. DoEvents first lets the window paint before the database
            /// calls in load() start. Afterwards an empty or zero date is replaced with the current
            /// date.
            /// </summary>
            private void frmSupVocher_Shown(object sender, EventArgs e)
            {
                Application .DoEvents();
                load();
                dateTextValidate(dtpDate);
            }

            /// <summary>
            /// Treats "00/00/0000" or empty text as no date and puts the current date and time into
            /// the picker.
            /// </summary>
            private void dateTextValidate(CompleteDateTimePicker.CompleteDateTimePickerControl dtp)
            {
                if (dtp.Text == "00/00/0000" | dtp.Text == string.Empty) dtp.Value = DateTime.Now;

            }
            /// <summary>
            /// Double-clicking a column header opens frmColumnsSearch for that column, passing the
            /// grid and the selected row. Any open instance is closed first, so only one exists at
            /// a time; a read-only column sets enable_replace to 1.
            /// </summary>
            private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                if (e.RowIndex == -1)
                {
                    int colListIndex = DGV_voucher.Columns[e.ColumnIndex].Index;

                    frmColumnsSearch frm = new frmColumnsSearch();


                    if (DGV_voucher.Columns[colListIndex].ReadOnly) frm.enable_replace = 1;

                    frm.lblColName.Text = DGV_voucher.Columns[colListIndex].Name;
                    frm.dgv = DGV_voucher;
                    if (DGV_voucher.CurrentCell != null) frm.selectedRow = DGV_voucher.CurrentCell.RowIndex;
                    frm.col = DGV_voucher.Columns[e.ColumnIndex].Index;

                    Form fc = Application.OpenForms["frmColumnsSearch"];
                    if (fc != null) fc.Close();

                    frm.Show(this);
                }
            }

        #endregion


        #region Post

            /// <summary>
            /// Posts the invoice as journal entries. The checks run in this order: read-only users
            /// are refused, the discount account setting must exist, the user must confirm, the net
            /// must be above zero, and chk_date_validate must pass. Posting deletes the document's
            /// existing entries, writes the main entry for net minus tax, adds one pair of entries
            /// per positive tax amount on each line, and then reloads dt and the record so the
            /// status label reflects the result.
            /// </summary>
            private void btnPost_Click(object sender, EventArgs e)
            {
              
                Gen gen = new Gen();
                string V_OP = "";
                // V_OP is read before anything is deleted, so CalCardValidate can check against
                // the operation the document had before reposting. It stays empty when the
                // document has no journal operation yet.
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) V_OP = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

                // Once a record has been loaded the grid has at least one row (the blank totals
                // row), so this only stops posting when nothing was ever bound.
                if (DGV_voucher.Rows.Count == 0) return;
                // Refreshes txtGenTotal and lblTaxAmount from the grid before they are checked and
                // written.
                call_balance();
            
               

                string VoucherInfo = txtVoucherInfo.Text;
                // Without voucher info, the entry description becomes "supplier invoice number"
                // followed by the entry number.
                if (VoucherInfo == string.Empty) VoucherInfo = "فاتورة مورد رقم " + txtEntNo.Text;
                // Column 4 of the permission row marks read-only users; Edit and Delete make the
                // same check.
                if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                if (rec.get_acc_setting("3").Rows[0][0].ToString() == string.Empty)
                {
                    frmOK.get_Ok.lblText.Text = "يرجى التأكد من معلومات الترحيل";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                frmTowBtn.get_TowBtn.lblText.Text = "ترحيل الفاتورة رقم  " + txtEntNo.Text;
                frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                frmTowBtn.get_TowBtn.ShowDialog();
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                 
                    // A net of zero or less is refused with two messages in a row, and nothing is
                    // written.
                    if (Convert.ToDouble(txtGenTotal.Text) <= 0)
                    {
                        frmOK.get_Ok.lblText.Text = "الفاتورة بدون قيمة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        frmOK.get_Ok.lblText.Text="لم اتمكن من تنفيذ الاجراء";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return;
                    }
                    if (chk_date_validate() == 1) return;
                    Cursor.Current = Cursors.WaitCursor;
                    

                    string OP;
                    // Reuses the operation number already tied to this document when there is one,
                    // so reposting keeps it; otherwise it takes the value from get_last_op.
                    if (set1.Chech_op_exist(txtDoc.Text).Rows.Count != 0)
                        OP = set1.Chech_op_exist(txtDoc.Text).Rows[0][0].ToString();
                    else
                        OP = set1.get_last_op().Rows[0][0].ToString();


                    // An empty tax label becomes "0" so that the subtraction below can parse it.
                    if (lblTaxAmount.Text==string.Empty) lblTaxAmount.Text="0";

                    // The main entry carries the net without tax. Example: net 300.50 and tax 45
                    // give 255.5, and the 45 is then posted line by line through the tax accounts
                    // below.
                    double RetEntTotal = Convert.ToDouble(txtGenTotal.Text) - Convert.ToDouble(lblTaxAmount.Text);
                    // The document's previous entries are removed first, so posting an invoice
                    // again replaces its entries instead of adding to them.
                    acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
                    acc.Post_sup_Vocher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo,
                                             RetEntTotal.ToString(), txtSno.Text, txtAccID.Text);

                    
                    
                    // Each data row is processed, excluding the blank last row. Hidden column 4
                    // gives the book number that selects the tax accounts. Each of columns 5 to 9
                    // with a positive value produces two entries between the supplier account and
                    // the matching taxID. The first call has the supplier first with ("0",
                    // amount); the second swaps both the accounts and the amount positions.
                    // Example: a line with 15 in column 5 and nothing else produces exactly two
                    // entries of 15.
                    for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                    {
                        // If a book has no tax settings, get_tax_option returns early and taxID1
                        // to taxID5 keep the accounts loaded for an earlier line.
                        get_tax_option(DGV_voucher.Rows[i].Cells[4].FormattedValue.ToString());

                        if (DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString() != string.Empty && Convert.ToDouble(DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString()) > 0)
                        {
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, txtAccID.Text,
                                                                    taxID1, "0", DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), txtSno.Text);
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, taxID1,
                                                                    txtAccID.Text, DGV_voucher.Rows[i].Cells[5].FormattedValue.ToString(), "0", txtSno.Text);

                        }
                        if (DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString() != string.Empty && Convert.ToDouble(DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString()) > 0)
                        {
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, txtAccID.Text
                                                              , taxID2, "0", DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), txtSno.Text);
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, taxID2
                                                              , txtAccID.Text, DGV_voucher.Rows[i].Cells[6].FormattedValue.ToString(), "0", txtSno.Text);

                        }
                        if (DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString() != string.Empty && Convert.ToDouble(DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString()) > 0)
                        {
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, txtAccID.Text
                                                       , taxID3, "0", DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), txtSno.Text);
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, taxID3
                                                        , txtAccID.Text, DGV_voucher.Rows[i].Cells[7].FormattedValue.ToString(), "0", txtSno.Text);

                        }
                        if (DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString() != string.Empty && Convert.ToDouble(DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString()) > 0)
                        {
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, txtAccID.Text
                                                            , taxID4, "0", DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), txtSno.Text);
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, taxID4
                                                          , txtAccID.Text, DGV_voucher.Rows[i].Cells[8].FormattedValue.ToString(), "0", txtSno.Text);
                        }
                        if (DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString() != string.Empty && Convert.ToDouble(DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString()) > 0)
                        {
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, txtAccID.Text
                                                            , taxID5, "0", DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), txtSno.Text);
                            acc.add_Debit_acc_to_sup_voucher(txtEntNo.Text, txtDoc.Text, dtpDate.Value, OP, VoucherInfo, taxID5
                                                          , txtAccID.Text, DGV_voucher.Rows[i].Cells[9].FormattedValue.ToString(), "0", txtSno.Text);
                        }

                    }
                    // When CalCardValidate returns true, the document's detail rows are set back
                    // to not posted and a "could not post" message is shown.
                    if (gen.CalCardValidate(txtDoc.Text, V_OP))
                    {
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");

                        frmOK.get_Ok.lblText.Text = "لم اتمكن من ترحيل الفاتورة";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }

                    // Reloads the headers and the record from the store so the status label and
                    // the Post button match what was actually saved.
                    dt = acc.get_last_sup_vocher_no();
                    get_last_pruch_no();
                    get_last_pruch_deteles();

                    gen.update_all_balance();
                   
                }
            }


            /// <summary>
            /// Loads the "DelyIn" tax settings for a book number. When any rows come back, at least
            /// five must exist: rows 0 to 4 give taxID1 to taxID5 from column 1, and row 0 column 8
            /// sets TaxTotal. With no rows, all fields keep their earlier values.
            /// </summary>
            private void get_tax_option(string BookNo)
            {

                Tax tax = new Tax();
                DataTable dt11 = new DataTable();

                dt11 = tax.get_tax_setting("DelyIn", BookNo);

                if (dt11.Rows.Count == 0)
                    return;

                taxID1 = dt11.Rows[0][1].ToString();
                taxID2 = dt11.Rows[1][1].ToString();
                taxID3 = dt11.Rows[2][1].ToString();
                taxID4 = dt11.Rows[3][1].ToString();
                taxID5 = dt11.Rows[4][1].ToString();

                
                TaxTotal = Convert.ToBoolean(dt11.Rows[0][8].ToString());
            }
        #endregion

        #region Save Edit 



            /// <summary>
            /// Enters edit mode after these checks in order: the UserCmdMsg permission, the
            /// e-invoice rule on the status text, the read-only flag, and the rule that only users
            /// with column 6 may edit checked vouchers. For a posted invoice it offers to un-post,
            /// which needs permission column 3; un-posting cancels the posting and marks the
            /// details unposted before editing starts. On success dt is reloaded, the columns are
            /// hidden again and edit becomes 1.
            /// </summary>
            private void btnEdit_Click(object sender, EventArgs e)
            {
                if (gen.UserCmdMsg("25", 3)) return;
                if (Einvoice.EnableEdit(lblPost.Text)) return;

                if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لتعديل السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    frmTowBtn.get_TowBtn.lblText.Text = "الغاء ترحيل السند رقم " + txtEntNo.Text + "\nDelete Doument Posting";
                    frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                    frmTowBtn.get_TowBtn.ShowDialog();
                    if (frmTowBtn.get_TowBtn.select == 1)
                    {
                        if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][3].ToString()))
                        {
                            frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لإلغاء الترحيل ,راجع مدير النظام";
                            frmOK.get_Ok.lblText.ForeColor = Color.Red;
                            frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                            frmOK.get_Ok.ShowDialog();

                            return;
                        }
                        acc.cance_sup_vocher_Post(txtEntNo.Text);
                        acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                        lblPost.Text = "غير مرحل";
                        lblPost.BackColor = Color.Yellow;
                    }
                    else
                    {
                        return;
                    }


                }


                // The grid has no rows only when nothing was bound; ten blank rows are then added
                // to dt1 and bound.
                if (DGV_voucher.Rows.Count == 0)
                {
                    for (int i = 0; i < 10; i++)
                        dt1.Rows.Add();

                    DGV_voucher.DataSource = dt1;
                   
                }

                dt = acc.get_last_sup_vocher_no();
               
                resize_dgv(DGV_voucher);
                edit = 1;
                enableBtn();
            }
            /// <summary>
            /// Saves the header and returns to browse mode. The dongle check on the date can stop
            /// the save. Only date, discount, remarks, voucher info and Sno are written; detail
            /// lines are not. A non-zero net then runs btnPost_Click with its own confirmation and
            /// checks, and if owner setting column 14 is true and the invoice ended up posted,
            /// btnPrint_Click follows. Finally dt and the record at the current counter are
            /// reloaded.
            /// </summary>
            private void btnSave_Click(object sender, EventArgs e)
            {
                DonglePermmision chk1 = new DonglePermmision();
                if (chk1.chk_OP_Count(dtpDate.Value)) return;
                call_balance();

                acc.Update_SupVocher(txtEntNo.Text, dtpDate.Value, txtDiscount.Text, txtRemarks.Text, txtVoucherInfo.Text, txtSno.Text);
                // DisableBtn has to come before the PerformClick calls. PerformClick does nothing
                // on a disabled button, and enableBtn had disabled both Post and Print.
                DisableBtn();
                if (Convert.ToDouble(txtGenTotal.Text) != 0)
                {
                    btnPost.PerformClick();
                    if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
                    {
                        if (Convert.ToBoolean(gen.get_owner().Rows[0][14].ToString()) && lblPost.Text == "مرحل")
                        {
                            btnPrint.PerformClick();
                        }
                    }
                }

               
                dt = acc.get_last_sup_vocher_no();
                // The position is rebuilt from the counter, so the same record is shown again
                // after saving.
                position = Convert.ToInt32(txtPosition.Text) - 1;
                get_last_pruch_no();
                get_last_pruch_deteles();
                edit = 0;

                if (position > 0)
                {
                    btnBack.Enabled = true;
                    btnfirstest.Enabled = true;
                }
                // The two tests overlap at Count - 1, where the second one wins. Example: with 5
                // records, counter 4 leaves Next and Last enabled, while counter 5 disables them.
                if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = false;
                    btnLastest.Enabled = false;
                }
                if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                {
                    btnNext.Enabled = true;
                    btnLastest.Enabled = true;
                }



                if (position == 0)
                {
                    btnBack.Enabled = false;
                    btnfirstest.Enabled = false;
                }
            }
    #endregion

        #region exit&edit&save&delete&Selected Tab&&validate

            /// <summary>
            /// Returns 1 to stop posting and 0 to let it continue. Posting requires permission
            /// column 5. A date before today, or outside the financial period given by columns 1
            /// and 2 of get_co_name row 0, must be confirmed. Even after confirmation it is refused
            /// unless admin option column 1 allows back-dated operations. Example: a confirmed date
            /// inside the period but before today passes only when that option is true.
            /// </summary>
            private int chk_date_validate()
            {
                // check date validate

                Gen gen = new Gen();
                if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][5].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية للترحيل ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return 1;

                }
                else
                {
                    bool opStatus = false;
                    bool dateStatus = false;
                    // Converting today's short date back to a DateTime drops the time, so any time
                    // today counts as today and only earlier days ask for confirmation.
                    if (dtpDate.Value < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "حشر العملية في تاريخ سابق؟\nInsert Operation in A Previous Date";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) return 1;
                        opStatus = true;

                    }
                    // The lower bound compares the full value and the upper bound only the date
                    // part, so any time on the last day of the period is still inside it.
                    if (dtpDate.Value < Convert.ToDateTime(gen.get_co_name().Rows[0][1].ToString()) || dtpDate.Value.Date > Convert.ToDateTime(gen.get_co_name().Rows[0][2].ToString()))
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "التاريخ خارج الفترة المالية ,متابعة؟\nDate Outside Actual Financial Period , Are You Sure";
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select != 1) return 1;
                        dateStatus = true;
                    }

                    // Reached only when every prompt above was confirmed; the admin option then
                    // decides whether a confirmed back-dated or out-of-period date is allowed.
                    if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][1].ToString()) && (opStatus || dateStatus))
                    {
                        frmOK.get_Ok.lblText.Text = "خطأ أمني غير مسموح بحشر عملية في تاريخ سابق\nSecurity Error Unauthorized operation";
                        frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                        return 1;
                    }
                    else
                        return 0;

                }

            }
            /// <summary>
            /// In edit mode, Exit means cancel. After confirmation it reloads dt and the record at
            /// the current counter, discarding unsaved header changes, and the form stays open.
            /// Outside edit mode it closes the form; Escape reaches here through KeyDown.
            /// </summary>
            private void btnExit_Click(object sender, EventArgs e)
            {
                                
                if (edit == 1)
                    {
                        frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا الانسحاب دون حفظ التعديلات ؟\nExit Without Saving , Yes?";
                        frmTowBtn.get_TowBtn.lblText.ForeColor = System.Drawing.Color.Black;
                        frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                        frmTowBtn.get_TowBtn.ShowDialog();
                        if (frmTowBtn.get_TowBtn.select == 1)
                        {
                            dt = acc.get_last_sup_vocher_no();
                            DisableBtn();
                            position = Convert.ToInt32(txtPosition.Text) - 1;
                            get_last_pruch_no();
                            get_last_pruch_deteles();

                            if (position > 0)
                            {
                                btnBack.Enabled = true;
                                btnfirstest.Enabled = true;
                            }
                            if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                            {
                                btnNext.Enabled = false;
                                btnLastest.Enabled = false;
                            }

                            if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                            {
                                btnNext.Enabled = true;
                                btnLastest.Enabled = true;
                            }


                            if (position == 0)
                            {
                                btnBack.Enabled = false;
                                btnfirstest.Enabled = false;
                            }

                            edit = 0;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {

                        this.Close();
                    }

            }
          
            /// <summary>
            /// Deletes the current invoice after the UserCmdMsg permission, the read-only flag and
            /// the checked-voucher rule. For a posted invoice the status message is shown, and the
            /// flow still continues to the delete confirmation. Confirmed deletion runs
            /// cance_sup_vocher_Post, marks the details unposted, records the document through
            /// insertDeletedDoc, deletes the invoice and its entries, and then shows the previous
            /// record.
            /// </summary>
            private void btnDelete_Click(object sender, EventArgs e)
            {
                if (gen.UserCmdMsg("25", 4)) return;

                if (Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][4].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . لديكم صلاحية القراءة فقط ,راجع مدير النظام\nSecurity error. You have read-only permission, Call System Administrator";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                if (!Convert.ToBoolean(gen.chech_admin_user(Properties.Settings.Default.User).Rows[0][6].ToString()) && chkChecked.Checked)
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . ليس لديكم الصلاحيات الكافية لحذف السندات المدققة ,راجع مدير النظام";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }

                if (lblPost.Text == "مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "السند مرحّل حاليا\nDocument Status is Posted";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();

                }
                frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف الفاتورة الحالية";
                frmTowBtn.get_TowBtn.lblText.ForeColor = Color.Red;
                frmTowBtn.get_TowBtn.lblText.BackColor = SystemColors.GradientInactiveCaption;
                frmTowBtn.get_TowBtn.ShowDialog();
               
                if (frmTowBtn.get_TowBtn.select == 1)
                {
                    // An informational notice shown before anything is changed; there is no choice
                    // to cancel at this point.
                    frmOK.get_Ok.lblText.Text  = "سأقوم بإالغاء فوترة سندات الاستلام التابعة لهذه الفاتورة";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Black;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                    
                    acc.cance_sup_vocher_Post(txtEntNo.Text);
                    acc.post_ent_deteles(Convert.ToString(txtDoc.Text), "غير مرحل");
                    gen.insertDeletedDoc(txtDoc.Text);
                    acc.delete_sup_vocher(txtEntNo.Text);
                    acc.delete_ent_for_update(Convert.ToString(txtDoc.Text));
                    // Moves back one record. Deleting the only record leaves position -1, shown
                    // as 1, with Edit, Delete, Print, export and Post disabled.
                    position = position - 1;
                    txtPosition.Text = (position + 1).ToString();
                    dt = acc.get_last_sup_vocher_no();
                    // When the first record is deleted and others remain, position is clamped to 0
                    // so the first remaining record is shown.
                    if (position < 0 && dt.Rows.Count > 0) { position = 0; txtPosition.Text = "1"; }

                    // The recycle-bin button on the main window gets one of two images depending
                    // on whether gen.recycle() returns any rows.
                    if (gen.recycle().Rows.Count > 0) frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_icon;
                    else frmMain.get_main.btnRecycle.Image = ALTENIX.Properties.Resources.bin_blue_full_icon;
                    if (Convert.ToInt32(txtPosition.Text) <= 0)
                    {

                        txtPosition.Text = "1";
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnPrint.Enabled = false;
                        btnExportToExel.Enabled = false;
                        btnPost.Enabled = false;

                    }
                    if (position > 0)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }
                     if (Convert.ToInt32(txtPosition.Text) <= dt.Rows.Count - 1)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (position == 0)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                    }
                    // With no records left, position is -1, the lookups throw, and the empty catch
                    // ignores the exception.
                    try
                    {
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }

                }
               
            }

            /// <summary>
            /// Owner settings are re-read first, so a changed decimal pattern takes effect; load()
            /// is skipped in edit mode so unsaved header changes survive.
            /// </summary>
            private void btnReload_Click(object sender, EventArgs e)
            {
                Point_DT = gen.get_owner();
                if (edit == 0)
                    load();
                
            }
            #endregion

        #region Remarks
                private void txtRemarks_Enter(object sender, EventArgs e)
                {
                    txtRemarks.BackColor = Color.Yellow;
                }
                private void txtRemarks_Leave(object sender, EventArgs e)
                {
                    txtRemarks.BackColor = Color.White;
                }
                #endregion
    
        #region search & shortcutkey
            /// <summary>
            /// Opens the source document of a detail line. It looks for the column named "المستند";
            /// if none exists, it falls back to the clicked column. Column 13 and the header row
            /// are excluded, and the value is passed to search_doc with this form as owner.
            /// </summary>
            private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
            {

                if (e.RowIndex != -1 && e.ColumnIndex != 13)
                {
                    int r = DGV_voucher.CurrentCell.RowIndex;
                    int n = DGV_voucher.CurrentCell.ColumnIndex;
                    for (int i = 0; i < DGV_voucher.Columns.Count; i++)
                    {
                        if (DGV_voucher.Columns[i].Name == "المستند") n = i;
                    }
                    searchDoc src = new searchDoc();
                    src.search_doc(DGV_voucher.Rows[r].Cells[n].Value.ToString() , this);
                       
                }

            }

    #endregion

            /// <summary>
            /// Enter moves focus to the next control in tab order, except in the record counter,
            /// and SuppressKeyPress keeps the key from reaching the control. Esc, F7, F8 and F10
            /// click Exit, Edit, Save and Print, each with its own checks. Right and Left click
            /// Next and Back only when they are enabled, and enableBtn disables both while editing.
            /// </summary>
            private void frmSupVocher_KeyDown(object sender, KeyEventArgs e)
            {
              

                if (e.KeyData == Keys.Return && !txtPosition.Focused)
                {
                    GetNextControl(ActiveControl, true)?.Focus();
                    e.SuppressKeyPress = true;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    btnExit.PerformClick();
                }
                if (e.KeyCode == Keys.F7)
                {

                    btnEdit.PerformClick();
                }
                if (e.KeyCode == Keys.F8)
                {
                    btnSave.PerformClick();

                }
                if (e.KeyCode == Keys.F10)
                {
                    btnPrint.PerformClick();
                }
                if (e.KeyCode == Keys.Right)
                {
                    if (btnNext.Enabled)
                    {
                        btnNext.PerformClick();
                    }
                }
                if (e.KeyCode == Keys.Left)
                {
                    if (btnBack.Enabled)
                    {
                        btnBack.PerformClick();
                    }
                }
                // In browse mode the arrow keys are marked handled after navigating, so the
                // focused control doesn't also act on them.
                if (e.KeyCode == Keys.Left && edit == 0) e.Handled = true;
                if (e.KeyCode == Keys.Right && edit == 0) e.Handled = true;
            }

            /// <summary>
            /// Go-to-record. The typed number is clamped to the range from 1 to the row count, and
            /// position becomes that number minus 1. Example: 9 with 6 records shows record 6, and
            /// 0 shows record 1. Cancelling the dialog (select 0) changes nothing.
            /// </summary>
            private void txtPosition_Click(object sender, EventArgs e)
            {

                frmGoToRecord.get_GoToRecord.lblText.Text = "الذهاب الى السجل رقم";
                frmGoToRecord.get_GoToRecord.lblText.BackColor = System.Drawing.SystemColors.ButtonFace;
                frmGoToRecord.get_GoToRecord.lblText.ForeColor = Color.Black;
                frmGoToRecord.get_GoToRecord.txt.Text = txtPosition.Text;
                frmGoToRecord.get_GoToRecord.ShowDialog();
                if (frmGoToRecord.get_GoToRecord.select == 0)
                    return;

                txtPosition.Text = frmGoToRecord.get_GoToRecord.txt.Text;
                try
                {
                    if (Convert.ToInt32(txtPosition.Text) <= 1)
                    {
                        btnBack.Enabled = false;
                        btnfirstest.Enabled = false;
                        txtPosition.Text = "1";
                    }

                    if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                    {
                        btnNext.Enabled = true;
                        btnLastest.Enabled = true;
                    }
                    if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                    {
                        txtPosition.Text = dt.Rows.Count.ToString();
                        btnNext.Enabled = false;
                        btnLastest.Enabled = false;
                    }


                    if (Convert.ToInt32(txtPosition.Text) > 1)
                    {
                        btnBack.Enabled = true;
                        btnfirstest.Enabled = true;
                    }
                    position = Convert.ToInt32(txtPosition.Text) - 1;
                    get_last_pruch_no();
                    get_last_pruch_deteles();
                }
                catch { }

            }



            /// <summary>
            /// Focus highlight shared by every TextBox and ComboBox hooked up in the constructor:
            /// yellow while focused, white after.
            /// </summary>
            private void txt_enter(object sender, EventArgs e)
            {
                ((TextBox)sender).BackColor = Color.Yellow;
            }

            private void txt_leave(object sender, EventArgs e)
            {
                ((TextBox)sender).BackColor = Color.White;
            }
            private void cmb_enter(object sender, EventArgs e)
            {
                ((ComboBox)sender).BackColor = Color.Yellow;
            }

            private void cmb_leave(object sender, EventArgs e)
            {
                ((ComboBox)sender).BackColor = Color.White;
            }
            /// <summary>
            /// Recomputes the net on every key release. Text that doesn't parse as a decimal, such
            /// as "12a" or an empty box, is replaced with "0" first, so call_balance always has a
            /// number to subtract.
            /// </summary>
            private void txtDiscount_KeyUp(object sender, KeyEventArgs e)
            {
                decimal total = 0;
                bool TypeStatus = decimal.TryParse(txtDiscount.Text, out total);

                if (!TypeStatus)
                    txtDiscount.Text = "0";

                call_balance();
            }
            /// <summary>
            /// Returns every descendant of control whose runtime type equals type exactly,
            /// recursing through nested containers. Deeper descendants come first, followed by the
            /// direct children, and the whole sequence is filtered together.
            /// </summary>
            public IEnumerable<Control> GetAll(Control control, Type type)
            {
                var controls = control.Controls.Cast<Control>();
                return controls.SelectMany(ctrl => GetAll(ctrl, type)).Concat(controls).Where(c => c.GetType() == type);
            }

            /// <summary>
            /// Opens the account search in mode 1. On selection, cells 0 and 1 of the chosen row
            /// (account number and name) fill the discount account boxes. Nothing is stored until
            /// btnOk_Click runs.
            /// </summary>
            private void btnSearch3_Click(object sender, EventArgs e)
            {
                try
                {
                    PL.Account.frmAccNameSearch frm = new PL.Account.frmAccNameSearch();
                    frm.mode = 1;
                    frm.ShowDialog();
                    if (frm.select == 1)
                    {
                        txtDescounID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                        txtDescounName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
                        
                    }
                }
                catch { }
            }

            /// <summary>
            /// Stores the chosen discount account as setting "3", which load() displays and
            /// btnPost_Click requires before posting.
            /// </summary>
            private void btnOk_Click(object sender, EventArgs e)
            {
                rec.update_acc_setting(txtDescounID.Text, "3");
            }

            /// <summary>
            /// Opens the attachment dialog for this document, marked as "SupVoucher" with the entry
            /// number. If the side panel is open and something was appended, the embedded list is
            /// reloaded so it shows the new file.
            /// </summary>
            private void btnAddAttach_Click(object sender, EventArgs e)
            { 
                    frmAddAttachToVoucher frm = new frmAddAttachToVoucher();
                    frm.Doc = txtDoc.Text;
                    frm.Voucher = "SupVoucher";
                    frm.VoucherID = txtEntNo.Text;
                    frm.ShowDialog();
            
                    if (tabControl2.Visible && frm.AttAppend)
                    {
                        DocNovigatAttach.Doc = txtDoc.Text;
                        DocNovigatAttach.get_attachNovigate();
                    }

            }

            private void chkTax1_CheckedChanged(object sender, EventArgs e)
            {
                call_balance();
            }

            private void chkTax2_CheckedChanged(object sender, EventArgs e)
            {
                call_balance();
            }

            private void chkTax3_CheckedChanged(object sender, EventArgs e)
            {
                call_balance();
            }

            private void chkTax4_CheckedChanged(object sender, EventArgs e)
            {
                call_balance();
            }

            private void chkTax5_CheckedChanged(object sender, EventArgs e)
            {
                call_balance();
            }

            /// <summary>
            /// The printer-selection dialog supplies the copy count read later by print() and
            /// PrintFastReport; printGroup is reset so that count is used.
            /// </summary>
            private void btnPrint_Click(object sender, EventArgs e)
            {
                printGroup = false;
                PrintMode = "print";


                frmSelectPrenter.get_SelectPrenter.ShowDialog();
                if (frmSelectPrenter.get_SelectPrenter.select != 1) return;

                
                callPrint();
            }

            /// <summary>
            /// Shared by Print, Preview and group print, so PrintMode must be set before it is
            /// called. Unposted invoices are refused unless admin option column 2 allows printing
            /// them. Row 0 column 0 of getFastReportRpt chooses the path: false builds the Access
            /// report through print(), true loads the account summary and runs PrintFastReport. Any
            /// failure on the FastReport path is reported as being unable to open the report file.
            /// </summary>
            public void callPrint()
            {
                if (!Convert.ToBoolean(gen.get_admin_option().Rows[0][2].ToString()) && lblPost.Text == "غير مرحل")
                {
                    frmOK.get_Ok.lblText.Text = "خطأ أمني . غير مسموح بطباعة السندات الغير مرحلة";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }
                if (!Convert.ToBoolean(gen.getFastReportRpt().Rows[0][0].ToString()))
                {
                    BackgroundWorker oBackgroundWorker = null;

                    oBackgroundWorker = new BackgroundWorker();
                    // The worker only marshals print() back onto the UI thread with Invoke. The
                    // Access automation and control updates therefore run on the UI thread while
                    // ShowDialog's message loop keeps running. Print_DoWork closes the loading
                    // window when done, which lets ShowDialog return.
                    oBackgroundWorker.DoWork += new DoWorkEventHandler(Print_DoWork);
                      oBackgroundWorker.RunWorkerAsync();
                    loding.Visible = false;
                    loding.ShowDialog();
                    loding.Update();

                }
                else
                {
                    try
                    {
                        summry = rec.Get_Acc_Summry(txtAccID.Text);
                        PrintFastReport();
                    }
                    catch { frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); }
                }
            }


            /// <summary>
            /// Runs print() inside Invoke; an exception shows a message, and the loading window is
            /// closed either way.
            /// </summary>
            public void Print_DoWork(object sender, DoWorkEventArgs e)//background proce
            {
                // invoce background to the main thread
                this.Invoke((MethodInvoker)delegate
                {
                    try
                    {
                        print();
                    }
                    catch { frmOK.get_Ok.lblText.Text = "تعذر فتح ملف التقارير"; frmOK.get_Ok.lblText.ForeColor = Color.Red; frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption; frmOK.get_Ok.ShowDialog(); }
                    loding.Close();
                });
            }

            /// <summary>
            /// Doubles single quotes so a value can sit inside the '...' literals of the INSERT
            /// built in print() and the Select filter in btnPrintGroup_Click; null becomes an empty
            /// string. Example: it's becomes it''s.
            /// </summary>
            private static string sql_text(string value)
            {
                return value == null ? "" : value.Replace("'", "''");
            }

            /// <summary>
            /// Builds and runs the Access report. It fills the Print table with one row per detail
            /// line, holding the line's first five cells plus header values repeated on every row.
            /// It then either prints the copies with Access hidden or opens a visible preview. The
            /// report name comes from get_report row 34 column 1, and the database file from the
            /// reportDir setting.
            /// </summary>
            void print()
            {
                Gen gen = new Gen();
                string V_OP = "";
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) V_OP = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

                string g = "";

                string p1 = " ", p2 = " ", p3 = " ";
                if (txtAccID.Text != string.Empty)
                {
                    // The three supplier contact fields are fetched with three separate queries;
                    // they stay " " when no account is set.
                    p1 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][0].ToString();
                    p2 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][1].ToString();
                    p3 = gen.get_cast_info_to_print(txtAccID.Text).Rows[0][2].ToString();
                }

                // The progress maximum is the number of data rows; the blank last row is not
                // counted.
                loding.progressBar1.Maximum = DGV_voucher.Rows.Count - 1;
                loding.progressBar1.Value = 0;
                loding.lblProcess.Text = "جار تجهيز التقرير";
                 loding.lblMax.Text = (DGV_voucher.Rows.Count - 1).ToString();
                loding.Update();
                Microsoft.Office.Interop.Access.Application oAccess;
                oAccess = new Microsoft.Office.Interop.Access.Application();
                string rp2 = gen.get_report().Rows[34][1].ToString();


                // Path of the barcode image written into every row whether or not an image is
                // produced. Only a 12-character code is encoded, as Code 39 with its text below,
                // and any failure while encoding is ignored.
                string s = AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png";
                try
                {
                    string code = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();
                    if (code.Length == 12)
                    {
                        if (System.IO.File.Exists("BarCode.png")) System.IO.File.Delete("BarCode.png");
                        BarcodeLib.Barcode Barcode1 = new BarcodeLib.Barcode();
                        Barcode1.EncodedType = BarcodeLib.TYPE.CODE39;
                        Barcode1.Height = 50;
                        Barcode1.BackColor = System.Drawing.Color.White;
                        Barcode1.ForeColor = System.Drawing.Color.Black;
                        Barcode1.IncludeLabel = true;
                        Barcode1.LabelFont = new System.Drawing.Font("Times New Roman", 10, FontStyle.Bold, GraphicsUnit.Point);
                        Barcode1.AlternateLabel = code;
                        Barcode1.LabelPosition = BarcodeLib.LabelPositions.BOTTOMCENTER;
                        System.Drawing.Image img = Barcode1.Encode(BarcodeLib.TYPE.CODE39, code);
                        img.Save(AppDomain.CurrentDomain.BaseDirectory + "\\BarCode.png");
                    }
                }
                catch { }
                DataAccessLayer1 cnn = new DataAccessLayer1();

                List<CurrencyInfo> currencies = new List<CurrencyInfo>();
                currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
                try
                {

                    // The net amount in words, in Arabic unless the English checkbox is ticked. A
                    // net that doesn't parse leaves g empty.
                    ToWord toWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currencies[0]);
                    if (!chkEnglish.Checked) g = toWord.ConvertToArabic();
                    else g = toWord.ConvertToEnglish();
                }
                catch { }
                

                gen.add_owner_to_rep();
                try
                {
                    // If the report database can't be opened, the Access instance is closed and
                    // printing stops without a message.
                    cnn.open();
                }
                catch
                {
                    oAccess.CloseCurrentDatabase();
                    oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                    oAccess = null;

                    return;

                }


                // The Print table only ever holds the current invoice. Emptying it first means
                // each call, including each invoice in a group print, replaces the previous
                // contents.
                cnn.ExecuteCommand("DELETE FROM Print");

                for (int i = 0; i < DGV_voucher.RowCount - 1; ++i)
                {

                    // The column order is fixed. F1 to F5 take grid cells 0 to 4. F6 to F15 take
                    // entry number, date, net, amount in words, supplier name, p2, p1, p3, Sno and
                    // voucher info. PIc2 gets the barcode path and f80 the journal operation.
                    // Every value goes through sql_text.
                    cnn.ExecuteCommand("INSERT INTO Print(F1,F2,F3,F4,F5,F6,F7,F8,F9,F10,F11,F12,F13,F14,F15,PIc2,f80)VALUES('" + sql_text(DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString()) + "','" + sql_text(DGV_voucher.Rows[i].Cells[1].Value.ToString()) + "','" + sql_text(DGV_voucher.Rows[i].Cells[2].Value.ToString()) + "',"
                     + "'" + sql_text(DGV_voucher.Rows[i].Cells[3].Value.ToString()) + "'" + ",'" + sql_text(DGV_voucher.Rows[i].Cells[4].Value.ToString()) + "','" + sql_text(txtEntNo.Text) + "','" + sql_text(this.dtpDate.Text) + "',"
                     + "'" + sql_text(txtGenTotal.Text) + "'" + ",'" + sql_text(g) + "','" + sql_text(txtAccName.Text) + "','" + sql_text(p2) + "'" + ",'" + sql_text(p1) + "','" + sql_text(p3) + "','" + sql_text(txtSno.Text) + "','" + sql_text(txtVoucherInfo.Text) + "','" + sql_text(s) + "','" + sql_text(V_OP) + "')");
                    loding.progressBar1.Value = i + 1;
                    loding.lblCounter.Text = (i + 1).ToString();
                    loding.Update();
                }
                cnn.close();
                // In print mode the report opens in preview with Access hidden and is printed as
                // many times as the active dialog's copy count, then Access quits without saving.
                // In preview mode Access is left open, visible and maximized for the user.
                if (PrintMode == "print")
                {
                    oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");

                    oAccess.DoCmd.OpenReport(rp2, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal);
                    oAccess.Visible = false;
                    try
                    {
                        if (!printGroup)
                        {
                            for (int i = 0; i < Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text); ++i)
                              oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                        if (printGroup)
                        { for (int i = 0; i < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text); ++i)
                            oAccess.DoCmd.PrintOut(Microsoft.Office.Interop.Access.AcPrintRange.acPrintAll, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcPrintQuality.acHigh, Type.Missing, Type.Missing);
                        }
                    }
                    catch { }
                    oAccess.CloseCurrentDatabase();
                    oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone);
                    oAccess = null;
                }
                else
                {
                    oAccess.OpenCurrentDatabase(ALTENIX.Properties.Settings.Default.reportDir.Trim(), false, "");
                    oAccess.Visible = true;
                    oAccess.DoCmd.OpenReport(rp2, Microsoft.Office.Interop.Access.AcView.acViewPreview, Type.Missing, Type.Missing, Microsoft.Office.Interop.Access.AcWindowMode.acWindowNormal);
                    oAccess.DoCmd.Maximize();
                }
            }

            /// <summary>
            /// Hands the grid and the window title to the export dialog; nothing happens when the
            /// grid has no rows.
            /// </summary>
            private void btnExportToExel_Click(object sender, EventArgs e)
            {
                if (DGV_voucher.Rows.Count == 0) return;
                Cursor.Current = Cursors.WaitCursor;
                frmExportToExel frm = new frmExportToExel();
                frm.dgv = DGV_voucher;
                frm.titl = this.Text;
                frm.ShowDialog();
            }

            /// <summary>
            /// Preview skips the printer-selection dialog, because no copy count is needed to show
            /// a preview.
            /// </summary>
            private void btnPrintPreviw_Click(object sender, EventArgs e)
            {
                PrintMode = "prevew";
                callPrint();
            }

            /// <summary>
            /// Lists the attachments stored for this document in a separate dialog.
            /// </summary>
            private void button1_Click(object sender, EventArgs e)
            {
                frmGetAttachVoucher frm = new frmGetAttachVoucher();
                frm.doc = txtDoc.Text;
                frm.lblVoucher.Text = "المرفقات الخاصة بالسند " + txtDoc.Text;
                frm.ShowDialog();
            }

            /// <summary>
            /// Warns once for each invoice that already uses the typed Sno, showing that invoice's
            /// number and supplier from columns 0 and 1. It only warns, and the value stays in the
            /// box.
            /// </summary>
            private void txtSno_Leave(object sender, EventArgs e)
            {
                DataTable dt = new DataTable();
                dt = acc.chk_sNo_inSupVoucher(txtSno.Text);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    frmOK.get_Ok.lblText.Text = "الرقم الخاص " + txtSno.Text + " موجود بالفاتورة رقم " + dt.Rows[i][0].ToString() + " للمورد " + dt.Rows[i][1].ToString();
                    frmOK.get_Ok.lblText.ForeColor = Color.Black;
                    frmOK.get_Ok.lblText.BackColor = SystemColors.ButtonFace;
                    frmOK.get_Ok.ShowDialog();
                }

            }

            /// <summary>
            /// Prints a range of invoices. The dialog is seeded with the entry numbers of the first
            /// and last rows of dt. The From entry is looked up by SupVocherNo; its column 11
            /// becomes the counter, which is clamped as in the go-to dialog. The loop then clicks
            /// Next and prints until the entry number reaches To or Next is disabled. Example: From
            /// 3 To 5 over consecutive numbers prints 3, 4 and 5. Entry numbers must parse as
            /// integers.
            /// </summary>
            private void btnPrintGroup_Click(object sender, EventArgs e)
            {
                if (dt.Rows.Count == 0) return;
                PL.Voucher.frmPrintAll.get_printAll.lblFrom1.Text = dt.Rows[0][0].ToString();
                PL.Voucher.frmPrintAll.get_printAll.lblEntCount.Text = dt.Rows[dt.Rows.Count - 1][0].ToString();
                PL.Voucher.frmPrintAll.get_printAll.lblVoucher.Text = "طباعة جماعية لفواتير المورديين";
                PL.Voucher.frmPrintAll.get_printAll.ShowDialog();
                if (PL.Voucher.frmPrintAll.get_printAll.select == 1)
                {
                    printGroup = true;
                    PrintMode = "print";
                    DataRow[] drow = dt.Select("SupVocherNo = '" + sql_text(PL.Voucher.frmPrintAll.get_printAll.txtFrom.Text) + "'");
                    if (drow.Length == 0) return;
                    txtPosition.Text = drow[0][11].ToString();

                    try
                    {
                        if (Convert.ToInt32(txtPosition.Text) <= 1)
                        {
                            btnBack.Enabled = false;
                            btnfirstest.Enabled = false;
                            txtPosition.Text = "1";
                        }

                        if (Convert.ToInt32(txtPosition.Text) < dt.Rows.Count)
                        {
                            btnNext.Enabled = true;
                            btnLastest.Enabled = true;
                        }
                        if (Convert.ToInt32(txtPosition.Text) >= dt.Rows.Count)
                        {
                            txtPosition.Text = dt.Rows.Count.ToString();
                            btnNext.Enabled = false;
                            btnLastest.Enabled = false;
                        }


                        if (Convert.ToInt32(txtPosition.Text) > 1)
                        {
                            btnBack.Enabled = true;
                            btnfirstest.Enabled = true;
                        }
                        position = Convert.ToInt32(txtPosition.Text) - 1;
                        get_last_pruch_no();
                        get_last_pruch_deteles();
                    }
                    catch { }
                    callPrint();
                    while (Convert.ToInt32(txtEntNo.Text) < Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtTo.Text) && btnNext.Enabled)
                    {
                        btnNext.PerformClick();
                        callPrint();
                    }
                }
            }

            /// <summary>
            /// Sums the selected cells of the current column through gen.col_sum.
            /// </summary>
            private void btnSumCol_Click(object sender, EventArgs e)
            {
                Gen gen = new Gen();
                gen.col_sum(DGV_voucher);
            }

            /// <summary>
            /// A right-click in any column except the first opens the column-sum menu at the mouse;
            /// an empty grid shows nothing.
            /// </summary>
            private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
            {
                int c = 0;
                try { c = DGV_voucher.CurrentCell.ColumnIndex; } catch { }
                if (DGV_voucher.Rows.Count == 0) return;
                if (e.Button == MouseButtons.Right && c != 0)
                {
                    contextMenuStrip2.Show(Control.MousePosition);
                }
            }

            /// <summary>
            /// Opens the journal report for this document after checking column 16 of the user's
            /// menu permissions. An already open journal window is closed and replaced, so only one
            /// exists and it shows this document.
            /// </summary>
            private void btnVewJournal_Click(object sender, EventArgs e)
            {
                if (txtDoc.Text == string.Empty) return;

                Gen gen = new Gen();
                DataTable dt = new DataTable();
                dt = gen.get_menu_permmesions(Properties.Settings.Default.User);

                if (!Convert.ToBoolean(dt.Rows[0][16].ToString()))
                {
                    frmOK.get_Ok.lblText.Text = "ليس لديكم الأذن لتنفيذ هذا الإجراء\nYou do not Have Permission to Perform this Action";
                    frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                    return;
                }


                if (txtDoc.Text == string.Empty) return;
                if (frmMain.get_main.journal == null)
                {
                    frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                    return;
                }
                if (frmMain.get_main.journal != null)
                {
                    frmMain.get_main.journal.Close();
                    frmMain.get_main.journal = new Account.AccStatment.frmJournalReprt();
                    frmSearchOption.frm = null;
                    frmMain.get_main.journal.stat = 0;
                    frmMain.get_main.journal.Doc = txtDoc.Text;
                    frmMain.get_main.journal.MdiParent = frmMain.get_main;
                    frmMain.get_main.journal.Show();
                }
            }

            /// <summary>
            /// Opens the FastReport chooser set to supplier invoices, book "1", which is the same
            /// pair PrintFastReport uses to find its report file.
            /// </summary>
            private void btnFastReprt_Click(object sender, EventArgs e)
            {
                frmFastReportVoucher frm = new frmFastReportVoucher();
                frm.voucher = "SupInvoice";
                frm.book = "1";
                frm.RptNum1 = true;
                frm.lblRbtTitle1.Text = "فاتورة مورد";
                frm.ShowDialog();
            }

            /// <summary>
            /// Builds an in-memory table with one row per detail line and bilingual column names,
            /// registers it as "ALTENIX", and prints or previews the file named by
            /// getFastReportVoucher("SupInvoice", "1"). The column names must match the fields used
            /// in that report file.
            /// </summary>
            void PrintFastReport()
            {
                Cursor.Current  =  Cursors.WaitCursor;
                DataTable owner_dt = new DataTable();
                owner_dt = gen.get_owner();

                FastReport.Report report = new FastReport.Report();
                DataTable print = new DataTable();
                DataTable logo_tbl = new DataTable();

                // The company logo blob is written to logo.png so the report can load it by path.
                // When the logo column is DBNull nothing is written, but the path is still passed.
                logo_tbl = gen.get_logo();
                string logo = "";
                try
                {
                    if (System.IO.File.Exists("logo.png")) System.IO.File.Delete("logo.png");
                }
                catch { }

                try
                {
                    if (!(logo_tbl.Rows[0][0] == DBNull.Value))
                    {
                        // get a byte[] array from the "Image" column
                        Byte[] bytes = (Byte[])logo_tbl.Rows[0][0];

                        // create a memory stream for this byte[] array
                        System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);

                        // create a new FileStream
                        System.IO.FileStream fs = new System.IO.FileStream("logo.png", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        // let the memory stream write out its bytes to the filestream
                        stream.WriteTo(fs);

                        // clean up
                        fs.Close();
                        stream.Close();
                    }
                }
                catch { }
                try
                {
                    logo = AppDomain.CurrentDomain.BaseDirectory + "\\logo.png";
                }
                catch { }

                DataTable acc_info_to_print = new DataTable();
                string p1 = " ", p2 = " ", p3 = " ";
                string Post_First_Name = "";
                string Post_Last_Name = "";


                // Contact fields default to " " and the two name fields to empty text when the
                // account lookup returns no rows.
                acc_info_to_print = gen.get_cast_info_to_print(txtAccID.Text);
                if (acc_info_to_print.Rows.Count > 0)
                {
                    p1 = acc_info_to_print.Rows[0][0].ToString();
                    p2 = acc_info_to_print.Rows[0][1].ToString();
                    p3 = acc_info_to_print.Rows[0][2].ToString();
                    Post_First_Name = acc_info_to_print.Rows[0][3].ToString();
                    Post_Last_Name = acc_info_to_print.Rows[0][4].ToString();
                }
                string acc1 = "";
                string acc2 = "";
                if (summry.Rows.Count > 0)
                {
                    acc1 = summry.Rows[0][1].ToString();
                    acc2 = summry.Rows[0][2].ToString();
                }


                string V_OP = "";
                if (gen.getCurrentJournalVocherOP(txtDoc.Text).Rows.Count > 0) V_OP = gen.getCurrentJournalVocherOP(txtDoc.Text).Rows[0][0].ToString();

                // Here the barcode is passed to the report as plain text, while print() writes it
                // as an image file.
                string code = gen.generateVoucherBarcode(txtDoc.Text).Rows[0][0].ToString();


                DataAccessLayer1 cnn = new DataAccessLayer1();

                List<CurrencyInfo> currencies = new List<CurrencyInfo>();
                currencies.Add(new CurrencyInfo(CurrencyInfo.Currencies1.Gencurrency));
                string toWord2 = "";
                try
                {
                    ToWord toWord = new ToWord(Convert.ToDecimal(txtGenTotal.Text), currencies[0]);
                    // Both tests run in turn, so English wins whenever the second one holds.
                    // Example: with language "ar" and the English checkbox ticked, the words come
                    // out in English.
                    if (Properties.Settings.Default.language == "ar" || !chkEnglish.Checked) toWord2 = toWord.ConvertToArabic();
                    if (Properties.Settings.Default.language == "en" || chkEnglish.Checked) toWord2 = toWord.ConvertToEnglish();
                }
                catch { }

                print.Rows.Clear();
                print.Columns.Clear();
                // These column names are the fields the report file binds to, so renaming one
                // breaks that field in the report.
                print.Columns.Add("اسم المنشأة عربي Company Name Arabic", typeof(string));
                print.Columns.Add("اسم المنشأة انجليزي Company Name English", typeof(string));
                print.Columns.Add("التلفون Tel", typeof(string));
                print.Columns.Add("الفاكس Fax", typeof(string));
                print.Columns.Add("العنوان عربي Adress Arabic", typeof(string));
                print.Columns.Add("العنوان انجليزي Adress Engilish", typeof(string));
                print.Columns.Add("صندوق البريد PoBox", typeof(string));
                print.Columns.Add("الرقم الضريبي Tax No", typeof(string));
                print.Columns.Add("شعار المنشأة Logo", typeof(string));
                print.Columns.Add("المستخدم الحالي Current user", typeof(string));

                print.Columns.Add("رمز الحساب AccID", typeof(string));
                print.Columns.Add("اسم الحساب AccName", typeof(string));
                print.Columns.Add("التاريخ Date", typeof(string));
                print.Columns.Add("المستند Document", typeof(string));
                print.Columns.Add("الرقم الخاص Sno", typeof(string));
                print.Columns.Add("ملاحظات Remarks", typeof(string));
                print.Columns.Add("بيان القيد المالي details", typeof(string));
                print.Columns.Add("رقم قيد اليومية Journal entry number", typeof(string));
                print.Columns.Add("تلفون الحساب Acc Tel", typeof(string));
                print.Columns.Add("الرقم الضريبي للحساب Acc Tax No", typeof(string));
                print.Columns.Add("عنوان الحساب Acc Adress", typeof(string));
                print.Columns.Add("ملاحظات الحساب Acc Remarks", typeof(string));
                print.Columns.Add("1ملاحظات الحساب Acc Remarks1", typeof(string));
                print.Columns.Add("رصيد الشيكات Check balance", typeof(string));
                print.Columns.Add("رصيد بعد الشيكات After Check balance", typeof(string));
                print.Columns.Add("باركود السند Document Barcode", typeof(string));
                print.Columns.Add("التفقيط Spotting", typeof(string));
                print.Columns.Add("رقم الفاتورة Invoice No", typeof(string));
                print.Columns.Add("مجموع الضريبة Tax Total", typeof(string));
                print.Columns.Add("المجموع SubTotal", typeof(string));
                print.Columns.Add("اجمالي الحسم Descount Total", typeof(string));
                print.Columns.Add("صافي الفاتورة Gen Total", typeof(string));
                print.Columns.Add("التاريخ1 Date1", typeof(string));
                print.Columns.Add("رقم السند Doc No", typeof(string));
                print.Columns.Add("المبلغ Amount", typeof(string));
                print.Columns.Add("المستند1 Document1", typeof(string));

                // One row per data line, with all header values repeated on each row, because the
                // report receives a single flat table registered as "ALTENIX".
                for (int i = 0; i < DGV_voucher.Rows.Count - 1; i++)
                {
                    print.Rows.Add();

                    print.Rows[i]["اسم المنشأة عربي Company Name Arabic"] = owner_dt.Rows[0][0].ToString();
                    print.Rows[i]["اسم المنشأة انجليزي Company Name English"] = owner_dt.Rows[0][1].ToString();
                    print.Rows[i]["التلفون Tel"] = owner_dt.Rows[0][2].ToString();
                    print.Rows[i]["الفاكس Fax"] = owner_dt.Rows[0][3].ToString();
                    print.Rows[i]["العنوان عربي Adress Arabic"] = owner_dt.Rows[0][4].ToString();
                    print.Rows[i]["العنوان انجليزي Adress Engilish"] = owner_dt.Rows[0][5].ToString();
                    print.Rows[i]["صندوق البريد PoBox"] = owner_dt.Rows[0][6].ToString();
                    print.Rows[i]["الرقم الضريبي Tax No"] = owner_dt.Rows[0][15].ToString();
                    print.Rows[i]["شعار المنشأة Logo"] = logo;
                    print.Rows[i]["المستخدم الحالي Current user"] = Properties.Settings.Default.User;


                    print.Rows[i]["التاريخ Date"] = dtpDate.Text;
                    print.Rows[i]["المستند Document"] = txtDoc.Text;
                    print.Rows[i]["الرقم الخاص Sno"] = txtSno.Text;
                    print.Rows[i]["ملاحظات Remarks"] = txtRemarks.Text;

                    print.Rows[i]["تلفون الحساب Acc Tel"] = p1;
                    print.Rows[i]["الرقم الضريبي للحساب Acc Tax No"] = p2;
                    print.Rows[i]["عنوان الحساب Acc Adress"] = p3;
                    print.Rows[i]["ملاحظات الحساب Acc Remarks"] = Post_First_Name;
                    print.Rows[i]["1ملاحظات الحساب Acc Remarks1"] = Post_Last_Name;
                    print.Rows[i]["رصيد الشيكات Check balance"] = acc1;
                    print.Rows[i]["رصيد بعد الشيكات After Check balance"] = acc2;

                    print.Rows[i]["باركود السند Document Barcode"] = code;
                    print.Rows[i]["التفقيط Spotting"] = toWord2;
                    print.Rows[i]["بيان القيد المالي details"] = txtVoucherInfo.Text;
                    print.Rows[i]["رقم قيد اليومية Journal entry number"] = V_OP;
                    print.Rows[i]["رمز الحساب AccID"] = txtAccID.Text;
                    print.Rows[i]["اسم الحساب AccName"] = txtAccName.Text;

                    print.Rows[i]["رقم الفاتورة Invoice No"] = txtEntNo.Text;
                    print.Rows[i]["مجموع الضريبة Tax Total"] = lblTaxAmount.Text;
                    print.Rows[i]["المجموع SubTotal"] = txtSubTotal.Text;
                    print.Rows[i]["اجمالي الحسم Descount Total"] = txtDiscount.Text;
                    print.Rows[i]["صافي الفاتورة Gen Total"] = txtGenTotal.Text;

                    print.Rows[i]["التاريخ1 Date1"] = DGV_voucher.Rows[i].Cells[0].FormattedValue.ToString();
                    print.Rows[i]["رقم السند Doc No"] = DGV_voucher.Rows[i].Cells[1].FormattedValue.ToString();
                    print.Rows[i]["المبلغ Amount"] = DGV_voucher.Rows[i].Cells[2].FormattedValue.ToString();
                    print.Rows[i]["المستند1 Document1"] = DGV_voucher.Rows[i].Cells[3].FormattedValue.ToString();


                }

                // The report file name comes from getFastReportVoucher for "SupInvoice", book "1",
                // and is looked up in the FastReport folder under the application directory.
                report.Load(AppDomain.CurrentDomain.BaseDirectory + "\\FastReport\\" + gen.getFastReportVoucher("SupInvoice", "1").Rows[0][0].ToString());
                report.RegisterData(print, "ALTENIX");
                // Printing skips the print dialog and uses the copy count from whichever dialog
                // started the print. Preview turns the dialog back on for printing from the
                // preview window.
                report.PrintSettings.ShowDialog = false;
                if (PrintMode == "print")
                {
                    if (!printGroup) report.PrintSettings.Copies = Convert.ToInt32(frmSelectPrenter.get_SelectPrenter.txtCopies.Text);
                    if (printGroup) report.PrintSettings.Copies = Convert.ToInt32(PL.Voucher.frmPrintAll.get_printAll.txtCopies.Text);
                    report.Print();
                }
                if (PrintMode == "prevew")
                {
                    frmFastReportPrintPrevew frm = new frmFastReportPrintPrevew();
                    report.PrintSettings.ShowDialog = true;
                    report.Preview = frm.preview1;
                    report.Prepare();
                    report.ShowPrepared();
                    frm.Show();
                }
            }

            /// <summary>
            /// Hides Delete when the e-invoice rule says deletion isn't allowed.
            /// </summary>
            private void frmSupVocher_Load(object sender, EventArgs e)
            {
                if (Einvoice.EnableDelete()) btnDelete.Visible = false;
            }

            /// <summary>
            /// Toggles the grid between its designed size and docking to fill its parent tab page.
            /// BringToFront makes it cover the header fields, and the saved size and location
            /// restore it afterwards.
            /// </summary>
            private void btnFullSecreen_Click(object sender, EventArgs e)
            {
                if (!IsFallScreen)
                {
                    dgvW = DGV_voucher.Width;
                    dgvH = DGV_voucher.Height;
                    dgvLocX = DGV_voucher.Location.X;
                    dgvLocY = DGV_voucher.Location.Y;

                    DGV_voucher.Dock = DockStyle.Fill;
                    DGV_voucher.BringToFront();

                    IsFallScreen = true;
                    toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                    btnFullSecreen.Image = ALTENIX.Properties.Resources.window_no_full_screen_icon;
                }
                else
                {
                    DGV_voucher.Dock = DockStyle.None;
                    IsFallScreen = false;
                    DGV_voucher.Size = new Size(dgvW, dgvH);
                    DGV_voucher.Location = new Point(dgvLocX, dgvLocY);
                    toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                    btnFullSecreen.Image = ALTENIX.Properties.Resources.window_full_screen_icon;
                }
            }

            private void chkChecked_CheckedChanged(object sender, EventArgs e)
            {
                // this CheckedChanged event to save check stat.
                if (chkChecked.Checked)
                {
                    // The green box and the visible label show the state. The write below runs on
                    // every change, including changes made by get_last_pruch_no while browsing,
                    // and stores the flag against this form's name, the entry number and the
                    // document.
                    lblChecked.Visible = true; chkChecked.BackColor = Color.Green;
                }
                else
                {
                     lblChecked.Visible = false; chkChecked.BackColor = Color.Transparent;
                }

                gen.UpdateVocherChecked(txtEntNo.Text, this.Name, chkChecked.Checked, txtDoc.Text, txtEntNo.Text, "0");
            }
          }
        }
