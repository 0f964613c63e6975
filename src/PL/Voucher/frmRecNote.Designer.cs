namespace ALTENIX.PL.Voucher
{
    partial class frmRecNote
    {
        /// <summary>
        /// Creates the receipt note's controls: the header and line fields on the first page of
        /// tabControl1, the options on the second, the account statement grid below, the buttons at the foot.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtBook = new System.Windows.Forms.TextBox();
            this.txtRecNotNo = new System.Windows.Forms.TextBox();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.lblPost = new System.Windows.Forms.Label();
            this.lblPostEn = new System.Windows.Forms.Label();
            this.lblChecked = new System.Windows.Forms.Label();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.ChkPeriod = new System.Windows.Forms.CheckBox();
            this.txtAccID = new System.Windows.Forms.TextBox();
            this.txtAccName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtAccID1 = new System.Windows.Forms.TextBox();
            this.txtAccName1 = new System.Windows.Forms.TextBox();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblCrnName = new System.Windows.Forms.Label();
            this.btnCrn = new System.Windows.Forms.Button();
            this.lblEqu = new System.Windows.Forms.Label();
            this.txtCrnEq = new System.Windows.Forms.TextBox();
            this.lblDescCrn = new System.Windows.Forms.Label();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.txtPrj = new System.Windows.Forms.TextBox();
            this.btnLinkToInv = new System.Windows.Forms.Button();
            this.txtAccIDDesc = new System.Windows.Forms.TextBox();
            this.txtAccNameDesc = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.txtDescAmt = new System.Windows.Forms.TextBox();
            this.txtDeteles = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblLastBalance = new System.Windows.Forms.Label();
            this.lblNewBalance = new System.Windows.Forms.Label();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.txtCashID = new System.Windows.Forms.TextBox();
            this.txtCashName = new System.Windows.Forms.TextBox();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.btnSelectReport = new System.Windows.Forms.Button();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.chkPrintStatement = new System.Windows.Forms.CheckBox();
            this.btnCostSetting = new System.Windows.Forms.Button();
            this.btnBookPass = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnfirstest = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtPosition = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLastest = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnDuplicatVocher = new System.Windows.Forms.Button();
            this.btnAddAttach = new System.Windows.Forms.Button();
            this.btnBook = new System.Windows.Forms.Button();
            this.btnPost = new System.Windows.Forms.Button();
            this.btnUnPostAll = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnChkSort = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnPrintPreviw = new System.Windows.Forms.Button();
            this.btnPrintGroup = new System.Windows.Forms.Button();
            this.btnAccStatment = new System.Windows.Forms.Button();
            this.btnFreez = new System.Windows.Forms.Button();
            this.btnVewJournal = new System.Windows.Forms.Button();
            this.btnFastReprt = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtBookNo = new System.Windows.Forms.TextBox();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.txtLastRecNotID = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.Panel();
            this.DgvStatement = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSwtch = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DgvStatement)).BeginInit();
            this.SuspendLayout();
            this.lblH0 = new System.Windows.Forms.Label();
            this.lblH0.Text = "الدفتر";
            this.lblH0.AutoSize = true;
            this.lblH0.Location = new System.Drawing.Point(795, 15);
            this.tabPage1.Controls.Add(this.lblH0);
            this.txtBook.Name = "txtBook";
            this.txtBook.Location = new System.Drawing.Point(585, 12);
            this.txtBook.Size = new System.Drawing.Size(200, 22);
            this.tabPage1.Controls.Add(this.txtBook);
            this.lblH1 = new System.Windows.Forms.Label();
            this.lblH1.Text = "الرقم";
            this.lblH1.AutoSize = true;
            this.lblH1.Location = new System.Drawing.Point(492, 15);
            this.tabPage1.Controls.Add(this.lblH1);
            this.txtRecNotNo.Name = "txtRecNotNo";
            this.txtRecNotNo.Location = new System.Drawing.Point(402, 12);
            this.txtRecNotNo.Size = new System.Drawing.Size(80, 22);
            this.tabPage1.Controls.Add(this.txtRecNotNo);
            this.lblH2 = new System.Windows.Forms.Label();
            this.lblH2.Text = "التاريخ";
            this.lblH2.AutoSize = true;
            this.lblH2.Location = new System.Drawing.Point(309, 15);
            this.tabPage1.Controls.Add(this.lblH2);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Location = new System.Drawing.Point(179, 12);
            this.dtpDate.Size = new System.Drawing.Size(120, 22);
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            this.tabPage1.Controls.Add(this.dtpDate);
            this.lblH3 = new System.Windows.Forms.Label();
            this.lblH3.Text = "المستند";
            this.lblH3.AutoSize = true;
            this.lblH3.Location = new System.Drawing.Point(330, 47);
            this.tabPage1.Controls.Add(this.lblH3);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Location = new System.Drawing.Point(210, 44);
            this.txtDoc.Size = new System.Drawing.Size(110, 22);
            this.tabPage1.Controls.Add(this.txtDoc);
            this.lblH4 = new System.Windows.Forms.Label();
            this.lblH4.Text = "الرقم اليدوي";
            this.lblH4.AutoSize = true;
            this.lblH4.Location = new System.Drawing.Point(120, 47);
            this.tabPage1.Controls.Add(this.lblH4);
            this.txtSno.Name = "txtSno";
            this.txtSno.Location = new System.Drawing.Point(20, 44);
            this.txtSno.Size = new System.Drawing.Size(90, 22);
            this.tabPage1.Controls.Add(this.txtSno);
            this.lblH5 = new System.Windows.Forms.Label();
            this.lblH5.Text = "الحالة";
            this.lblH5.AutoSize = true;
            this.lblH5.Location = new System.Drawing.Point(795, 47);
            this.tabPage1.Controls.Add(this.lblH5);
            this.lblPost.Name = "lblPost";
            this.lblPost.Location = new System.Drawing.Point(695, 44);
            this.lblPost.Size = new System.Drawing.Size(90, 22);
            this.tabPage1.Controls.Add(this.lblPost);
            this.lblPostEn.Name = "lblPostEn";
            this.lblPostEn.Location = new System.Drawing.Point(607, 44);
            this.lblPostEn.Size = new System.Drawing.Size(80, 22);
            this.tabPage1.Controls.Add(this.lblPostEn);
            this.lblChecked.Name = "lblChecked";
            this.lblChecked.Location = new System.Drawing.Point(549, 44);
            this.lblChecked.Size = new System.Drawing.Size(50, 22);
            this.lblChecked.Text = "مدقق";
            this.tabPage1.Controls.Add(this.lblChecked);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Location = new System.Drawing.Point(481, 44);
            this.chkChecked.Size = new System.Drawing.Size(60, 22);
            this.chkChecked.Text = "مدقق";
            this.tabPage1.Controls.Add(this.chkChecked);
            this.ChkPeriod.Name = "ChkPeriod";
            this.ChkPeriod.Location = new System.Drawing.Point(413, 44);
            this.ChkPeriod.Size = new System.Drawing.Size(60, 22);
            this.ChkPeriod.Text = "فترة";
            this.tabPage1.Controls.Add(this.ChkPeriod);
            this.lblH6 = new System.Windows.Forms.Label();
            this.lblH6.Text = "الحساب";
            this.lblH6.AutoSize = true;
            this.lblH6.Location = new System.Drawing.Point(795, 79);
            this.tabPage1.Controls.Add(this.lblH6);
            this.txtAccID.Name = "txtAccID";
            this.txtAccID.Location = new System.Drawing.Point(675, 76);
            this.txtAccID.Size = new System.Drawing.Size(110, 22);
            this.tabPage1.Controls.Add(this.txtAccID);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.Location = new System.Drawing.Point(447, 76);
            this.txtAccName.Size = new System.Drawing.Size(220, 22);
            this.tabPage1.Controls.Add(this.txtAccName);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Location = new System.Drawing.Point(409, 76);
            this.btnSearch.Size = new System.Drawing.Size(30, 22);
            this.btnSearch.Text = "...";
            this.tabPage1.Controls.Add(this.btnSearch);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Location = new System.Drawing.Point(241, 76);
            this.lblBalance.Size = new System.Drawing.Size(160, 22);
            this.tabPage1.Controls.Add(this.lblBalance);
            this.lblH7 = new System.Windows.Forms.Label();
            this.lblH7.Text = "الصندوق";
            this.lblH7.AutoSize = true;
            this.lblH7.Location = new System.Drawing.Point(795, 111);
            this.tabPage1.Controls.Add(this.lblH7);
            this.txtAccID1.Name = "txtAccID1";
            this.txtAccID1.Location = new System.Drawing.Point(675, 108);
            this.txtAccID1.Size = new System.Drawing.Size(110, 22);
            this.tabPage1.Controls.Add(this.txtAccID1);
            this.txtAccName1.Name = "txtAccName1";
            this.txtAccName1.Location = new System.Drawing.Point(447, 108);
            this.txtAccName1.Size = new System.Drawing.Size(220, 22);
            this.tabPage1.Controls.Add(this.txtAccName1);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Location = new System.Drawing.Point(409, 108);
            this.btnSearch1.Size = new System.Drawing.Size(30, 22);
            this.btnSearch1.Text = "...";
            this.tabPage1.Controls.Add(this.btnSearch1);
            this.lblH8 = new System.Windows.Forms.Label();
            this.lblH8.Text = "المبلغ";
            this.lblH8.AutoSize = true;
            this.lblH8.Location = new System.Drawing.Point(795, 143);
            this.tabPage1.Controls.Add(this.lblH8);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Location = new System.Drawing.Point(665, 140);
            this.txtAmount.Size = new System.Drawing.Size(120, 22);
            this.tabPage1.Controls.Add(this.txtAmount);
            this.lblCrnName.Name = "lblCrnName";
            this.lblCrnName.Location = new System.Drawing.Point(607, 140);
            this.lblCrnName.Size = new System.Drawing.Size(50, 22);
            this.lblCrnName.Text = "العملة";
            this.tabPage1.Controls.Add(this.lblCrnName);
            this.btnCrn.Name = "btnCrn";
            this.btnCrn.Location = new System.Drawing.Point(539, 140);
            this.btnCrn.Size = new System.Drawing.Size(60, 22);
            this.tabPage1.Controls.Add(this.btnCrn);
            this.lblEqu.Name = "lblEqu";
            this.lblEqu.Location = new System.Drawing.Point(481, 140);
            this.lblEqu.Size = new System.Drawing.Size(50, 22);
            this.lblEqu.Text = "المعادل";
            this.tabPage1.Controls.Add(this.lblEqu);
            this.txtCrnEq.Name = "txtCrnEq";
            this.txtCrnEq.Location = new System.Drawing.Point(413, 140);
            this.txtCrnEq.Size = new System.Drawing.Size(60, 22);
            this.tabPage1.Controls.Add(this.txtCrnEq);
            this.lblDescCrn.Name = "lblDescCrn";
            this.lblDescCrn.Location = new System.Drawing.Point(345, 140);
            this.lblDescCrn.Size = new System.Drawing.Size(60, 22);
            this.tabPage1.Controls.Add(this.lblDescCrn);
            this.lblH9 = new System.Windows.Forms.Label();
            this.lblH9.Text = "مركز الكلفة";
            this.lblH9.AutoSize = true;
            this.lblH9.Location = new System.Drawing.Point(795, 175);
            this.tabPage1.Controls.Add(this.lblH9);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Location = new System.Drawing.Point(675, 172);
            this.txtCostID.Size = new System.Drawing.Size(110, 22);
            this.tabPage1.Controls.Add(this.txtCostID);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.Location = new System.Drawing.Point(447, 172);
            this.txtCostName.Size = new System.Drawing.Size(220, 22);
            this.tabPage1.Controls.Add(this.txtCostName);
            this.lblH10 = new System.Windows.Forms.Label();
            this.lblH10.Text = "المشروع";
            this.lblH10.AutoSize = true;
            this.lblH10.Location = new System.Drawing.Point(354, 175);
            this.tabPage1.Controls.Add(this.lblH10);
            this.txtPrj.Name = "txtPrj";
            this.txtPrj.Location = new System.Drawing.Point(194, 172);
            this.txtPrj.Size = new System.Drawing.Size(150, 22);
            this.tabPage1.Controls.Add(this.txtPrj);
            this.btnLinkToInv.Name = "btnLinkToInv";
            this.btnLinkToInv.Location = new System.Drawing.Point(96, 172);
            this.btnLinkToInv.Size = new System.Drawing.Size(90, 22);
            this.btnLinkToInv.Text = "ربط بفاتورة";
            this.tabPage1.Controls.Add(this.btnLinkToInv);
            this.lblH11 = new System.Windows.Forms.Label();
            this.lblH11.Text = "حساب الحسم";
            this.lblH11.AutoSize = true;
            this.lblH11.Location = new System.Drawing.Point(795, 207);
            this.tabPage1.Controls.Add(this.lblH11);
            this.txtAccIDDesc.Name = "txtAccIDDesc";
            this.txtAccIDDesc.Location = new System.Drawing.Point(675, 204);
            this.txtAccIDDesc.Size = new System.Drawing.Size(110, 22);
            this.tabPage1.Controls.Add(this.txtAccIDDesc);
            this.txtAccNameDesc.Name = "txtAccNameDesc";
            this.txtAccNameDesc.Location = new System.Drawing.Point(447, 204);
            this.txtAccNameDesc.Size = new System.Drawing.Size(220, 22);
            this.tabPage1.Controls.Add(this.txtAccNameDesc);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Location = new System.Drawing.Point(409, 204);
            this.btnSearch2.Size = new System.Drawing.Size(30, 22);
            this.btnSearch2.Text = "...";
            this.tabPage1.Controls.Add(this.btnSearch2);
            this.lblH12 = new System.Windows.Forms.Label();
            this.lblH12.Text = "الحسم";
            this.lblH12.AutoSize = true;
            this.lblH12.Location = new System.Drawing.Point(316, 207);
            this.tabPage1.Controls.Add(this.lblH12);
            this.txtDescAmt.Name = "txtDescAmt";
            this.txtDescAmt.Location = new System.Drawing.Point(206, 204);
            this.txtDescAmt.Size = new System.Drawing.Size(100, 22);
            this.tabPage1.Controls.Add(this.txtDescAmt);
            this.lblH13 = new System.Windows.Forms.Label();
            this.lblH13.Text = "البيان";
            this.lblH13.AutoSize = true;
            this.lblH13.Location = new System.Drawing.Point(795, 239);
            this.tabPage1.Controls.Add(this.lblH13);
            this.txtDeteles.Name = "txtDeteles";
            this.txtDeteles.Location = new System.Drawing.Point(365, 236);
            this.txtDeteles.Size = new System.Drawing.Size(420, 22);
            this.tabPage1.Controls.Add(this.txtDeteles);
            this.lblH14 = new System.Windows.Forms.Label();
            this.lblH14.Text = "ملاحظات";
            this.lblH14.AutoSize = true;
            this.lblH14.Location = new System.Drawing.Point(795, 271);
            this.tabPage1.Controls.Add(this.lblH14);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(365, 268);
            this.txtRemarks.Size = new System.Drawing.Size(420, 22);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.lblH15 = new System.Windows.Forms.Label();
            this.lblH15.Text = "الرصيد السابق";
            this.lblH15.AutoSize = true;
            this.lblH15.Location = new System.Drawing.Point(795, 303);
            this.tabPage1.Controls.Add(this.lblH15);
            this.lblLastBalance.Name = "lblLastBalance";
            this.lblLastBalance.Location = new System.Drawing.Point(665, 300);
            this.lblLastBalance.Size = new System.Drawing.Size(120, 22);
            this.tabPage1.Controls.Add(this.lblLastBalance);
            this.lblNewBalance.Name = "lblNewBalance";
            this.lblNewBalance.Location = new System.Drawing.Point(537, 300);
            this.lblNewBalance.Size = new System.Drawing.Size(120, 22);
            this.tabPage1.Controls.Add(this.lblNewBalance);
            this.txtDocName.Name = "txtDocName";
            this.txtDocName.Location = new System.Drawing.Point(680, 12);
            this.txtDocName.Size = new System.Drawing.Size(200, 22);
            this.tabPage2.Controls.Add(this.txtDocName);
            this.txtCashID.Name = "txtCashID";
            this.txtCashID.Location = new System.Drawing.Point(770, 44);
            this.txtCashID.Size = new System.Drawing.Size(110, 22);
            this.tabPage2.Controls.Add(this.txtCashID);
            this.txtCashName.Name = "txtCashName";
            this.txtCashName.Location = new System.Drawing.Point(562, 44);
            this.txtCashName.Size = new System.Drawing.Size(200, 22);
            this.tabPage2.Controls.Add(this.txtCashName);
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Location = new System.Drawing.Point(524, 44);
            this.btnSearch5.Size = new System.Drawing.Size(30, 22);
            this.btnSearch5.Text = "...";
            this.tabPage2.Controls.Add(this.btnSearch5);
            this.btnSelectReport.Name = "btnSelectReport";
            this.btnSelectReport.Location = new System.Drawing.Point(680, 76);
            this.btnSelectReport.Size = new System.Drawing.Size(200, 22);
            this.tabPage2.Controls.Add(this.btnSelectReport);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Location = new System.Drawing.Point(780, 108);
            this.chkEnglish.Size = new System.Drawing.Size(100, 22);
            this.chkEnglish.Text = "English";
            this.tabPage2.Controls.Add(this.chkEnglish);
            this.chkPrintStatement.Name = "chkPrintStatement";
            this.chkPrintStatement.Location = new System.Drawing.Point(622, 108);
            this.chkPrintStatement.Size = new System.Drawing.Size(150, 22);
            this.chkPrintStatement.Text = "طباعة كشف الحساب";
            this.tabPage2.Controls.Add(this.chkPrintStatement);
            this.btnCostSetting.Name = "btnCostSetting";
            this.btnCostSetting.Location = new System.Drawing.Point(730, 140);
            this.btnCostSetting.Size = new System.Drawing.Size(150, 22);
            this.btnCostSetting.Text = "إعداد مراكز الكلفة";
            this.tabPage2.Controls.Add(this.btnCostSetting);
            this.btnBookPass.Name = "btnBookPass";
            this.btnBookPass.Location = new System.Drawing.Point(572, 140);
            this.btnBookPass.Size = new System.Drawing.Size(150, 22);
            this.btnBookPass.Text = "كلمة سر الدفتر";
            this.tabPage2.Controls.Add(this.btnBookPass);
            this.tabPage2.Controls.Add(new System.Windows.Forms.Label { Text = "اسم المستند", AutoSize = true, Location = new System.Drawing.Point(890, 15) });
            this.tabPage2.Controls.Add(new System.Windows.Forms.Label { Text = "الصندوق", AutoSize = true, Location = new System.Drawing.Point(890, 47) });
            this.tabPage2.Controls.Add(new System.Windows.Forms.Label { Text = "نموذج الطباعة", AutoSize = true, Location = new System.Drawing.Point(890, 79) });
            this.txtDeteles.Size = new System.Drawing.Size(420, 22);
            this.tabPage1.Text = "الإشعار";
            this.tabPage1.AutoScroll = true;
            this.tabPage2.Text = "الإعدادات";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 32);
            this.tabControl1.Size = new System.Drawing.Size(1000, 360);
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl2.Location = new System.Drawing.Point(10, 32);
            this.tabControl2.Size = new System.Drawing.Size(400, 360);
            this.tabControl2.Visible = false;
            this.DgvStatement.Location = new System.Drawing.Point(10, 398);
            this.DgvStatement.Size = new System.Drawing.Size(1000, 150);
            this.DgvStatement.AllowUserToAddRows = false;
            this.DgvStatement.ColumnCount = 4;
            this.DgvStatement.Columns[0].HeaderText = "البيان";
            this.DgvStatement.Columns[1].HeaderText = "مدين";
            this.DgvStatement.Columns[2].HeaderText = "دائن";
            this.DgvStatement.Columns[3].HeaderText = "الرصيد";
            this.btnSwtch.Text = "المرفقات";
            this.toolStrip1.Items.Add(this.btnSwtch);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جديد";
            this.btnNew.Location = new System.Drawing.Point(930, 556);
            this.btnNew.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnNew);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "حفظ";
            this.btnSave.Location = new System.Drawing.Point(846, 556);
            this.btnSave.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnSave);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Location = new System.Drawing.Point(762, 556);
            this.btnEdit.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnEdit);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Location = new System.Drawing.Point(678, 556);
            this.btnDelete.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnDelete);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "طباعة";
            this.btnPrint.Location = new System.Drawing.Point(594, 556);
            this.btnPrint.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnPrint);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Location = new System.Drawing.Point(510, 556);
            this.btnExit.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnExit);
            this.btnfirstest.Name = "btnfirstest";
            this.btnfirstest.Text = "|<";
            this.btnfirstest.Location = new System.Drawing.Point(426, 556);
            this.btnfirstest.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnfirstest);
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "<";
            this.btnBack.Location = new System.Drawing.Point(342, 556);
            this.btnBack.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnBack);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Text = "1";
            this.txtPosition.Location = new System.Drawing.Point(258, 556);
            this.txtPosition.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.txtPosition);
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = ">";
            this.btnNext.Location = new System.Drawing.Point(174, 556);
            this.btnNext.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnNext);
            this.btnLastest.Name = "btnLastest";
            this.btnLastest.Text = ">|";
            this.btnLastest.Location = new System.Drawing.Point(90, 556);
            this.btnLastest.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnLastest);
            this.btnReload.Name = "btnReload";
            this.btnReload.Text = "تحديث";
            this.btnReload.Location = new System.Drawing.Point(930, 590);
            this.btnReload.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnReload);
            this.btnDuplicatVocher.Name = "btnDuplicatVocher";
            this.btnDuplicatVocher.Text = "نسخ السند";
            this.btnDuplicatVocher.Location = new System.Drawing.Point(846, 590);
            this.btnDuplicatVocher.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnDuplicatVocher);
            this.btnAddAttach.Name = "btnAddAttach";
            this.btnAddAttach.Text = "مرفق";
            this.btnAddAttach.Location = new System.Drawing.Point(762, 590);
            this.btnAddAttach.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnAddAttach);
            this.btnBook.Name = "btnBook";
            this.btnBook.Text = "الدفتر";
            this.btnBook.Location = new System.Drawing.Point(678, 590);
            this.btnBook.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnBook);
            this.btnPost.Name = "btnPost";
            this.btnPost.Text = "ترحيل";
            this.btnPost.Location = new System.Drawing.Point(594, 590);
            this.btnPost.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnPost);
            this.btnUnPostAll.Name = "btnUnPostAll";
            this.btnUnPostAll.Text = "إلغاء الترحيل";
            this.btnUnPostAll.Location = new System.Drawing.Point(510, 590);
            this.btnUnPostAll.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnUnPostAll);
            this.btnSort.Name = "btnSort";
            this.btnSort.Text = "ترتيب";
            this.btnSort.Location = new System.Drawing.Point(426, 590);
            this.btnSort.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnSort);
            this.btnChkSort.Name = "btnChkSort";
            this.btnChkSort.Text = "فحص الترتيب";
            this.btnChkSort.Location = new System.Drawing.Point(342, 590);
            this.btnChkSort.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnChkSort);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Text = "حذف جماعي";
            this.btnDeleteAll.Location = new System.Drawing.Point(258, 590);
            this.btnDeleteAll.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnDeleteAll);
            this.btnPrintPreviw.Name = "btnPrintPreviw";
            this.btnPrintPreviw.Text = "معاينة";
            this.btnPrintPreviw.Location = new System.Drawing.Point(174, 590);
            this.btnPrintPreviw.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnPrintPreviw);
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Text = "طباعة جماعية";
            this.btnPrintGroup.Location = new System.Drawing.Point(90, 590);
            this.btnPrintGroup.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnPrintGroup);
            this.btnAccStatment.Name = "btnAccStatment";
            this.btnAccStatment.Text = "كشف الحساب";
            this.btnAccStatment.Location = new System.Drawing.Point(930, 624);
            this.btnAccStatment.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnAccStatment);
            this.btnFreez.Name = "btnFreez";
            this.btnFreez.Text = "تجميد";
            this.btnFreez.Location = new System.Drawing.Point(846, 624);
            this.btnFreez.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnFreez);
            this.btnVewJournal.Name = "btnVewJournal";
            this.btnVewJournal.Text = "القيد";
            this.btnVewJournal.Location = new System.Drawing.Point(762, 624);
            this.btnVewJournal.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnVewJournal);
            this.btnFastReprt.Name = "btnFastReprt";
            this.btnFastReprt.Text = "تقرير";
            this.btnFastReprt.Location = new System.Drawing.Point(678, 624);
            this.btnFastReprt.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.btnFastReprt);
            this.button1.Name = "button1";
            this.button1.Text = "المرفقات";
            this.button1.Location = new System.Drawing.Point(594, 624);
            this.button1.Size = new System.Drawing.Size(76, 28);
            this.Controls.Add(this.button1);
            this.txtBookNo.Visible = false;
            this.Controls.Add(this.txtBookNo);
            this.txtBookName.Visible = false;
            this.Controls.Add(this.txtBookName);
            this.txtStartNo.Visible = false;
            this.Controls.Add(this.txtStartNo);
            this.txtLastRecNotID.Visible = false;
            this.Controls.Add(this.txtLastRecNotID);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnAddAttach.Click += new System.EventHandler(this.btnAddAttach_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            this.btnfirstest.Click += new System.EventHandler(this.btnfirstest_Click_1);
            this.btnLastest.Click += new System.EventHandler(this.btnLastest_Click);
            this.txtPosition.Click += new System.EventHandler(this.txtPosition_Click);
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            this.btnChkSort.Click += new System.EventHandler(this.btnChkSort_Click);
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            this.btnUnPostAll.Click += new System.EventHandler(this.btnUnPostAll_Click);
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            this.btnPrintPreviw.Click += new System.EventHandler(this.btnPrintPreviw_Click);
            this.btnAccStatment.Click += new System.EventHandler(this.btnAccStatment_Click);
            this.btnFreez.Click += new System.EventHandler(this.btnFreez_Click);
            this.btnSelectReport.Click += new System.EventHandler(this.btnSelectReport_Click);
            this.btnPrintGroup.Click += new System.EventHandler(this.btnPrintGroup_Click);
            this.txtSno.Leave += new System.EventHandler(this.txtSno_Leave);
            this.ChkPeriod.CheckedChanged += new System.EventHandler(this.ChkPeriod_CheckedChanged);
            this.lblPost.TextChanged += new System.EventHandler(this.lblPost_TextChanged);
            this.lblPost.BackColorChanged += new System.EventHandler(this.lblPost_BackColorChanged);
            this.btnSwtch.Click += new System.EventHandler(this.btnSwtch_Click);
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.txtAccIDDesc.Leave += new System.EventHandler(this.txtAccIDDesc_Leave);
            this.txtDescAmt.Leave += new System.EventHandler(this.txtDescAmt_Leave);
            this.btnCrn.Click += new System.EventHandler(this.btnCrn_Click);
            this.txtCrnEq.Leave += new System.EventHandler(this.txtCrnEq_Leave);
            this.btnVewJournal.Click += new System.EventHandler(this.btnVewJournal_Click);
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.txtCashID.Leave += new System.EventHandler(this.txtCashID_Leave);
            this.btnBookPass.Click += new System.EventHandler(this.btnBookPass_Click);
            this.btnFastReprt.Click += new System.EventHandler(this.btnFastReprt_Click);
            this.btnLinkToInv.Click += new System.EventHandler(this.btnLinkToInv_Click);
            this.btnCostSetting.Click += new System.EventHandler(this.btnCostSetting_Click);
            this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtAccID.Leave += new System.EventHandler(this.txtAccID_Leave);
            this.txtAccID1.Leave += new System.EventHandler(this.txtAccID1_Leave);
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            this.txtPrj.Leave += new System.EventHandler(this.txtPrj_Leave);
            this.txtAccIDDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccIDDesc_KeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRecNote_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRecNote_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRecNote_FormClosing);
            this.Load += new System.EventHandler(this.frmRecNote_Load);
            this.Shown += new System.EventHandler(this.frmRecNote_Shown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 664);
            this.KeyPreview = true;
            this.Name = "frmRecNote";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "إشعار القبض";
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.DgvStatement);
            this.Controls.Add(this.toolStrip1);
            ((System.ComponentModel.ISupportInitialize)(this.DgvStatement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox txtBook;
        public System.Windows.Forms.TextBox txtRecNotNo;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public System.Windows.Forms.TextBox txtDoc;
        public System.Windows.Forms.TextBox txtSno;
        public System.Windows.Forms.Label lblPost;
        public System.Windows.Forms.Label lblPostEn;
        public System.Windows.Forms.Label lblChecked;
        public System.Windows.Forms.CheckBox chkChecked;
        public System.Windows.Forms.CheckBox ChkPeriod;
        public System.Windows.Forms.TextBox txtAccID;
        public System.Windows.Forms.TextBox txtAccName;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.Label lblBalance;
        public System.Windows.Forms.TextBox txtAccID1;
        public System.Windows.Forms.TextBox txtAccName1;
        public System.Windows.Forms.Button btnSearch1;
        public System.Windows.Forms.TextBox txtAmount;
        public System.Windows.Forms.Label lblCrnName;
        public System.Windows.Forms.Button btnCrn;
        public System.Windows.Forms.Label lblEqu;
        public System.Windows.Forms.TextBox txtCrnEq;
        public System.Windows.Forms.Label lblDescCrn;
        public System.Windows.Forms.TextBox txtCostID;
        public System.Windows.Forms.TextBox txtCostName;
        public System.Windows.Forms.TextBox txtPrj;
        public System.Windows.Forms.Button btnLinkToInv;
        public System.Windows.Forms.TextBox txtAccIDDesc;
        public System.Windows.Forms.TextBox txtAccNameDesc;
        public System.Windows.Forms.Button btnSearch2;
        public System.Windows.Forms.TextBox txtDescAmt;
        public System.Windows.Forms.TextBox txtDeteles;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.Label lblLastBalance;
        public System.Windows.Forms.Label lblNewBalance;
        public System.Windows.Forms.TextBox txtDocName;
        public System.Windows.Forms.TextBox txtCashID;
        public System.Windows.Forms.TextBox txtCashName;
        public System.Windows.Forms.Button btnSearch5;
        public System.Windows.Forms.Button btnSelectReport;
        public System.Windows.Forms.CheckBox chkEnglish;
        public System.Windows.Forms.CheckBox chkPrintStatement;
        public System.Windows.Forms.Button btnCostSetting;
        public System.Windows.Forms.Button btnBookPass;
        public System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnEdit;
        public System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.Button btnPrint;
        public System.Windows.Forms.Button btnExit;
        public System.Windows.Forms.Button btnfirstest;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button txtPosition;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnLastest;
        public System.Windows.Forms.Button btnReload;
        public System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.Button btnAddAttach;
        public System.Windows.Forms.Button btnBook;
        public System.Windows.Forms.Button btnPost;
        public System.Windows.Forms.Button btnUnPostAll;
        public System.Windows.Forms.Button btnSort;
        public System.Windows.Forms.Button btnChkSort;
        public System.Windows.Forms.Button btnDeleteAll;
        public System.Windows.Forms.Button btnPrintPreviw;
        public System.Windows.Forms.Button btnPrintGroup;
        public System.Windows.Forms.Button btnAccStatment;
        public System.Windows.Forms.Button btnFreez;
        public System.Windows.Forms.Button btnVewJournal;
        public System.Windows.Forms.Button btnFastReprt;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox txtBookNo;
        public System.Windows.Forms.TextBox txtBookName;
        public System.Windows.Forms.TextBox txtStartNo;
        public System.Windows.Forms.TextBox txtLastRecNotID;
        private System.Windows.Forms.Label lblH0;
        private System.Windows.Forms.Label lblH1;
        private System.Windows.Forms.Label lblH2;
        private System.Windows.Forms.Label lblH3;
        private System.Windows.Forms.Label lblH4;
        private System.Windows.Forms.Label lblH5;
        private System.Windows.Forms.Label lblH6;
        private System.Windows.Forms.Label lblH7;
        private System.Windows.Forms.Label lblH8;
        private System.Windows.Forms.Label lblH9;
        private System.Windows.Forms.Label lblH10;
        private System.Windows.Forms.Label lblH11;
        private System.Windows.Forms.Label lblH12;
        private System.Windows.Forms.Label lblH13;
        private System.Windows.Forms.Label lblH14;
        private System.Windows.Forms.Label lblH15;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel tabControl2;
        public System.Windows.Forms.DataGridView DgvStatement;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSwtch;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

namespace ALTENIX.PL.Voucher
{
    using System;
    using System.Data;
    using System.Drawing;
    using ALTENIX.BL;

    public partial class frmRecNote
    {
        // The fields the receipt note's code reads and sets.
        static frmRecNote frm;
        Gen gen = new Gen();
        Gen book = new Gen();
        RecNotVoucher acc = new RecNotVoucher();
        records rec = new records();
        Coast cst = new Coast();
        Project prj = new Project();
        crnSetup crn = new crnSetup();
        VoucherSetting set = new VoucherSetting();
        SpecInstall Spec = new SpecInstall();
        EinvoiceCls Einvoice = new EinvoiceCls();
        frmDocNovigatAttach DocNovigatAttach = new frmDocNovigatAttach();
        public DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        DataTable pointDT = new DataTable();
        DataTable summry = new DataTable();
        public int position = 0;
        public int en = 0;
        public int mode = 0;
        bool printGroup = false;
        string PrintMode = "print";
        bool IsShow = false;
        int tabW, tabH, tabxL, tabyL;
        string DefultCrn = "";
        double OtherCrnTotal = 0, DescCrnTotal = 0;
        string AmountToPrint = "";
        public bool IsAddFromCastTree = false;
        public bool IsAddSec = false;
        public string AccIDFromCastTree = "";
        public string AccNameFromCastTree = "";

        public frmRecNote()
        {
            InitializeComponent();
            if (frm == null)
                frm = this;
            auto();
        }

        /// <summary>
        /// Shows the header of row position of dt (get_last_rec_not_no's columns: number, date,
        /// remarks, post, Doc, book, book name, start number, ID, Sno).
        /// </summary>
        public void get_last_rec_not_no()
        {
            txtRemarks.Clear(); txtAccID1.Clear(); txtAccName1.Clear(); txtAccID.Clear(); txtAccName.Clear();
            txtAmount.Clear(); txtDeteles.Clear(); txtCostID.Clear(); txtCostName.Clear(); txtPrj.Clear();
            txtDoc.Clear(); txtRecNotNo.Clear(); txtAccIDDesc.Clear(); txtAccNameDesc.Clear(); txtDescAmt.Clear();

            txtRecNotNo.Text = dt.Rows[position][0].ToString();
            dtpDate.Text = dt.Rows[position][1].ToString();
            txtRemarks.Text = dt.Rows[position][2].ToString();
            lblPost.Text = dt.Rows[position][3].ToString();
            txtDoc.Text = dt.Rows[position][4].ToString();
            txtLastRecNotID.Text = dt.Rows[position][8].ToString();
            txtSno.Text = dt.Rows[position][9].ToString();
            if (gen.getDocPeriodChecked(txtDoc.Text).Rows.Count > 0) ChkPeriod.Checked = Convert.ToBoolean(gen.getDocPeriodChecked(txtDoc.Text).Rows[0][0].ToString());

            if (lblPost.Text == "مرحل")
                lblPost.BackColor = Color.LightBlue;
            else
                lblPost.BackColor = Color.Yellow;
            if (lblPost.Text == "مجمّد")
                lblPost.BackColor = SystemColors.ControlDark;

            if (tabControl2.Visible)
            {
                DocNovigatAttach.Doc = txtDoc.Text;
                DocNovigatAttach.get_attachNovigate();
            }
            if (txtLastRecNotID.Text != string.Empty)
                chkChecked.Checked = Convert.ToBoolean(gen.getVocherChecked(txtLastRecNotID.Text, this.Name, txtDoc.Text,
                    txtRecNotNo.Text, txtBookNo.Text).Rows[0][0].ToString());
        }

        /// <summary>
        /// Fills the line fields from the note's entry rows: row 0 the account received from,
        /// row 1 the cash account, rows 2 and 3 the discount pair, in the order they were saved.
        /// </summary>
        public void get_last_rec_not_deteles()
        {
            DataTable dt = acc.get_last_rec_not_deteles(txtDoc.Text);
            if (dt.Rows.Count < 2) return;
            txtAccID.Text = dt.Rows[0][1].ToString();
            txtAccName.Text = dt.Rows[0][2].ToString();
            txtDeteles.Text = dt.Rows[0][3].ToString();
            txtAccID1.Text = dt.Rows[1][1].ToString();
            txtAccName1.Text = dt.Rows[1][2].ToString();
            txtCostID.Text = dt.Rows[0][5].ToString();
            txtCostName.Text = dt.Rows[0][6].ToString();
            txtPrj.Text = dt.Rows[0][7].ToString();
            txtAmount.Text = dt.Rows[0][8].ToString();
            btnCrn.Text = dt.Rows[0][9].ToString();
            lblDescCrn.Text = btnCrn.Text;
            if (btnCrn.Text == string.Empty)
            {
                btnCrn.Text = DefultCrn;
                lblDescCrn.Text = btnCrn.Text;
            }
            if (dt.Rows.Count >= 4)
            {
                txtAccIDDesc.Text = dt.Rows[2][1].ToString();
                txtAccNameDesc.Text = dt.Rows[2][2].ToString();
                txtDescAmt.Text = dt.Rows[2][8].ToString();
            }
        }

        private void set_option()
        {
            set.updat_rec_not_option(txtBookNo.Text, txtDocName.Text, "False", "False", false, btnSelectReport.Text, false, txtCashID.Text, chkPrintStatement.Checked, chkEnglish.Checked);
        }

        /// <summary>
        /// Columns as updat_rec_not_option writes them: name, cost, project, details, report,
        /// show-discount, cash account, cash name, print statement, English.
        /// </summary>
        private void read_option()
        {
            DataTable dt = set.get_rec_not_option(txtBookNo.Text);
            try
            {
                txtDocName.Text = dt.Rows[0][0].ToString();
                btnSelectReport.Text = dt.Rows[0][4].ToString();
                txtCashID.Text = dt.Rows[0][6].ToString();
                txtCashName.Text = dt.Rows[0][7].ToString();
                chkPrintStatement.Checked = Convert.ToBoolean(dt.Rows[0][8].ToString());
                chkEnglish.Checked = Convert.ToBoolean(dt.Rows[0][9].ToString());
            }
            catch { }
            // As the payment note: a book without options gets the default document name.
            if (string.IsNullOrEmpty(txtDocName.Text.Trim()))
            {
                if (ALTENIX.Properties.Settings.Default.language == "ar") txtDocName.Text = "س/قبض";
                if (ALTENIX.Properties.Settings.Default.language == "en") txtDocName.Text = "Rec/Voucher";
            }
        }

        /// <summary>
        /// Amount and discount in the default currency: each times the rate (empty amounts are 0,
        /// an empty rate is 1).
        /// </summary>
        void call_Balance()
        {
            if (txtAmount.Text == string.Empty) txtAmount.Text = "0";
            if (txtDescAmt.Text == string.Empty) txtDescAmt.Text = "0";
            if (txtCrnEq.Text == string.Empty) txtCrnEq.Text = "1";
            OtherCrnTotal = Convert.ToDouble(txtAmount.Text) * Convert.ToDouble(txtCrnEq.Text);
            DescCrnTotal = Convert.ToDouble(txtDescAmt.Text) * Convert.ToDouble(txtCrnEq.Text);
            AmountToPrint = Convert.ToString(string.Format("{0:#,0." + gen.get_owner().Rows[0][18].ToString() + "}", Convert.ToDecimal(OtherCrnTotal)));
        }

        /// <summary>Back from editing: the browse buttons on, save off.</summary>
        void btnEnable()
        {
            btnNew.Enabled = true; btnEdit.Enabled = true; btnDelete.Enabled = true; btnPrint.Enabled = true;
            btnReload.Enabled = true; btnDuplicatVocher.Enabled = true; btnAddAttach.Enabled = true;
            btnSave.Enabled = false;
        }
    }
}
