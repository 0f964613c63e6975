namespace ALTENIX.PL.Stock
{
        partial class frmCashPay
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
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCashPay));
                        this.txtTotal = new System.Windows.Forms.TextBox();
                        this.label1 = new System.Windows.Forms.Label();
                        this.label2 = new System.Windows.Forms.Label();
                        this.txtReturn = new System.Windows.Forms.TextBox();
                        this.label3 = new System.Windows.Forms.Label();
                        this.btnCancel = new System.Windows.Forms.Button();
                        this.btnOk = new System.Windows.Forms.Button();
                        this.lblCash = new System.Windows.Forms.Label();
                        this.lblTotal = new System.Windows.Forms.Label();
                        this.btnGetCash = new System.Windows.Forms.Button();
                        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                        this.lblDifName = new System.Windows.Forms.Label();
                        this.chkAddDes = new System.Windows.Forms.CheckBox();
                        this.lblDifVal = new System.Windows.Forms.TextBox();
                        this.lblLocalCrn = new System.Windows.Forms.Label();
                        this.lblLocalCrn1 = new System.Windows.Forms.Label();
                        this.lblLocalCrn2 = new System.Windows.Forms.Label();
                        this.lblTotal1 = new System.Windows.Forms.Label();
                        this.label5 = new System.Windows.Forms.Label();
                        this.lblLocalCrn3 = new System.Windows.Forms.Label();
                        this.lblOtherCrn2 = new System.Windows.Forms.Label();
                        this.lblOtherCrn1 = new System.Windows.Forms.Label();
                        this.lblOtherCrn = new System.Windows.Forms.Label();
                        this.lblDifVal1 = new System.Windows.Forms.TextBox();
                        this.txtReturn1 = new System.Windows.Forms.TextBox();
                        this.txtTotal1 = new System.Windows.Forms.TextBox();
                        this.lblOtherCrn3 = new System.Windows.Forms.Label();
                        this.txtCrnEq = new System.Windows.Forms.TextBox();
                        this.label67 = new System.Windows.Forms.Label();
                        this.btnCrn = new System.Windows.Forms.Button();
                        this.label68 = new System.Windows.Forms.Label();
                        this.lblDifName1 = new System.Windows.Forms.Label();
                        this.label9 = new System.Windows.Forms.Label();
                        this.label10 = new System.Windows.Forms.Label();
                        this.SuspendLayout();
                        // 
                        // txtTotal
                        // 
                        resources.ApplyResources(this.txtTotal, "txtTotal");
                        this.txtTotal.BackColor = System.Drawing.SystemColors.ButtonFace;
                        this.txtTotal.Name = "txtTotal";
                        this.toolTip1.SetToolTip(this.txtTotal, resources.GetString("txtTotal.ToolTip"));
                        this.txtTotal.TextChanged += new System.EventHandler(this.txtTotal_TextChanged);
                        this.txtTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
                        this.txtTotal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyUp);
                        this.txtTotal.Leave += new System.EventHandler(this.txtTotal_Leave);
                        // 
                        // label1
                        // 
                        resources.ApplyResources(this.label1, "label1");
                        this.label1.Name = "label1";
                        this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
                        // 
                        // label2
                        // 
                        resources.ApplyResources(this.label2, "label2");
                        this.label2.Name = "label2";
                        this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
                        // 
                        // txtReturn
                        // 
                        resources.ApplyResources(this.txtReturn, "txtReturn");
                        this.txtReturn.BackColor = System.Drawing.SystemColors.ButtonFace;
                        this.txtReturn.Name = "txtReturn";
                        this.toolTip1.SetToolTip(this.txtReturn, resources.GetString("txtReturn.ToolTip"));
                        this.txtReturn.TextChanged += new System.EventHandler(this.txtReturn_TextChanged);
                        this.txtReturn.Leave += new System.EventHandler(this.txtReturn_Leave);
                        // 
                        // label3
                        // 
                        resources.ApplyResources(this.label3, "label3");
                        this.label3.Name = "label3";
                        this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
                        // 
                        // btnCancel
                        // 
                        resources.ApplyResources(this.btnCancel, "btnCancel");
                        this.btnCancel.Name = "btnCancel";
                        this.btnCancel.TabStop = false;
                        this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
                        this.btnCancel.UseVisualStyleBackColor = true;
                        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
                        // 
                        // btnOk
                        // 
                        resources.ApplyResources(this.btnOk, "btnOk");
                        this.btnOk.Name = "btnOk";
                        this.btnOk.TabStop = false;
                        this.toolTip1.SetToolTip(this.btnOk, resources.GetString("btnOk.ToolTip"));
                        this.btnOk.UseVisualStyleBackColor = true;
                        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
                        // 
                        // lblCash
                        // 
                        resources.ApplyResources(this.lblCash, "lblCash");
                        this.lblCash.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                        this.lblCash.ForeColor = System.Drawing.Color.White;
                        this.lblCash.Name = "lblCash";
                        this.toolTip1.SetToolTip(this.lblCash, resources.GetString("lblCash.ToolTip"));
                        // 
                        // lblTotal
                        // 
                        resources.ApplyResources(this.lblTotal, "lblTotal");
                        this.lblTotal.Name = "lblTotal";
                        this.toolTip1.SetToolTip(this.lblTotal, resources.GetString("lblTotal.ToolTip"));
                        // 
                        // btnGetCash
                        // 
                        resources.ApplyResources(this.btnGetCash, "btnGetCash");
                        this.btnGetCash.Name = "btnGetCash";
                        this.btnGetCash.Tag = "تعديل";
                        this.toolTip1.SetToolTip(this.btnGetCash, resources.GetString("btnGetCash.ToolTip"));
                        this.btnGetCash.UseVisualStyleBackColor = true;
                        this.btnGetCash.Click += new System.EventHandler(this.btnGetCash_Click);
                        // 
                        // lblDifName
                        // 
                        resources.ApplyResources(this.lblDifName, "lblDifName");
                        this.lblDifName.Name = "lblDifName";
                        this.toolTip1.SetToolTip(this.lblDifName, resources.GetString("lblDifName.ToolTip"));
                        // 
                        // chkAddDes
                        // 
                        resources.ApplyResources(this.chkAddDes, "chkAddDes");
                        this.chkAddDes.Name = "chkAddDes";
                        this.toolTip1.SetToolTip(this.chkAddDes, resources.GetString("chkAddDes.ToolTip"));
                        this.chkAddDes.UseVisualStyleBackColor = true;
                        // 
                        // lblDifVal
                        // 
                        resources.ApplyResources(this.lblDifVal, "lblDifVal");
                        this.lblDifVal.BackColor = System.Drawing.SystemColors.ButtonFace;
                        this.lblDifVal.Name = "lblDifVal";
                        this.toolTip1.SetToolTip(this.lblDifVal, resources.GetString("lblDifVal.ToolTip"));
                        this.lblDifVal.Leave += new System.EventHandler(this.lblDifVal_Leave);
                        // 
                        // lblLocalCrn
                        // 
                        resources.ApplyResources(this.lblLocalCrn, "lblLocalCrn");
                        this.lblLocalCrn.Name = "lblLocalCrn";
                        this.toolTip1.SetToolTip(this.lblLocalCrn, resources.GetString("lblLocalCrn.ToolTip"));
                        // 
                        // lblLocalCrn1
                        // 
                        resources.ApplyResources(this.lblLocalCrn1, "lblLocalCrn1");
                        this.lblLocalCrn1.Name = "lblLocalCrn1";
                        this.toolTip1.SetToolTip(this.lblLocalCrn1, resources.GetString("lblLocalCrn1.ToolTip"));
                        // 
                        // lblLocalCrn2
                        // 
                        resources.ApplyResources(this.lblLocalCrn2, "lblLocalCrn2");
                        this.lblLocalCrn2.Name = "lblLocalCrn2";
                        this.toolTip1.SetToolTip(this.lblLocalCrn2, resources.GetString("lblLocalCrn2.ToolTip"));
                        // 
                        // lblTotal1
                        // 
                        resources.ApplyResources(this.lblTotal1, "lblTotal1");
                        this.lblTotal1.Name = "lblTotal1";
                        this.toolTip1.SetToolTip(this.lblTotal1, resources.GetString("lblTotal1.ToolTip"));
                        // 
                        // label5
                        // 
                        resources.ApplyResources(this.label5, "label5");
                        this.label5.Name = "label5";
                        this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
                        // 
                        // lblLocalCrn3
                        // 
                        resources.ApplyResources(this.lblLocalCrn3, "lblLocalCrn3");
                        this.lblLocalCrn3.Name = "lblLocalCrn3";
                        this.toolTip1.SetToolTip(this.lblLocalCrn3, resources.GetString("lblLocalCrn3.ToolTip"));
                        // 
                        // lblOtherCrn2
                        // 
                        resources.ApplyResources(this.lblOtherCrn2, "lblOtherCrn2");
                        this.lblOtherCrn2.Name = "lblOtherCrn2";
                        this.toolTip1.SetToolTip(this.lblOtherCrn2, resources.GetString("lblOtherCrn2.ToolTip"));
                        // 
                        // lblOtherCrn1
                        // 
                        resources.ApplyResources(this.lblOtherCrn1, "lblOtherCrn1");
                        this.lblOtherCrn1.Name = "lblOtherCrn1";
                        this.toolTip1.SetToolTip(this.lblOtherCrn1, resources.GetString("lblOtherCrn1.ToolTip"));
                        // 
                        // lblOtherCrn
                        // 
                        resources.ApplyResources(this.lblOtherCrn, "lblOtherCrn");
                        this.lblOtherCrn.Name = "lblOtherCrn";
                        this.toolTip1.SetToolTip(this.lblOtherCrn, resources.GetString("lblOtherCrn.ToolTip"));
                        // 
                        // lblDifVal1
                        // 
                        resources.ApplyResources(this.lblDifVal1, "lblDifVal1");
                        this.lblDifVal1.BackColor = System.Drawing.Color.White;
                        this.lblDifVal1.Name = "lblDifVal1";
                        this.lblDifVal1.ReadOnly = true;
                        this.toolTip1.SetToolTip(this.lblDifVal1, resources.GetString("lblDifVal1.ToolTip"));
                        // 
                        // txtReturn1
                        // 
                        resources.ApplyResources(this.txtReturn1, "txtReturn1");
                        this.txtReturn1.BackColor = System.Drawing.Color.White;
                        this.txtReturn1.Name = "txtReturn1";
                        this.toolTip1.SetToolTip(this.txtReturn1, resources.GetString("txtReturn1.ToolTip"));
                        this.txtReturn1.TextChanged += new System.EventHandler(this.txtReturn1_TextChanged);
                        this.txtReturn1.Leave += new System.EventHandler(this.txtReturn1_Leave);
                        // 
                        // txtTotal1
                        // 
                        resources.ApplyResources(this.txtTotal1, "txtTotal1");
                        this.txtTotal1.BackColor = System.Drawing.Color.Yellow;
                        this.txtTotal1.Name = "txtTotal1";
                        this.toolTip1.SetToolTip(this.txtTotal1, resources.GetString("txtTotal1.ToolTip"));
                        this.txtTotal1.TextChanged += new System.EventHandler(this.txtTotal1_TextChanged);
                        this.txtTotal1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal1_KeyDown);
                        this.txtTotal1.Leave += new System.EventHandler(this.txtTotal1_Leave);
                        // 
                        // lblOtherCrn3
                        // 
                        resources.ApplyResources(this.lblOtherCrn3, "lblOtherCrn3");
                        this.lblOtherCrn3.Name = "lblOtherCrn3";
                        this.toolTip1.SetToolTip(this.lblOtherCrn3, resources.GetString("lblOtherCrn3.ToolTip"));
                        // 
                        // txtCrnEq
                        // 
                        resources.ApplyResources(this.txtCrnEq, "txtCrnEq");
                        this.txtCrnEq.BackColor = System.Drawing.Color.White;
                        this.txtCrnEq.Name = "txtCrnEq";
                        this.toolTip1.SetToolTip(this.txtCrnEq, resources.GetString("txtCrnEq.ToolTip"));
                        this.txtCrnEq.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCrnEq_KeyUp);
                        this.txtCrnEq.Leave += new System.EventHandler(this.txtCrnEq_Leave);
                        // 
                        // label67
                        // 
                        resources.ApplyResources(this.label67, "label67");
                        this.label67.Name = "label67";
                        this.toolTip1.SetToolTip(this.label67, resources.GetString("label67.ToolTip"));
                        // 
                        // btnCrn
                        // 
                        resources.ApplyResources(this.btnCrn, "btnCrn");
                        this.btnCrn.Name = "btnCrn";
                        this.toolTip1.SetToolTip(this.btnCrn, resources.GetString("btnCrn.ToolTip"));
                        this.btnCrn.UseVisualStyleBackColor = true;
                        this.btnCrn.Click += new System.EventHandler(this.btnCrn_Click);
                        // 
                        // label68
                        // 
                        resources.ApplyResources(this.label68, "label68");
                        this.label68.Name = "label68";
                        this.toolTip1.SetToolTip(this.label68, resources.GetString("label68.ToolTip"));
                        // 
                        // lblDifName1
                        // 
                        resources.ApplyResources(this.lblDifName1, "lblDifName1");
                        this.lblDifName1.Name = "lblDifName1";
                        this.toolTip1.SetToolTip(this.lblDifName1, resources.GetString("lblDifName1.ToolTip"));
                        // 
                        // label9
                        // 
                        resources.ApplyResources(this.label9, "label9");
                        this.label9.Name = "label9";
                        this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
                        // 
                        // label10
                        // 
                        resources.ApplyResources(this.label10, "label10");
                        this.label10.Name = "label10";
                        this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
                        // 
                        // frmCashPay
                        // 
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add(this.txtCrnEq);
                        this.Controls.Add(this.label67);
                        this.Controls.Add(this.btnCrn);
                        this.Controls.Add(this.label68);
                        this.Controls.Add(this.lblOtherCrn3);
                        this.Controls.Add(this.lblOtherCrn2);
                        this.Controls.Add(this.lblOtherCrn1);
                        this.Controls.Add(this.lblOtherCrn);
                        this.Controls.Add(this.lblDifVal1);
                        this.Controls.Add(this.lblDifName1);
                        this.Controls.Add(this.label9);
                        this.Controls.Add(this.txtReturn1);
                        this.Controls.Add(this.label10);
                        this.Controls.Add(this.txtTotal1);
                        this.Controls.Add(this.lblLocalCrn3);
                        this.Controls.Add(this.lblTotal1);
                        this.Controls.Add(this.label5);
                        this.Controls.Add(this.lblLocalCrn2);
                        this.Controls.Add(this.lblLocalCrn1);
                        this.Controls.Add(this.lblLocalCrn);
                        this.Controls.Add(this.lblDifVal);
                        this.Controls.Add(this.chkAddDes);
                        this.Controls.Add(this.lblDifName);
                        this.Controls.Add(this.btnGetCash);
                        this.Controls.Add(this.lblTotal);
                        this.Controls.Add(this.lblCash);
                        this.Controls.Add(this.btnCancel);
                        this.Controls.Add(this.btnOk);
                        this.Controls.Add(this.label3);
                        this.Controls.Add(this.label2);
                        this.Controls.Add(this.txtReturn);
                        this.Controls.Add(this.label1);
                        this.Controls.Add(this.txtTotal);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                        this.MaximizeBox = false;
                        this.MinimizeBox = false;
                        this.Name = "frmCashPay";
                        this.ShowIcon = false;
                        this.ShowInTaskbar = false;
                        this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
                        this.Load += new System.EventHandler(this.frmCashPay_Load);
                        this.Shown += new System.EventHandler(this.frmCashPay_Shown);
                        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCashPay_KeyDown);
                        this.ResumeLayout(false);
                        this.PerformLayout();

                }

                #endregion

                private System.Windows.Forms.Label label1;
                private System.Windows.Forms.Label label2;
                private System.Windows.Forms.Label label3;
                private System.Windows.Forms.Button btnCancel;
                private System.Windows.Forms.Button btnOk;
                public System.Windows.Forms.TextBox txtTotal;
                public System.Windows.Forms.Label lblTotal;
                private System.Windows.Forms.Button btnGetCash;
                public System.Windows.Forms.Label lblCash;
                private System.Windows.Forms.ToolTip toolTip1;
                private System.Windows.Forms.Label lblDifName;
                public System.Windows.Forms.TextBox txtReturn;
                public System.Windows.Forms.CheckBox chkAddDes;
                public System.Windows.Forms.TextBox lblDifVal;
                private System.Windows.Forms.Label lblLocalCrn;
                private System.Windows.Forms.Label lblLocalCrn1;
                private System.Windows.Forms.Label lblLocalCrn2;
                public System.Windows.Forms.Label lblTotal1;
                private System.Windows.Forms.Label label5;
                private System.Windows.Forms.Label lblLocalCrn3;
                private System.Windows.Forms.Label lblOtherCrn2;
                private System.Windows.Forms.Label lblOtherCrn1;
                private System.Windows.Forms.Label lblOtherCrn;
                public System.Windows.Forms.TextBox lblDifVal1;
                public System.Windows.Forms.TextBox txtReturn1;
                public System.Windows.Forms.TextBox txtTotal1;
                private System.Windows.Forms.Label lblOtherCrn3;
                private System.Windows.Forms.TextBox txtCrnEq;
                private System.Windows.Forms.Label label67;
                private System.Windows.Forms.Label label68;
                public System.Windows.Forms.Button btnCrn;
                private System.Windows.Forms.Label lblDifName1;
                private System.Windows.Forms.Label label9;
                private System.Windows.Forms.Label label10;
        }
}
