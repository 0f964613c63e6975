namespace ALTENIX.PL.Voucher
{
    partial class frmVocherGenAplycs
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVocherGenAplycs));
            this.lblFormName = new System.Windows.Forms.Label();
            this.lblCrn = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnSearchAccID1 = new System.Windows.Forms.Button();
            this.txtCreditAccName = new System.Windows.Forms.TextBox();
            this.txtCreditAccID = new System.Windows.Forms.TextBox();
            this.lblCredit = new System.Windows.Forms.Label();
            this.btnSearchAccID = new System.Windows.Forms.Button();
            this.txtDebitAccName = new System.Windows.Forms.TextBox();
            this.txtDebitAccID = new System.Windows.Forms.TextBox();
            this.lblDebit = new System.Windows.Forms.Label();
            this.txtDetales = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCost = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.txtCostID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlCost.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = System.Drawing.Color.Lime;
            this.lblFormName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFormName.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormName.Location = new System.Drawing.Point(2, 17);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(775, 32);
            this.lblFormName.TabIndex = 100;
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCrn
            // 
            this.lblCrn.Location = new System.Drawing.Point(246, 61);
            this.lblCrn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCrn.Name = "lblCrn";
            this.lblCrn.Size = new System.Drawing.Size(264, 23);
            this.lblCrn.TabIndex = 172;
            this.lblCrn.Text = "المبلغ";
            this.lblCrn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Location = new System.Drawing.Point(246, 87);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(264, 29);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // btnSearchAccID1
            // 
            this.btnSearchAccID1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchAccID1.BackgroundImage")));
            this.btnSearchAccID1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchAccID1.Location = new System.Drawing.Point(12, 220);
            this.btnSearchAccID1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchAccID1.Name = "btnSearchAccID1";
            this.btnSearchAccID1.Size = new System.Drawing.Size(27, 23);
            this.btnSearchAccID1.TabIndex = 180;
            this.btnSearchAccID1.TabStop = false;
            this.btnSearchAccID1.UseVisualStyleBackColor = true;
            this.btnSearchAccID1.Click += new System.EventHandler(this.btnSearchAccID1_Click);
            // 
            // txtCreditAccName
            // 
            this.txtCreditAccName.BackColor = System.Drawing.Color.White;
            this.txtCreditAccName.Location = new System.Drawing.Point(12, 247);
            this.txtCreditAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCreditAccName.Name = "txtCreditAccName";
            this.txtCreditAccName.ReadOnly = true;
            this.txtCreditAccName.Size = new System.Drawing.Size(380, 25);
            this.txtCreditAccName.TabIndex = 179;
            this.txtCreditAccName.TabStop = false;
            // 
            // txtCreditAccID
            // 
            this.txtCreditAccID.BackColor = System.Drawing.Color.White;
            this.txtCreditAccID.Location = new System.Drawing.Point(45, 218);
            this.txtCreditAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCreditAccID.Name = "txtCreditAccID";
            this.txtCreditAccID.Size = new System.Drawing.Size(347, 25);
            this.txtCreditAccID.TabIndex = 2;
            this.txtCreditAccID.Leave += new System.EventHandler(this.txtCreditAccID_Leave);
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(49, 199);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(343, 17);
            this.lblCredit.TabIndex = 178;
            this.lblCredit.Text = "الحساب الدائن";
            // 
            // btnSearchAccID
            // 
            this.btnSearchAccID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchAccID.BackgroundImage")));
            this.btnSearchAccID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearchAccID.Location = new System.Drawing.Point(12, 142);
            this.btnSearchAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearchAccID.Name = "btnSearchAccID";
            this.btnSearchAccID.Size = new System.Drawing.Size(27, 23);
            this.btnSearchAccID.TabIndex = 177;
            this.btnSearchAccID.TabStop = false;
            this.btnSearchAccID.UseVisualStyleBackColor = true;
            this.btnSearchAccID.Click += new System.EventHandler(this.btnSearchAccID_Click);
            // 
            // txtDebitAccName
            // 
            this.txtDebitAccName.BackColor = System.Drawing.Color.White;
            this.txtDebitAccName.Location = new System.Drawing.Point(12, 169);
            this.txtDebitAccName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDebitAccName.Name = "txtDebitAccName";
            this.txtDebitAccName.ReadOnly = true;
            this.txtDebitAccName.Size = new System.Drawing.Size(380, 25);
            this.txtDebitAccName.TabIndex = 176;
            this.txtDebitAccName.TabStop = false;
            // 
            // txtDebitAccID
            // 
            this.txtDebitAccID.BackColor = System.Drawing.Color.White;
            this.txtDebitAccID.Location = new System.Drawing.Point(45, 140);
            this.txtDebitAccID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDebitAccID.Name = "txtDebitAccID";
            this.txtDebitAccID.Size = new System.Drawing.Size(347, 25);
            this.txtDebitAccID.TabIndex = 1;
            this.txtDebitAccID.Leave += new System.EventHandler(this.txtDebitAccID_Leave);
            // 
            // lblDebit
            // 
            this.lblDebit.Location = new System.Drawing.Point(47, 121);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Size = new System.Drawing.Size(345, 17);
            this.lblDebit.TabIndex = 175;
            this.lblDebit.Text = "الحساب المدين";
            // 
            // txtDetales
            // 
            this.txtDetales.BackColor = System.Drawing.Color.White;
            this.txtDetales.Location = new System.Drawing.Point(416, 218);
            this.txtDetales.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDetales.Name = "txtDetales";
            this.txtDetales.Size = new System.Drawing.Size(357, 25);
            this.txtDetales.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(418, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 17);
            this.label1.TabIndex = 182;
            this.label1.Text = "البيـــــــــــــــــــــــــــــــــــــان";
            // 
            // pnlCost
            // 
            this.pnlCost.Controls.Add(this.button1);
            this.pnlCost.Controls.Add(this.txtCostName);
            this.pnlCost.Controls.Add(this.txtCostID);
            this.pnlCost.Controls.Add(this.label2);
            this.pnlCost.Location = new System.Drawing.Point(398, 122);
            this.pnlCost.Name = "pnlCost";
            this.pnlCost.Size = new System.Drawing.Size(378, 78);
            this.pnlCost.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(337, 22);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 23);
            this.button1.TabIndex = 181;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.White;
            this.txtCostName.Location = new System.Drawing.Point(3, 49);
            this.txtCostName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(361, 25);
            this.txtCostName.TabIndex = 180;
            this.txtCostName.TabStop = false;
            // 
            // txtCostID
            // 
            this.txtCostID.BackColor = System.Drawing.Color.White;
            this.txtCostID.Location = new System.Drawing.Point(3, 20);
            this.txtCostID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCostID.Name = "txtCostID";
            this.txtCostID.Size = new System.Drawing.Size(328, 25);
            this.txtCostID.TabIndex = 0;
            this.txtCostID.Leave += new System.EventHandler(this.txtCostID_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(82, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(252, 17);
            this.label2.TabIndex = 179;
            this.label2.Text = "مركز الكلفة";
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(343, 294);
            this.btnNext.Margin = new System.Windows.Forms.Padding(4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(93, 38);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "القيد التالي";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(511, 294);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 38);
            this.btnCancel.TabIndex = 186;
            this.btnCancel.Text = "الغــــــــاء";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFinish.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.Image = ((System.Drawing.Image)(resources.GetObject("btnFinish.Image")));
            this.btnFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinish.Location = new System.Drawing.Point(175, 294);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(4);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(93, 38);
            this.btnFinish.TabIndex = 187;
            this.btnFinish.Text = "انهــــــاء";
            this.btnFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(-1, -1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(778, 18);
            this.label7.TabIndex = 188;
            this.label7.Text = "توليد سند القيد";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(112, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(586, 54);
            this.panel1.TabIndex = 189;
            // 
            // frmVocherGenAplycs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 345);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlCost);
            this.Controls.Add(this.txtDetales);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearchAccID1);
            this.Controls.Add(this.txtCreditAccName);
            this.Controls.Add(this.txtCreditAccID);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.btnSearchAccID);
            this.Controls.Add(this.txtDebitAccName);
            this.Controls.Add(this.txtDebitAccID);
            this.Controls.Add(this.lblDebit);
            this.Controls.Add(this.lblCrn);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblFormName);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVocherGenAplycs";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "توليد سند القيد";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVocherGenAplycs_FormClosing);
            this.Load += new System.EventHandler(this.frmVocherGenAplycs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVocherGenAplycs_KeyDown);
            this.pnlCost.ResumeLayout(false);
            this.pnlCost.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Label lblCrn;
        public System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnSearchAccID1;
        private System.Windows.Forms.TextBox txtCreditAccName;
        private System.Windows.Forms.TextBox txtCreditAccID;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.Button btnSearchAccID;
        private System.Windows.Forms.TextBox txtDebitAccName;
        private System.Windows.Forms.TextBox txtDebitAccID;
        private System.Windows.Forms.Label lblDebit;
        private System.Windows.Forms.TextBox txtDetales;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCost;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.TextBox txtCostID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
    }
}
