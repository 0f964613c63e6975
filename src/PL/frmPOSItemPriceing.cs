/*
 * Looks up a product typed in txtPrdSearch (Enter) or picked in the shared product search window
 * (F12), and shows its ID, name and one price. The price column is chosen by the public
 * PriceIndex. The price is formatted with the decimal pattern from column 18 of the row that
 * get_owner returns on load. DefulPrice only supplies the caption shown beside the price.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALTENIX.BL;
using ALTENIX.Properties;

namespace ALTENIX.PL
{
    namespace Stock
    {
        public class frmPOSItemPriceing : Form
        {
            /// <summary>
            /// Caption text; ":" is appended when shown in txtPriceName.
            /// </summary>
            public string DefulPrice;
            Product prd = new Product();
            public TextBox txtPrdSearch;
            public Button btn2;
            DataTable Point_DT = new DataTable();
            Label txtPrdID;
            Label txtPrdName;
            Label txtPrice;
            Label label1;
            Label txtPriceName;
            /// <summary>
            /// Empty or "0" skips the price lookup, so txtPrice keeps whatever it already shows, or
            /// "0" when it is empty.
            /// </summary>
            public string PriceIndex = "";
            Gen gen = new Gen();
            Stor str = new Stor();
            private System.ComponentModel.IContainer components = null;

            public frmPOSItemPriceing()
            {
                InitializeComponent();
            }

            private void frmPOSItemPriceing_Load(object sender, EventArgs e)
            {
                // Must load before any lookup, because both key handlers read column 18 of its
                // first row to format the price.
                Point_DT = gen.get_owner();
                this.BringToFront();
                this.Focus();
                this.KeyPreview = true;
            }

            private void btn2_Click(object sender, EventArgs e)
            {
                Close();
            }

            private void frmPOSItemPriceing_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtPrdSearch.Text == string.Empty) return;
                    // An unknown item clears the search box and all result labels, so no stale
                    // product stays on screen.
                    if (prd.search_get_prd(txtPrdSearch.Text).Rows.Count == 0)
                    {
                        ALTENIX.PL.frmOK.get_Ok.lblText.Text="المادة غير معرفة\nThe item is not defined";
                    ALTENIX.PL.frmOK.get_Ok.lblText.ForeColor = System.Drawing.Color.Red;
                    ALTENIX.PL.frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                     ALTENIX.PL.frmOK.get_Ok.ShowDialog();
                        txtPrdSearch.Clear();
                        txtPrdID.Text = "";
                        txtPrdName.Text = "";
                        txtPrice.Text = "";
                        txtPriceName.Text = "";
                        return;
                    }
                    txtPrdID.Text = prd.search_get_prd(txtPrdSearch.Text).Rows[0][0].ToString();
                    txtPrdName.Text = prd.search_get_prd(txtPrdSearch.Text).Rows[0][1].ToString();
                    // The price sits at column 4 + PriceIndex of the first unit/price row; for
                    // example PriceIndex "2" reads column 6.
                    if (PriceIndex!=string.Empty && PriceIndex!="0")
                        txtPrice.Text = str.get_unit_and_price(txtPrdID.Text).Rows[0][(4 + Convert.ToInt32(PriceIndex))].ToString();
                    if (txtPrice.Text == string.Empty) txtPrice.Text = "0";
                    // Column 18's text is appended after "0." as a custom pattern; if it held
                    // "00", 1234.5 would show as 1,234.50.
                    txtPrice.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPrice.Text)));
                    txtPriceName.Text = DefulPrice +":";
                    txtPrdSearch.Clear();
                }
                if (e.KeyCode == Keys.Escape) Close();
            }
            /// <summary>
            /// F12 opens the shared search dialog and, on a selection, repeats the same price
            /// lookup and formatting as Enter.
            /// </summary>
            private void txtPrd_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.F12)
                {

                    ALTENIX.PL.frmPrdSearch.get_PrdSearch.ShowDialog();
                    if (ALTENIX.PL.frmPrdSearch.get_PrdSearch.select == 1)
                    {

                        txtPrdID.Text = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[0].FormattedValue.ToString();
                        txtPrdName.Text = ALTENIX.PL.frmPrdSearch.get_PrdSearch.dataGridView1.CurrentRow.Cells[1].FormattedValue.ToString();
             if (PriceIndex!=string.Empty && PriceIndex!="0")
                            txtPrice.Text = str.get_unit_and_price(txtPrdID.Text).Rows[0][(4 + Convert.ToInt32(PriceIndex))].ToString();
                        if (txtPrice.Text == string.Empty) txtPrice.Text = "0";
                        txtPrice.Text = Convert.ToString(string.Format("{0:#,0." + Point_DT.Rows[0][18].ToString() + "}", Convert.ToDecimal(txtPrice.Text)));
                        txtPriceName.Text = DefulPrice + ":";
                        txtPrdSearch.Clear();
                    }
                }
           


            }

            private void frmPOSItemPriceing_Shown(object sender, EventArgs e)
            {
              // Puts the cursor in the search box once the dialog is visible, so typing and Enter
              // work at once.
              this .ActiveControl = txtPrdSearch;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALTENIX.PL.Stock.frmPOSItemPriceing));
                this.txtPrdSearch = new TextBox();
                this.btn2 = new Button();
                this.txtPrdID = new Label();
                this.txtPrdName = new Label();
                this.txtPrice = new Label();
                this.label1 = new Label();
                this.txtPriceName = new Label();
                this.SuspendLayout();
                // 
                // txtPrdSearch
                // 
                resources.ApplyResources(this.txtPrdSearch, "txtPrdSearch");
                this.txtPrdSearch.BackColor = System.Drawing.Color.Yellow;
                this.txtPrdSearch.Name = "txtPrdSearch";
                this.txtPrdSearch.KeyDown += new KeyEventHandler(this.txtPrd_KeyDown);
                // 
                // btn2
                // 
                resources.ApplyResources(this.btn2, "btn2");
                this.btn2.Name = "btn2";
                this.btn2.TabStop = false;
                this.btn2.UseVisualStyleBackColor = true;
                this.btn2.Click += new EventHandler(this.btn2_Click);
                // 
                // txtPrdID
                // 
                resources.ApplyResources(this.txtPrdID, "txtPrdID");
                this.txtPrdID.Name = "txtPrdID";
                // 
                // txtPrdName
                // 
                resources.ApplyResources(this.txtPrdName, "txtPrdName");
                this.txtPrdName.Name = "txtPrdName";
                // 
                // txtPrice
                // 
                resources.ApplyResources(this.txtPrice, "txtPrice");
                this.txtPrice.Name = "txtPrice";
                // 
                // label1
                // 
                resources.ApplyResources(this.label1, "label1");
                this.label1.Name = "label1";
                // 
                // txtPriceName
                // 
                resources.ApplyResources(this.txtPriceName, "txtPriceName");
                this.txtPriceName.Name = "txtPriceName";
                // 
                // frmPOSItemPriceing
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.LightCyan;
                this.Controls.Add(this.txtPriceName);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.txtPrice);
                this.Controls.Add(this.txtPrdName);
                this.Controls.Add(this.txtPrdID);
                this.Controls.Add(this.txtPrdSearch);
                this.Controls.Add(this.btn2);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmPOSItemPriceing";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.Load += new EventHandler(this.frmPOSItemPriceing_Load);
                this.Shown += new EventHandler(this.frmPOSItemPriceing_Shown);
                this.KeyDown += new KeyEventHandler(this.frmPOSItemPriceing_KeyDown);
                this.ResumeLayout(false);
                this.PerformLayout();
            }

        }
    }
}
