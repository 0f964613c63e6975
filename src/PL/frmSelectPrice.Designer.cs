namespace ALTENIX.PL
{
    partial class frmSelectPrice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPrice));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlCost = new System.Windows.Forms.Panel();
            this.txtAvg3 = new System.Windows.Forms.Button();
            this.txtLastPrice3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtAvg1 = new System.Windows.Forms.Button();
            this.txtAvg2 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.txtLastPrice1 = new System.Windows.Forms.Button();
            this.txtLastPrice2 = new System.Windows.Forms.Button();
            this.txtPrice5Unit3 = new System.Windows.Forms.Button();
            this.txtPrice4Unit3 = new System.Windows.Forms.Button();
            this.txtPrice3Unit3 = new System.Windows.Forms.Button();
            this.txtPrice2Unit3 = new System.Windows.Forms.Button();
            this.txtPrice1Unit3 = new System.Windows.Forms.Button();
            this.lblUnit3InPrice = new System.Windows.Forms.Label();
            this.txtPrice5Unit2 = new System.Windows.Forms.Button();
            this.txtPrice4Unit2 = new System.Windows.Forms.Button();
            this.txtPrice3Unit2 = new System.Windows.Forms.Button();
            this.txtPrice2Unit2 = new System.Windows.Forms.Button();
            this.txtPrice1Unit2 = new System.Windows.Forms.Button();
            this.txtPrice5Unit1 = new System.Windows.Forms.Button();
            this.txtPrice4Unit1 = new System.Windows.Forms.Button();
            this.txtPrice3Unit1 = new System.Windows.Forms.Button();
            this.txtPrice2Unit1 = new System.Windows.Forms.Button();
            this.txtPrice1Unit1 = new System.Windows.Forms.Button();
            this.lblUnit2InPrice = new System.Windows.Forms.Label();
            this.lblUnit1InPrice = new System.Windows.Forms.Label();
            this.txtPriceName2 = new System.Windows.Forms.TextBox();
            this.txtPriceName3 = new System.Windows.Forms.TextBox();
            this.txtPriceName4 = new System.Windows.Forms.TextBox();
            this.txtPriceName5 = new System.Windows.Forms.TextBox();
            this.txtPriceName1 = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnUnits = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbPriceOut = new System.Windows.Forms.RadioButton();
            this.rdbPriceIn = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblprdName = new System.Windows.Forms.Label();
            this.lblPrdCod = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblAutoPrice = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUnitBalance1 = new System.Windows.Forms.Label();
            this.lblUnitBalance3 = new System.Windows.Forms.Label();
            this.lblBalance1 = new System.Windows.Forms.Label();
            this.lblUnitBalance2 = new System.Windows.Forms.Label();
            this.lblBalance2 = new System.Windows.Forms.Label();
            this.lblBalance3 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlCost.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage2.Controls.Add(this.pnlCost);
            this.tabPage2.Controls.Add(this.txtPrice5Unit3);
            this.tabPage2.Controls.Add(this.txtPrice4Unit3);
            this.tabPage2.Controls.Add(this.txtPrice3Unit3);
            this.tabPage2.Controls.Add(this.txtPrice2Unit3);
            this.tabPage2.Controls.Add(this.txtPrice1Unit3);
            this.tabPage2.Controls.Add(this.lblUnit3InPrice);
            this.tabPage2.Controls.Add(this.txtPrice5Unit2);
            this.tabPage2.Controls.Add(this.txtPrice4Unit2);
            this.tabPage2.Controls.Add(this.txtPrice3Unit2);
            this.tabPage2.Controls.Add(this.txtPrice2Unit2);
            this.tabPage2.Controls.Add(this.txtPrice1Unit2);
            this.tabPage2.Controls.Add(this.txtPrice5Unit1);
            this.tabPage2.Controls.Add(this.txtPrice4Unit1);
            this.tabPage2.Controls.Add(this.txtPrice3Unit1);
            this.tabPage2.Controls.Add(this.txtPrice2Unit1);
            this.tabPage2.Controls.Add(this.txtPrice1Unit1);
            this.tabPage2.Controls.Add(this.lblUnit2InPrice);
            this.tabPage2.Controls.Add(this.lblUnit1InPrice);
            this.tabPage2.Controls.Add(this.txtPriceName2);
            this.tabPage2.Controls.Add(this.txtPriceName3);
            this.tabPage2.Controls.Add(this.txtPriceName4);
            this.tabPage2.Controls.Add(this.txtPriceName5);
            this.tabPage2.Controls.Add(this.txtPriceName1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // pnlCost
            // 
            this.pnlCost.Controls.Add(this.txtAvg3);
            this.pnlCost.Controls.Add(this.txtLastPrice3);
            this.pnlCost.Controls.Add(this.textBox1);
            this.pnlCost.Controls.Add(this.txtAvg1);
            this.pnlCost.Controls.Add(this.txtAvg2);
            this.pnlCost.Controls.Add(this.textBox2);
            this.pnlCost.Controls.Add(this.txtLastPrice1);
            this.pnlCost.Controls.Add(this.txtLastPrice2);
            resources.ApplyResources(this.pnlCost, "pnlCost");
            this.pnlCost.Name = "pnlCost";
            // 
            // txtAvg3
            // 
            resources.ApplyResources(this.txtAvg3, "txtAvg3");
            this.txtAvg3.Name = "txtAvg3";
            this.txtAvg3.UseVisualStyleBackColor = true;
            this.txtAvg3.Click += new System.EventHandler(this.txtAvg3_Click);
            // 
            // txtLastPrice3
            // 
            resources.ApplyResources(this.txtLastPrice3, "txtLastPrice3");
            this.txtLastPrice3.Name = "txtLastPrice3";
            this.txtLastPrice3.UseVisualStyleBackColor = true;
            this.txtLastPrice3.Click += new System.EventHandler(this.txtLastPrice3_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // txtAvg1
            // 
            resources.ApplyResources(this.txtAvg1, "txtAvg1");
            this.txtAvg1.Name = "txtAvg1";
            this.txtAvg1.UseVisualStyleBackColor = true;
            this.txtAvg1.Click += new System.EventHandler(this.txtAvg1_Click);
            // 
            // txtAvg2
            // 
            resources.ApplyResources(this.txtAvg2, "txtAvg2");
            this.txtAvg2.Name = "txtAvg2";
            this.txtAvg2.UseVisualStyleBackColor = true;
            this.txtAvg2.Click += new System.EventHandler(this.txtAvg2_Click);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // txtLastPrice1
            // 
            resources.ApplyResources(this.txtLastPrice1, "txtLastPrice1");
            this.txtLastPrice1.Name = "txtLastPrice1";
            this.txtLastPrice1.UseVisualStyleBackColor = true;
            this.txtLastPrice1.Click += new System.EventHandler(this.txtLastPrice1_Click);
            // 
            // txtLastPrice2
            // 
            resources.ApplyResources(this.txtLastPrice2, "txtLastPrice2");
            this.txtLastPrice2.Name = "txtLastPrice2";
            this.txtLastPrice2.UseVisualStyleBackColor = true;
            this.txtLastPrice2.Click += new System.EventHandler(this.txtLastPrice2_Click);
            // 
            // txtPrice5Unit3
            // 
            resources.ApplyResources(this.txtPrice5Unit3, "txtPrice5Unit3");
            this.txtPrice5Unit3.Name = "txtPrice5Unit3";
            this.txtPrice5Unit3.UseVisualStyleBackColor = true;
            this.txtPrice5Unit3.Click += new System.EventHandler(this.txtPrice5Unit3_Click);
            // 
            // txtPrice4Unit3
            // 
            resources.ApplyResources(this.txtPrice4Unit3, "txtPrice4Unit3");
            this.txtPrice4Unit3.Name = "txtPrice4Unit3";
            this.txtPrice4Unit3.UseVisualStyleBackColor = true;
            this.txtPrice4Unit3.Click += new System.EventHandler(this.txtPrice4Unit3_Click);
            // 
            // txtPrice3Unit3
            // 
            resources.ApplyResources(this.txtPrice3Unit3, "txtPrice3Unit3");
            this.txtPrice3Unit3.Name = "txtPrice3Unit3";
            this.txtPrice3Unit3.UseVisualStyleBackColor = true;
            this.txtPrice3Unit3.Click += new System.EventHandler(this.txtPrice3Unit3_Click);
            // 
            // txtPrice2Unit3
            // 
            resources.ApplyResources(this.txtPrice2Unit3, "txtPrice2Unit3");
            this.txtPrice2Unit3.Name = "txtPrice2Unit3";
            this.txtPrice2Unit3.UseVisualStyleBackColor = true;
            this.txtPrice2Unit3.Click += new System.EventHandler(this.txtPrice2Unit3_Click);
            // 
            // txtPrice1Unit3
            // 
            resources.ApplyResources(this.txtPrice1Unit3, "txtPrice1Unit3");
            this.txtPrice1Unit3.Name = "txtPrice1Unit3";
            this.txtPrice1Unit3.UseVisualStyleBackColor = true;
            this.txtPrice1Unit3.Click += new System.EventHandler(this.txtPrice1Unit3_Click);
            // 
            // lblUnit3InPrice
            // 
            resources.ApplyResources(this.lblUnit3InPrice, "lblUnit3InPrice");
            this.lblUnit3InPrice.Name = "lblUnit3InPrice";
            // 
            // txtPrice5Unit2
            // 
            resources.ApplyResources(this.txtPrice5Unit2, "txtPrice5Unit2");
            this.txtPrice5Unit2.Name = "txtPrice5Unit2";
            this.txtPrice5Unit2.UseVisualStyleBackColor = true;
            this.txtPrice5Unit2.Click += new System.EventHandler(this.txtPrice5Unit2_Click);
            // 
            // txtPrice4Unit2
            // 
            resources.ApplyResources(this.txtPrice4Unit2, "txtPrice4Unit2");
            this.txtPrice4Unit2.Name = "txtPrice4Unit2";
            this.txtPrice4Unit2.UseVisualStyleBackColor = true;
            this.txtPrice4Unit2.Click += new System.EventHandler(this.txtPrice4Unit2_Click);
            // 
            // txtPrice3Unit2
            // 
            resources.ApplyResources(this.txtPrice3Unit2, "txtPrice3Unit2");
            this.txtPrice3Unit2.Name = "txtPrice3Unit2";
            this.txtPrice3Unit2.UseVisualStyleBackColor = true;
            this.txtPrice3Unit2.Click += new System.EventHandler(this.txtPrice3Unit2_Click);
            // 
            // txtPrice2Unit2
            // 
            resources.ApplyResources(this.txtPrice2Unit2, "txtPrice2Unit2");
            this.txtPrice2Unit2.Name = "txtPrice2Unit2";
            this.txtPrice2Unit2.UseVisualStyleBackColor = true;
            this.txtPrice2Unit2.Click += new System.EventHandler(this.txtPrice2Unit2_Click);
            // 
            // txtPrice1Unit2
            // 
            resources.ApplyResources(this.txtPrice1Unit2, "txtPrice1Unit2");
            this.txtPrice1Unit2.Name = "txtPrice1Unit2";
            this.txtPrice1Unit2.UseVisualStyleBackColor = true;
            this.txtPrice1Unit2.Click += new System.EventHandler(this.txtPrice1Unit2_Click);
            // 
            // txtPrice5Unit1
            // 
            resources.ApplyResources(this.txtPrice5Unit1, "txtPrice5Unit1");
            this.txtPrice5Unit1.Name = "txtPrice5Unit1";
            this.txtPrice5Unit1.UseVisualStyleBackColor = true;
            this.txtPrice5Unit1.Click += new System.EventHandler(this.txtPrice5Unit1_Click);
            // 
            // txtPrice4Unit1
            // 
            resources.ApplyResources(this.txtPrice4Unit1, "txtPrice4Unit1");
            this.txtPrice4Unit1.Name = "txtPrice4Unit1";
            this.txtPrice4Unit1.UseVisualStyleBackColor = true;
            this.txtPrice4Unit1.Click += new System.EventHandler(this.txtPrice4Unit1_Click);
            // 
            // txtPrice3Unit1
            // 
            resources.ApplyResources(this.txtPrice3Unit1, "txtPrice3Unit1");
            this.txtPrice3Unit1.Name = "txtPrice3Unit1";
            this.txtPrice3Unit1.UseVisualStyleBackColor = true;
            this.txtPrice3Unit1.Click += new System.EventHandler(this.txtPrice3Unit1_Click);
            // 
            // txtPrice2Unit1
            // 
            resources.ApplyResources(this.txtPrice2Unit1, "txtPrice2Unit1");
            this.txtPrice2Unit1.Name = "txtPrice2Unit1";
            this.txtPrice2Unit1.UseVisualStyleBackColor = true;
            this.txtPrice2Unit1.Click += new System.EventHandler(this.txtPrice2Unit1_Click);
            // 
            // txtPrice1Unit1
            // 
            resources.ApplyResources(this.txtPrice1Unit1, "txtPrice1Unit1");
            this.txtPrice1Unit1.Name = "txtPrice1Unit1";
            this.txtPrice1Unit1.UseVisualStyleBackColor = true;
            this.txtPrice1Unit1.Click += new System.EventHandler(this.txtPrice1Unit1_Click);
            // 
            // lblUnit2InPrice
            // 
            resources.ApplyResources(this.lblUnit2InPrice, "lblUnit2InPrice");
            this.lblUnit2InPrice.Name = "lblUnit2InPrice";
            // 
            // lblUnit1InPrice
            // 
            resources.ApplyResources(this.lblUnit1InPrice, "lblUnit1InPrice");
            this.lblUnit1InPrice.Name = "lblUnit1InPrice";
            // 
            // txtPriceName2
            // 
            this.txtPriceName2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName2, "txtPriceName2");
            this.txtPriceName2.Name = "txtPriceName2";
            this.txtPriceName2.ReadOnly = true;
            // 
            // txtPriceName3
            // 
            this.txtPriceName3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName3, "txtPriceName3");
            this.txtPriceName3.Name = "txtPriceName3";
            this.txtPriceName3.ReadOnly = true;
            // 
            // txtPriceName4
            // 
            this.txtPriceName4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName4, "txtPriceName4");
            this.txtPriceName4.Name = "txtPriceName4";
            this.txtPriceName4.ReadOnly = true;
            // 
            // txtPriceName5
            // 
            this.txtPriceName5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName5, "txtPriceName5");
            this.txtPriceName5.Name = "txtPriceName5";
            this.txtPriceName5.ReadOnly = true;
            // 
            // txtPriceName1
            // 
            this.txtPriceName1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPriceName1, "txtPriceName1");
            this.txtPriceName1.Name = "txtPriceName1";
            this.txtPriceName1.ReadOnly = true;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.btnUnits);
            this.tabPage1.Controls.Add(this.btnReload);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseDoubleClick);
            // 
            // btnUnits
            // 
            resources.ApplyResources(this.btnUnits, "btnUnits");
            this.btnUnits.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnits.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnUnits.Name = "btnUnits";
            this.btnUnits.Tag = "";
            this.btnUnits.UseVisualStyleBackColor = false;
            this.btnUnits.Click += new System.EventHandler(this.btnUnits_Click);
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReload.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnReload.Name = "btnReload";
            this.btnReload.Tag = "";
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // txtAccID
            // 
            this.txtAccID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            resources.ApplyResources(this.txtAccID, "txtAccID");
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.TabStop = false;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtAccName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label3.Name = "label3";
            // 
            // txtAccName
            // 
            this.txtAccName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtAccName, "txtAccName");
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.ReadOnly = true;
            this.txtAccName.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label4.Name = "label4";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rdbPriceOut);
            this.panel3.Controls.Add(this.rdbPriceIn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // rdbPriceOut
            // 
            resources.ApplyResources(this.rdbPriceOut, "rdbPriceOut");
            this.rdbPriceOut.Name = "rdbPriceOut";
            this.rdbPriceOut.UseVisualStyleBackColor = true;
            // 
            // rdbPriceIn
            // 
            resources.ApplyResources(this.rdbPriceIn, "rdbPriceIn");
            this.rdbPriceIn.Checked = true;
            this.rdbPriceIn.Name = "rdbPriceIn";
            this.rdbPriceIn.TabStop = true;
            this.rdbPriceIn.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblprdName
            // 
            this.lblprdName.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblprdName.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblprdName, "lblprdName");
            this.lblprdName.Name = "lblprdName";
            this.lblprdName.Tag = "0";
            // 
            // lblPrdCod
            // 
            this.lblPrdCod.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblPrdCod.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblPrdCod, "lblPrdCod");
            this.lblPrdCod.Name = "lblPrdCod";
            this.lblPrdCod.Tag = "0";
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.TabStop = false;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblAutoPrice
            // 
            this.lblAutoPrice.BackColor = System.Drawing.Color.Lime;
            this.lblAutoPrice.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAutoPrice, "lblAutoPrice");
            this.lblAutoPrice.Name = "lblAutoPrice";
            this.lblAutoPrice.Tag = "0";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblUnitBalance1);
            this.panel4.Controls.Add(this.lblUnitBalance3);
            this.panel4.Controls.Add(this.lblBalance1);
            this.panel4.Controls.Add(this.lblUnitBalance2);
            this.panel4.Controls.Add(this.lblBalance2);
            this.panel4.Controls.Add(this.lblBalance3);
            this.panel4.Controls.Add(this.label29);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblUnitBalance1
            // 
            this.lblUnitBalance1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance1, "lblUnitBalance1");
            this.lblUnitBalance1.Name = "lblUnitBalance1";
            // 
            // lblUnitBalance3
            // 
            this.lblUnitBalance3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance3, "lblUnitBalance3");
            this.lblUnitBalance3.Name = "lblUnitBalance3";
            // 
            // lblBalance1
            // 
            this.lblBalance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance1, "lblBalance1");
            this.lblBalance1.Name = "lblBalance1";
            // 
            // lblUnitBalance2
            // 
            this.lblUnitBalance2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUnitBalance2, "lblUnitBalance2");
            this.lblUnitBalance2.Name = "lblUnitBalance2";
            // 
            // lblBalance2
            // 
            this.lblBalance2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance2, "lblBalance2");
            this.lblBalance2.Name = "lblBalance2";
            // 
            // lblBalance3
            // 
            this.lblBalance3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblBalance3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBalance3, "lblBalance3");
            this.lblBalance3.Name = "lblBalance3";
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Gray;
            this.label29.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // frmSelectPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblAutoPrice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblprdName);
            this.Controls.Add(this.lblPrdCod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectPrice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectPrice_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectPrice_Load);
            this.Shown += new System.EventHandler(this.frmSelectPrice_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectPrice_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlCost.ResumeLayout(false);
            this.pnlCost.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button txtPrice5Unit2;
        private System.Windows.Forms.Button txtPrice4Unit2;
        private System.Windows.Forms.Button txtPrice3Unit2;
        private System.Windows.Forms.Button txtPrice2Unit2;
        private System.Windows.Forms.Button txtPrice1Unit2;
        private System.Windows.Forms.Button txtPrice5Unit1;
        private System.Windows.Forms.Button txtPrice4Unit1;
        private System.Windows.Forms.Button txtPrice3Unit1;
        private System.Windows.Forms.Button txtPrice2Unit1;
        private System.Windows.Forms.Button txtPrice1Unit1;
        private System.Windows.Forms.Label lblUnit2InPrice;
        private System.Windows.Forms.Label lblUnit1InPrice;
        private System.Windows.Forms.TextBox txtPriceName2;
        private System.Windows.Forms.TextBox txtPriceName3;
        private System.Windows.Forms.TextBox txtPriceName4;
        private System.Windows.Forms.TextBox txtPriceName5;
        private System.Windows.Forms.TextBox txtPriceName1;
        private System.Windows.Forms.Label lblprdName;
        private System.Windows.Forms.Label lblPrdCod;
        private System.Windows.Forms.Button txtLastPrice2;
        private System.Windows.Forms.Button txtLastPrice1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button txtAvg2;
        private System.Windows.Forms.Button txtAvg1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtAccID;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Button btnUnits;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button txtLastPrice3;
        private System.Windows.Forms.Button txtAvg3;
        private System.Windows.Forms.Button txtPrice5Unit3;
        private System.Windows.Forms.Button txtPrice4Unit3;
        private System.Windows.Forms.Button txtPrice3Unit3;
        private System.Windows.Forms.Button txtPrice2Unit3;
        private System.Windows.Forms.Button txtPrice1Unit3;
        private System.Windows.Forms.Label lblUnit3InPrice;
        private System.Windows.Forms.RadioButton rdbPriceOut;
        private System.Windows.Forms.RadioButton rdbPriceIn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlCost;
        private System.Windows.Forms.Label lblAutoPrice;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblUnitBalance1;
        private System.Windows.Forms.Label lblUnitBalance3;
        private System.Windows.Forms.Label lblBalance1;
        private System.Windows.Forms.Label lblUnitBalance2;
        private System.Windows.Forms.Label lblBalance2;
        private System.Windows.Forms.Label lblBalance3;
        private System.Windows.Forms.Label label29;
    }
}
