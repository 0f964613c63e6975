using CompleteDateTimePicker;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ALTENIX.PL.Stock
{
    partial class frmPOSVoucher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        [DllImport("Winspool.drv")]
        private static extern bool SetDefaultPrinter(string printerName);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOSVoucher));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DGV_voucher = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrd = new System.Windows.Forms.TextBox();
            this.GrpPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.prdPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPost = new System.Windows.Forms.Label();
            this.pnlPaySumarry = new System.Windows.Forms.Panel();
            this.lblNetAmt = new System.Windows.Forms.Label();
            this.lblRetAmt = new System.Windows.Forms.Label();
            this.lblPayAmt = new System.Windows.Forms.Label();
            this.lblNetName = new System.Windows.Forms.Label();
            this.lblretName = new System.Windows.Forms.Label();
            this.lblPaidName = new System.Windows.Forms.Label();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSumCol = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPostEn = new System.Windows.Forms.Label();
            this.btnItemPrice = new System.Windows.Forms.Button();
            this.btnsummery = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDescount = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblWardia = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnQty = new System.Windows.Forms.Button();
            this.btnPrice = new System.Windows.Forms.Button();
            this.btnHoldedVocher = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblUser = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblPosNo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpDate = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.txtVocherNo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDescount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblGenTotal = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSubTotal = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblQtyTotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAdminOptions = new System.Windows.Forms.Button();
            this.btnExecutPos = new System.Windows.Forms.Button();
            this.btnDeletRow = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).BeginInit();
            this.pnlPaySumarry.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGV_voucher
            // 
            this.DGV_voucher.AllowUserToAddRows = false;
            this.DGV_voucher.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.DGV_voucher, "DGV_voucher");
            this.DGV_voucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_voucher.BackgroundColor = System.Drawing.Color.White;
            this.DGV_voucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV_voucher.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV_voucher.DefaultCellStyle = dataGridViewCellStyle1;
            this.DGV_voucher.Name = "DGV_voucher";
            this.DGV_voucher.ReadOnly = true;
            this.DGV_voucher.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_voucher.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.DGV_voucher.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGV_voucher_ColumnHeaderMouseDoubleClick);
            this.DGV_voucher.Enter += new System.EventHandler(this.DGV_voucher_Enter);
            this.DGV_voucher.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGV_voucher_MouseClick);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            resources.ApplyResources(this.Column9, "Column9");
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // txtQty
            // 
            resources.ApplyResources(this.txtQty, "txtQty");
            this.txtQty.Name = "txtQty";
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txtPrd
            // 
            resources.ApplyResources(this.txtPrd, "txtPrd");
            this.txtPrd.Name = "txtPrd";
            this.txtPrd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrd_KeyDown);
            // 
            // GrpPanel
            // 
            resources.ApplyResources(this.GrpPanel, "GrpPanel");
            this.GrpPanel.BackColor = System.Drawing.Color.White;
            this.GrpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrpPanel.Name = "GrpPanel";
            // 
            // prdPanel
            // 
            resources.ApplyResources(this.prdPanel, "prdPanel");
            this.prdPanel.BackColor = System.Drawing.Color.White;
            this.prdPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.prdPanel.Name = "prdPanel";
            // 
            // lblPost
            // 
            resources.ApplyResources(this.lblPost, "lblPost");
            this.lblPost.BackColor = System.Drawing.Color.Yellow;
            this.lblPost.Name = "lblPost";
            this.lblPost.BackColorChanged += new System.EventHandler(this.lblPost_BackColorChanged);
            this.lblPost.TextChanged += new System.EventHandler(this.lblPost_TextChanged);
            this.lblPost.VisibleChanged += new System.EventHandler(this.lblPost_VisibleChanged);
            // 
            // pnlPaySumarry
            // 
            resources.ApplyResources(this.pnlPaySumarry, "pnlPaySumarry");
            this.pnlPaySumarry.Controls.Add(this.lblNetAmt);
            this.pnlPaySumarry.Controls.Add(this.lblRetAmt);
            this.pnlPaySumarry.Controls.Add(this.lblPayAmt);
            this.pnlPaySumarry.Controls.Add(this.lblNetName);
            this.pnlPaySumarry.Controls.Add(this.lblretName);
            this.pnlPaySumarry.Controls.Add(this.lblPaidName);
            this.pnlPaySumarry.Name = "pnlPaySumarry";
            // 
            // lblNetAmt
            // 
            resources.ApplyResources(this.lblNetAmt, "lblNetAmt");
            this.lblNetAmt.ForeColor = System.Drawing.Color.Black;
            this.lblNetAmt.Name = "lblNetAmt";
            // 
            // lblRetAmt
            // 
            resources.ApplyResources(this.lblRetAmt, "lblRetAmt");
            this.lblRetAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblRetAmt.Name = "lblRetAmt";
            // 
            // lblPayAmt
            // 
            resources.ApplyResources(this.lblPayAmt, "lblPayAmt");
            this.lblPayAmt.ForeColor = System.Drawing.Color.Black;
            this.lblPayAmt.Name = "lblPayAmt";
            // 
            // lblNetName
            // 
            resources.ApplyResources(this.lblNetName, "lblNetName");
            this.lblNetName.ForeColor = System.Drawing.Color.Black;
            this.lblNetName.Name = "lblNetName";
            // 
            // lblretName
            // 
            resources.ApplyResources(this.lblretName, "lblretName");
            this.lblretName.ForeColor = System.Drawing.Color.Black;
            this.lblretName.Name = "lblretName";
            // 
            // lblPaidName
            // 
            resources.ApplyResources(this.lblPaidName, "lblPaidName");
            this.lblPaidName.ForeColor = System.Drawing.Color.Black;
            this.lblPaidName.Name = "lblPaidName";
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSumCol});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            // 
            // btnSumCol
            // 
            resources.ApplyResources(this.btnSumCol, "btnSumCol");
            this.btnSumCol.Name = "btnSumCol";
            this.btnSumCol.Click += new System.EventHandler(this.btnSumCol_Click);
            // 
            // lblPostEn
            // 
            resources.ApplyResources(this.lblPostEn, "lblPostEn");
            this.lblPostEn.BackColor = System.Drawing.Color.Yellow;
            this.lblPostEn.Name = "lblPostEn";
            // 
            // btnItemPrice
            // 
            resources.ApplyResources(this.btnItemPrice, "btnItemPrice");
            this.btnItemPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnItemPrice.FlatAppearance.BorderSize = 2;
            this.btnItemPrice.ForeColor = System.Drawing.Color.Black;
            this.btnItemPrice.Name = "btnItemPrice";
            this.btnItemPrice.UseVisualStyleBackColor = false;
            this.btnItemPrice.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // btnsummery
            // 
            resources.ApplyResources(this.btnsummery, "btnsummery");
            this.btnsummery.BackColor = System.Drawing.Color.Red;
            this.btnsummery.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnsummery.FlatAppearance.BorderSize = 2;
            this.btnsummery.ForeColor = System.Drawing.Color.Black;
            this.btnsummery.Name = "btnsummery";
            this.btnsummery.UseVisualStyleBackColor = false;
            this.btnsummery.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.BackColor = System.Drawing.Color.Red;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.FlatAppearance.BorderSize = 2;
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click_1);
            // 
            // btnDescount
            // 
            resources.ApplyResources(this.btnDescount, "btnDescount");
            this.btnDescount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnDescount.FlatAppearance.BorderSize = 2;
            this.btnDescount.ForeColor = System.Drawing.Color.Black;
            this.btnDescount.Name = "btnDescount";
            this.btnDescount.UseVisualStyleBackColor = false;
            this.btnDescount.Click += new System.EventHandler(this.btnDescount_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.lblWardia);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Name = "panel8";
            // 
            // lblWardia
            // 
            this.lblWardia.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblWardia, "lblWardia");
            this.lblWardia.Name = "lblWardia";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // btnQty
            // 
            resources.ApplyResources(this.btnQty, "btnQty");
            this.btnQty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnQty.FlatAppearance.BorderSize = 2;
            this.btnQty.ForeColor = System.Drawing.Color.Black;
            this.btnQty.Name = "btnQty";
            this.btnQty.UseVisualStyleBackColor = false;
            this.btnQty.Click += new System.EventHandler(this.btnQty_Click);
            // 
            // btnPrice
            // 
            resources.ApplyResources(this.btnPrice, "btnPrice");
            this.btnPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnPrice.FlatAppearance.BorderSize = 2;
            this.btnPrice.ForeColor = System.Drawing.Color.Black;
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.Click += new System.EventHandler(this.btnPrice_Click);
            // 
            // btnHoldedVocher
            // 
            resources.ApplyResources(this.btnHoldedVocher, "btnHoldedVocher");
            this.btnHoldedVocher.BackColor = System.Drawing.Color.Red;
            this.btnHoldedVocher.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnHoldedVocher.FlatAppearance.BorderSize = 2;
            this.btnHoldedVocher.ForeColor = System.Drawing.Color.Black;
            this.btnHoldedVocher.Name = "btnHoldedVocher";
            this.btnHoldedVocher.UseVisualStyleBackColor = false;
            this.btnHoldedVocher.Click += new System.EventHandler(this.btnHoldedVocher_Click);
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.lblUser);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Name = "panel7";
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.lblPosNo);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Name = "panel6";
            // 
            // lblPosNo
            // 
            this.lblPosNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblPosNo, "lblPosNo");
            this.lblPosNo.Name = "lblPosNo";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.dtpDate);
            this.panel5.Name = "panel5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.txtVocherNo);
            this.panel4.Name = "panel4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // dtpDate
            // 
            this.dtpDate.DateFormat = "dd/MM/yyyy";
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpDate.MinDate = new System.DateTime(((long)(0)));
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.SelectionLength = 0;
            this.dtpDate.SelectionStart = 0;
            this.dtpDate.TimeFormat = "";
            this.dtpDate.Value = new System.DateTime(((long)(0)));
            // 
            // txtVocherNo
            // 
            this.txtVocherNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtVocherNo, "txtVocherNo");
            this.txtVocherNo.Name = "txtVocherNo";
            this.txtVocherNo.ReadOnly = true;
            this.txtVocherNo.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblDescount);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblGenTotal);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbSubTotal);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblQtyTotal);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Name = "panel1";
            // 
            // lblDescount
            // 
            resources.ApplyResources(this.lblDescount, "lblDescount");
            this.lblDescount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblDescount.ForeColor = System.Drawing.Color.White;
            this.lblDescount.Name = "lblDescount";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // lblGenTotal
            // 
            resources.ApplyResources(this.lblGenTotal, "lblGenTotal");
            this.lblGenTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblGenTotal.ForeColor = System.Drawing.Color.White;
            this.lblGenTotal.Name = "lblGenTotal";
            // 
            // lblTax
            // 
            resources.ApplyResources(this.lblTax, "lblTax");
            this.lblTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTax.ForeColor = System.Drawing.Color.White;
            this.lblTax.Name = "lblTax";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // lbSubTotal
            // 
            resources.ApplyResources(this.lbSubTotal, "lbSubTotal");
            this.lbSubTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbSubTotal.ForeColor = System.Drawing.Color.White;
            this.lbSubTotal.Name = "lbSubTotal";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // lblQtyTotal
            // 
            resources.ApplyResources(this.lblQtyTotal, "lblQtyTotal");
            this.lblQtyTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblQtyTotal.ForeColor = System.Drawing.Color.White;
            this.lblQtyTotal.Name = "lblQtyTotal";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Name = "panel2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // btnAdminOptions
            // 
            resources.ApplyResources(this.btnAdminOptions, "btnAdminOptions");
            this.btnAdminOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnAdminOptions.FlatAppearance.BorderSize = 2;
            this.btnAdminOptions.ForeColor = System.Drawing.Color.Black;
            this.btnAdminOptions.Name = "btnAdminOptions";
            this.btnAdminOptions.UseVisualStyleBackColor = false;
            this.btnAdminOptions.Click += new System.EventHandler(this.btnAdminOptions_Click);
            // 
            // btnExecutPos
            // 
            resources.ApplyResources(this.btnExecutPos, "btnExecutPos");
            this.btnExecutPos.BackColor = System.Drawing.Color.Red;
            this.btnExecutPos.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnExecutPos.FlatAppearance.BorderSize = 2;
            this.btnExecutPos.ForeColor = System.Drawing.Color.Black;
            this.btnExecutPos.Name = "btnExecutPos";
            this.btnExecutPos.UseVisualStyleBackColor = false;
            this.btnExecutPos.Click += new System.EventHandler(this.button16_Click);
            // 
            // btnDeletRow
            // 
            resources.ApplyResources(this.btnDeletRow, "btnDeletRow");
            this.btnDeletRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnDeletRow.FlatAppearance.BorderSize = 2;
            this.btnDeletRow.ForeColor = System.Drawing.Color.Black;
            this.btnDeletRow.Name = "btnDeletRow";
            this.btnDeletRow.UseVisualStyleBackColor = false;
            this.btnDeletRow.Click += new System.EventHandler(this.button15_Click);
            // 
            // btnHold
            // 
            resources.ApplyResources(this.btnHold, "btnHold");
            this.btnHold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnHold.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnHold.FlatAppearance.BorderSize = 2;
            this.btnHold.ForeColor = System.Drawing.Color.Black;
            this.btnHold.Name = "btnHold";
            this.btnHold.UseVisualStyleBackColor = false;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.BackColor = System.Drawing.Color.Lime;
            this.btnNew.FlatAppearance.BorderSize = 2;
            this.btnNew.ForeColor = System.Drawing.Color.Black;
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.button13_Click);
            // 
            // button10
            // 
            resources.ApplyResources(this.button10, "button10");
            this.button10.BackColor = System.Drawing.Color.Blue;
            this.button10.FlatAppearance.BorderSize = 2;
            this.button10.ForeColor = System.Drawing.Color.Black;
            this.button10.Name = "button10";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.BackColor = System.Drawing.Color.Blue;
            this.button7.FlatAppearance.BorderSize = 2;
            this.button7.ForeColor = System.Drawing.Color.Black;
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackColor = System.Drawing.Color.Blue;
            this.button4.FlatAppearance.BorderSize = 2;
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button12
            // 
            resources.ApplyResources(this.button12, "button12");
            this.button12.BackColor = System.Drawing.Color.Blue;
            this.button12.FlatAppearance.BorderSize = 2;
            this.button12.ForeColor = System.Drawing.Color.Black;
            this.button12.Name = "button12";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.BackColor = System.Drawing.Color.Blue;
            this.button9.FlatAppearance.BorderSize = 2;
            this.button9.ForeColor = System.Drawing.Color.Black;
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.BackColor = System.Drawing.Color.Blue;
            this.button6.FlatAppearance.BorderSize = 2;
            this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.Blue;
            this.button3.FlatAppearance.BorderSize = 2;
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button11
            // 
            resources.ApplyResources(this.button11, "button11");
            this.button11.BackColor = System.Drawing.Color.Blue;
            this.button11.FlatAppearance.BorderSize = 2;
            this.button11.ForeColor = System.Drawing.Color.Black;
            this.button11.Name = "button11";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.BackColor = System.Drawing.Color.Blue;
            this.button8.FlatAppearance.BorderSize = 2;
            this.button8.ForeColor = System.Drawing.Color.Black;
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackColor = System.Drawing.Color.Blue;
            this.button5.FlatAppearance.BorderSize = 2;
            this.button5.ForeColor = System.Drawing.Color.Black;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.Blue;
            this.button2.FlatAppearance.BorderSize = 2;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.Blue;
            this.button1.FlatAppearance.BorderSize = 2;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.Number_Pressed);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.txtRemarks);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Name = "panel3";
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // frmPOSVoucher
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.Controls.Add(this.lblPostEn);
            this.Controls.Add(this.btnItemPrice);
            this.Controls.Add(this.btnsummery);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDescount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.btnQty);
            this.Controls.Add(this.btnPrice);
            this.Controls.Add(this.btnHoldedVocher);
            this.Controls.Add(this.pnlPaySumarry);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblPost);
            this.Controls.Add(this.btnAdminOptions);
            this.Controls.Add(this.btnExecutPos);
            this.Controls.Add(this.btnDeletRow);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.prdPanel);
            this.Controls.Add(this.GrpPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPrd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.DGV_voucher);
            this.Controls.Add(this.panel3);
            this.Name = "frmPOSVoucher";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPOSVoucher_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPOSVoucher_FormClosed);
            this.Shown += new System.EventHandler(this.frmPOSVoucher_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPOSVoucher_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmPOSVoucher_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.DGV_voucher)).EndInit();
            this.pnlPaySumarry.ResumeLayout(false);
            this.pnlPaySumarry.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.DataGridView DGV_voucher;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPrd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblQtyTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSubTotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.Button btnDeletRow;
        private System.Windows.Forms.FlowLayoutPanel GrpPanel;
        private System.Windows.Forms.FlowLayoutPanel prdPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label7;
        public CompleteDateTimePicker.CompleteDateTimePickerControl dtpDate;
        public System.Windows.Forms.TextBox txtVocherNo;
        private System.Windows.Forms.Button btnAdminOptions;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.Label lblPost;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnExecutPos;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblPosNo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlPaySumarry;
        private System.Windows.Forms.Label lblNetAmt;
        private System.Windows.Forms.Label lblRetAmt;
        private System.Windows.Forms.Label lblPayAmt;
        private System.Windows.Forms.Label lblNetName;
        private System.Windows.Forms.Label lblretName;
        private System.Windows.Forms.Label lblPaidName;
        private System.Windows.Forms.Button btnHoldedVocher;
        private System.Windows.Forms.Button btnQty;
        private System.Windows.Forms.Button btnPrice;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblWardia;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem btnSumCol;
        private System.Windows.Forms.Button btnDescount;
        private System.Windows.Forms.Label lblDescount;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label lblGenTotal;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnItemPrice;
        public System.Windows.Forms.Label lblPostEn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.Button btnsummery;
    }
}
