namespace ALTENIX.PL
{
    partial class frmPrintOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintOption));
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rdbLandScap = new System.Windows.Forms.RadioButton();
            this.rdbProtail = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRight = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBatom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTaxNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAddressEn = new System.Windows.Forms.TextBox();
            this.txtAddressArb = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFont2 = new System.Windows.Forms.Button();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.btnFont1 = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.txtCoNameEn = new System.Windows.Forms.TextBox();
            this.txtCoNameArb = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.chkTax = new System.Windows.Forms.CheckBox();
            this.chkAddress = new System.Windows.Forms.CheckBox();
            this.chkBox = new System.Windows.Forms.CheckBox();
            this.chkFax = new System.Windows.Forms.CheckBox();
            this.chkTel = new System.Windows.Forms.CheckBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrint.Location = new System.Drawing.Point(84, 489);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(141, 28);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "طباعة";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrev.Location = new System.Drawing.Point(239, 489);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(141, 28);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "معاينة";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.OriginAtMargins = true;
            this.MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(1, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(584, 483);
            this.tabControl1.TabIndex = 27;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage1.Controls.Add(this.rdbLandScap);
            this.tabPage1.Controls.Add(this.rdbProtail);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtLeft);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtRight);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtBatom);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtTop);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(576, 453);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الاعدادات";
            // 
            // rdbLandScap
            // 
            this.rdbLandScap.AutoSize = true;
            this.rdbLandScap.Location = new System.Drawing.Point(263, 245);
            this.rdbLandScap.Name = "rdbLandScap";
            this.rdbLandScap.Size = new System.Drawing.Size(61, 21);
            this.rdbLandScap.TabIndex = 36;
            this.rdbLandScap.Text = "عرضي";
            this.rdbLandScap.UseVisualStyleBackColor = true;
            // 
            // rdbProtail
            // 
            this.rdbProtail.AutoSize = true;
            this.rdbProtail.Checked = true;
            this.rdbProtail.Location = new System.Drawing.Point(267, 219);
            this.rdbProtail.Name = "rdbProtail";
            this.rdbProtail.Size = new System.Drawing.Size(57, 21);
            this.rdbProtail.TabIndex = 35;
            this.rdbProtail.TabStop = true;
            this.rdbProtail.Text = "طولـي";
            this.rdbProtail.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(242, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 22);
            this.label7.TabIndex = 34;
            this.label7.Text = "اتجـاه الصفحـة";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(192, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 17);
            this.label6.TabIndex = 33;
            this.label6.Text = "يسار";
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(180, 88);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(56, 25);
            this.txtLeft.TabIndex = 32;
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(254, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 17);
            this.label5.TabIndex = 31;
            this.label5.Text = "يمين";
            // 
            // txtRight
            // 
            this.txtRight.Location = new System.Drawing.Point(242, 88);
            this.txtRight.Name = "txtRight";
            this.txtRight.Size = new System.Drawing.Size(56, 25);
            this.txtRight.TabIndex = 30;
            this.txtRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(316, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 17);
            this.label4.TabIndex = 29;
            this.label4.Text = "أسفل";
            // 
            // txtBatom
            // 
            this.txtBatom.Location = new System.Drawing.Point(304, 88);
            this.txtBatom.Name = "txtBatom";
            this.txtBatom.Size = new System.Drawing.Size(56, 25);
            this.txtBatom.TabIndex = 28;
            this.txtBatom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(378, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 27;
            this.label3.Text = "أعلى";
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(366, 88);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(56, 25);
            this.txtTop.TabIndex = 26;
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(268, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 30);
            this.label2.TabIndex = 25;
            this.label2.Text = "الهوامـش";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtTaxNo);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtAddressEn);
            this.tabPage2.Controls.Add(this.txtAddressArb);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.TxtBox);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtFax);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnFont2);
            this.tabPage2.Controls.Add(this.txtTel);
            this.tabPage2.Controls.Add(this.btnFont1);
            this.tabPage2.Controls.Add(this.btnFont);
            this.tabPage2.Controls.Add(this.txtCoNameEn);
            this.tabPage2.Controls.Add(this.txtCoNameArb);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(576, 453);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "الترويســة";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(102, 395);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 17);
            this.label17.TabIndex = 39;
            this.label17.Text = "Tax No";
            // 
            // txtTaxNo
            // 
            this.txtTaxNo.BackColor = System.Drawing.Color.White;
            this.txtTaxNo.Location = new System.Drawing.Point(102, 415);
            this.txtTaxNo.Multiline = true;
            this.txtTaxNo.Name = "txtTaxNo";
            this.txtTaxNo.ReadOnly = true;
            this.txtTaxNo.Size = new System.Drawing.Size(452, 25);
            this.txtTaxNo.TabIndex = 37;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(471, 395);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 17);
            this.label18.TabIndex = 38;
            this.label18.Text = "الرقم الضريبي";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(102, 348);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 17);
            this.label16.TabIndex = 36;
            this.label16.Text = "Address";
            // 
            // txtAddressEn
            // 
            this.txtAddressEn.BackColor = System.Drawing.Color.White;
            this.txtAddressEn.Location = new System.Drawing.Point(102, 368);
            this.txtAddressEn.Multiline = true;
            this.txtAddressEn.Name = "txtAddressEn";
            this.txtAddressEn.ReadOnly = true;
            this.txtAddressEn.Size = new System.Drawing.Size(452, 25);
            this.txtAddressEn.TabIndex = 35;
            // 
            // txtAddressArb
            // 
            this.txtAddressArb.BackColor = System.Drawing.Color.White;
            this.txtAddressArb.Location = new System.Drawing.Point(102, 322);
            this.txtAddressArb.Multiline = true;
            this.txtAddressArb.Name = "txtAddressArb";
            this.txtAddressArb.ReadOnly = true;
            this.txtAddressArb.Size = new System.Drawing.Size(452, 25);
            this.txtAddressArb.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(507, 302);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 17);
            this.label15.TabIndex = 32;
            this.label15.Text = "العنوان";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(100, 256);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 17);
            this.label13.TabIndex = 34;
            this.label13.Text = "P.O.Box";
            // 
            // TxtBox
            // 
            this.TxtBox.BackColor = System.Drawing.Color.White;
            this.TxtBox.Location = new System.Drawing.Point(100, 276);
            this.TxtBox.Multiline = true;
            this.TxtBox.Name = "TxtBox";
            this.TxtBox.ReadOnly = true;
            this.TxtBox.Size = new System.Drawing.Size(452, 25);
            this.TxtBox.TabIndex = 32;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(507, 256);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 17);
            this.label14.TabIndex = 33;
            this.label14.Text = "ص / ب";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(100, 208);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 17);
            this.label11.TabIndex = 31;
            this.label11.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.Color.White;
            this.txtFax.Location = new System.Drawing.Point(100, 228);
            this.txtFax.Multiline = true;
            this.txtFax.Name = "txtFax";
            this.txtFax.ReadOnly = true;
            this.txtFax.Size = new System.Drawing.Size(452, 25);
            this.txtFax.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(507, 208);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 17);
            this.label12.TabIndex = 30;
            this.label12.Text = "فاكس";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(102, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 17);
            this.label10.TabIndex = 9;
            this.label10.Text = "Tel";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(507, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 17);
            this.label9.TabIndex = 8;
            this.label9.Text = "تليفون";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(102, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = "Company Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(493, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "اسم الشركة";
            // 
            // btnFont2
            // 
            this.btnFont2.Image = ((System.Drawing.Image)(resources.GetObject("btnFont2.Image")));
            this.btnFont2.Location = new System.Drawing.Point(21, 164);
            this.btnFont2.Name = "btnFont2";
            this.btnFont2.Size = new System.Drawing.Size(75, 39);
            this.btnFont2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnFont2, "اعدادات الخط");
            this.btnFont2.UseVisualStyleBackColor = true;
            this.btnFont2.Click += new System.EventHandler(this.btnFont2_Click);
            // 
            // txtTel
            // 
            this.txtTel.BackColor = System.Drawing.Color.White;
            this.txtTel.Location = new System.Drawing.Point(102, 178);
            this.txtTel.Multiline = true;
            this.txtTel.Name = "txtTel";
            this.txtTel.ReadOnly = true;
            this.txtTel.Size = new System.Drawing.Size(452, 25);
            this.txtTel.TabIndex = 4;
            // 
            // btnFont1
            // 
            this.btnFont1.Image = ((System.Drawing.Image)(resources.GetObject("btnFont1.Image")));
            this.btnFont1.Location = new System.Drawing.Point(21, 110);
            this.btnFont1.Name = "btnFont1";
            this.btnFont1.Size = new System.Drawing.Size(75, 39);
            this.btnFont1.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnFont1, "اعدادات الخط");
            this.btnFont1.UseVisualStyleBackColor = true;
            this.btnFont1.Click += new System.EventHandler(this.btnFont1_Click);
            // 
            // btnFont
            // 
            this.btnFont.Image = ((System.Drawing.Image)(resources.GetObject("btnFont.Image")));
            this.btnFont.Location = new System.Drawing.Point(18, 45);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(75, 39);
            this.btnFont.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnFont, "اعدادات الخط");
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtCoNameEn
            // 
            this.txtCoNameEn.BackColor = System.Drawing.Color.White;
            this.txtCoNameEn.Location = new System.Drawing.Point(102, 110);
            this.txtCoNameEn.Multiline = true;
            this.txtCoNameEn.Name = "txtCoNameEn";
            this.txtCoNameEn.ReadOnly = true;
            this.txtCoNameEn.Size = new System.Drawing.Size(452, 39);
            this.txtCoNameEn.TabIndex = 1;
            // 
            // txtCoNameArb
            // 
            this.txtCoNameArb.BackColor = System.Drawing.Color.White;
            this.txtCoNameArb.Location = new System.Drawing.Point(102, 45);
            this.txtCoNameArb.Multiline = true;
            this.txtCoNameArb.Name = "txtCoNameArb";
            this.txtCoNameArb.ReadOnly = true;
            this.txtCoNameArb.Size = new System.Drawing.Size(452, 39);
            this.txtCoNameArb.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.chkTax);
            this.tabPage3.Controls.Add(this.chkAddress);
            this.tabPage3.Controls.Add(this.chkBox);
            this.tabPage3.Controls.Add(this.chkFax);
            this.tabPage3.Controls.Add(this.chkTel);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(576, 453);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "خيارات";
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(15, 38);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(168, 20);
            this.label19.TabIndex = 172;
            this.label19.Text = "خيارات طباعة الترويسة";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkTax
            // 
            this.chkTax.AutoSize = true;
            this.chkTax.Location = new System.Drawing.Point(37, 168);
            this.chkTax.Name = "chkTax";
            this.chkTax.Size = new System.Drawing.Size(132, 21);
            this.chkTax.TabIndex = 4;
            this.chkTax.Text = "طباعة الرقم الضريبي";
            this.chkTax.UseVisualStyleBackColor = true;
            // 
            // chkAddress
            // 
            this.chkAddress.AutoSize = true;
            this.chkAddress.Location = new System.Drawing.Point(72, 143);
            this.chkAddress.Name = "chkAddress";
            this.chkAddress.Size = new System.Drawing.Size(97, 21);
            this.chkAddress.TabIndex = 3;
            this.chkAddress.Text = "طباعة العنوان";
            this.chkAddress.UseVisualStyleBackColor = true;
            // 
            // chkBox
            // 
            this.chkBox.AutoSize = true;
            this.chkBox.Location = new System.Drawing.Point(20, 118);
            this.chkBox.Name = "chkBox";
            this.chkBox.Size = new System.Drawing.Size(149, 21);
            this.chkBox.TabIndex = 2;
            this.chkBox.Text = "طباعة رقم صندوق البريد";
            this.chkBox.UseVisualStyleBackColor = true;
            // 
            // chkFax
            // 
            this.chkFax.AutoSize = true;
            this.chkFax.Location = new System.Drawing.Point(53, 93);
            this.chkFax.Name = "chkFax";
            this.chkFax.Size = new System.Drawing.Size(116, 21);
            this.chkFax.TabIndex = 1;
            this.chkFax.Text = "طباعة رقم الفاكس";
            this.chkFax.UseVisualStyleBackColor = true;
            // 
            // chkTel
            // 
            this.chkTel.AutoSize = true;
            this.chkTel.Location = new System.Drawing.Point(52, 68);
            this.chkTel.Name = "chkTel";
            this.chkTel.Size = new System.Drawing.Size(117, 21);
            this.chkTel.TabIndex = 0;
            this.chkTel.Text = "طباعة رقم التلفون";
            this.chkTel.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(394, 489);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(141, 28);
            this.button1.TabIndex = 28;
            this.button1.Text = "الغاء الأمر";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmPrintOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(584, 530);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintOption";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اعدادت الطباعة";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintOption_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintOption_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintOption_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrev;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RadioButton rdbLandScap;
        private System.Windows.Forms.RadioButton rdbProtail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBatom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtCoNameArb;
        private System.Windows.Forms.TextBox txtCoNameEn;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button btnFont1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnFont2;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddressEn;
        private System.Windows.Forms.TextBox txtAddressArb;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTaxNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox chkAddress;
        private System.Windows.Forms.CheckBox chkBox;
        private System.Windows.Forms.CheckBox chkFax;
        private System.Windows.Forms.CheckBox chkTel;
        private System.Windows.Forms.CheckBox chkTax;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
    }
}
