using System;
using System.Windows.Forms;

namespace ALTENIX.PL.NewYear
{
    partial class frm3
    {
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
            this.chkInsertEnt = new System.Windows.Forms.CheckBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtDeteles = new System.Windows.Forms.TextBox();
            this.rdbLIFO = new System.Windows.Forms.RadioButton();
            this.rdbFIFO = new System.Windows.Forms.RadioButton();
            this.rdbLastPrice = new System.Windows.Forms.RadioButton();
            this.rdbAvg = new System.Windows.Forms.RadioButton();
            this.DtpSpFrom = new System.Windows.Forms.DateTimePicker();
            this.rdbSelectedDuty = new System.Windows.Forms.RadioButton();
            this.rdbAllDuty = new System.Windows.Forms.RadioButton();
            this.pnlMenuGroup1 = new System.Windows.Forms.Panel();
            this.btnMenuGroup1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lblAcc = new System.Windows.Forms.Label();
            this.dtpOpenEnt = new CompleteDateTimePicker.CompleteDateTimePickerControl();
            this.chkManualPrice = new System.Windows.Forms.CheckBox();
            this.btnMunulaPriicing = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.pnlMenuGroup1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkInsertEnt
            // 
            this.chkInsertEnt.AutoSize = true;
            this.chkInsertEnt.Checked = true;
            this.chkInsertEnt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInsertEnt.Location = new System.Drawing.Point(164, 26);
            this.chkInsertEnt.Name = "chkInsertEnt";
            this.chkInsertEnt.Size = new System.Drawing.Size(254, 21);
            this.chkInsertEnt.TabIndex = 0;
            this.chkInsertEnt.Text = "ادراج القيد الافتتاحي في السنة المالية الجديدة";
            this.chkInsertEnt.UseVisualStyleBackColor = true;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(164, 172);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(109, 17);
            this.lblFrom.TabIndex = 50;
            this.lblFrom.Text = "تاريخ القيد الافتتاحي";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(16, 196);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(103, 17);
            this.lblFile.TabIndex = 54;
            this.lblFile.Text = "بيان القيد الافتتاحي";
            // 
            // txtDeteles
            // 
            this.txtDeteles.Location = new System.Drawing.Point(125, 193);
            this.txtDeteles.Name = "txtDeteles";
            this.txtDeteles.Size = new System.Drawing.Size(453, 25);
            this.txtDeteles.TabIndex = 53;
            this.txtDeteles.Enter += new System.EventHandler(this.txtDeteles_Enter);
            this.txtDeteles.Leave += new System.EventHandler(this.txtDeteles_Leave);
            // 
            // rdbLIFO
            // 
            this.rdbLIFO.AutoSize = true;
            this.rdbLIFO.Location = new System.Drawing.Point(41, 89);
            this.rdbLIFO.Name = "rdbLIFO";
            this.rdbLIFO.Size = new System.Drawing.Size(150, 21);
            this.rdbLIFO.TabIndex = 58;
            this.rdbLIFO.Text = "الـداخـل أخـيراً يخرج أولاً";
            this.rdbLIFO.UseVisualStyleBackColor = true;
            // 
            // rdbFIFO
            // 
            this.rdbFIFO.AutoSize = true;
            this.rdbFIFO.Location = new System.Drawing.Point(52, 68);
            this.rdbFIFO.Name = "rdbFIFO";
            this.rdbFIFO.Size = new System.Drawing.Size(139, 21);
            this.rdbFIFO.TabIndex = 57;
            this.rdbFIFO.Text = "الـداخـل أولاً يخرج أولاً";
            this.rdbFIFO.UseVisualStyleBackColor = true;
            // 
            // rdbLastPrice
            // 
            this.rdbLastPrice.AutoSize = true;
            this.rdbLastPrice.Location = new System.Drawing.Point(70, 47);
            this.rdbLastPrice.Name = "rdbLastPrice";
            this.rdbLastPrice.Size = new System.Drawing.Size(121, 21);
            this.rdbLastPrice.TabIndex = 56;
            this.rdbLastPrice.Text = "آخـر سعــر الشــراء";
            this.rdbLastPrice.UseVisualStyleBackColor = true;
            // 
            // rdbAvg
            // 
            this.rdbAvg.Checked = true;
            this.rdbAvg.Location = new System.Drawing.Point(3, 26);
            this.rdbAvg.Name = "rdbAvg";
            this.rdbAvg.Size = new System.Drawing.Size(188, 21);
            this.rdbAvg.TabIndex = 55;
            this.rdbAvg.TabStop = true;
            this.rdbAvg.Text = "متوسط سعــر الشــراء";
            this.rdbAvg.UseVisualStyleBackColor = true;
            // 
            // DtpSpFrom
            // 
            this.DtpSpFrom.Enabled = false;
            this.DtpSpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtpSpFrom.Location = new System.Drawing.Point(30, 74);
            this.DtpSpFrom.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.DtpSpFrom.Name = "DtpSpFrom";
            this.DtpSpFrom.Size = new System.Drawing.Size(115, 25);
            this.DtpSpFrom.TabIndex = 62;
            // 
            // rdbSelectedDuty
            // 
            this.rdbSelectedDuty.AutoSize = true;
            this.rdbSelectedDuty.Location = new System.Drawing.Point(69, 51);
            this.rdbSelectedDuty.Name = "rdbSelectedDuty";
            this.rdbSelectedDuty.Size = new System.Drawing.Size(84, 21);
            this.rdbSelectedDuty.TabIndex = 61;
            this.rdbSelectedDuty.Text = "لتاريخ محدد";
            this.rdbSelectedDuty.UseVisualStyleBackColor = true;
            this.rdbSelectedDuty.CheckedChanged += new System.EventHandler(this.rdbSelectedDuty_CheckedChanged);
            // 
            // rdbAllDuty
            // 
            this.rdbAllDuty.AutoSize = true;
            this.rdbAllDuty.Checked = true;
            this.rdbAllDuty.Location = new System.Drawing.Point(30, 32);
            this.rdbAllDuty.Name = "rdbAllDuty";
            this.rdbAllDuty.Size = new System.Drawing.Size(123, 21);
            this.rdbAllDuty.TabIndex = 60;
            this.rdbAllDuty.TabStop = true;
            this.rdbAllDuty.Text = "لنهاية الفترة المالية";
            this.rdbAllDuty.UseVisualStyleBackColor = true;
            this.rdbAllDuty.CheckedChanged += new System.EventHandler(this.rdbAllDuty_CheckedChanged);
            // 
            // pnlMenuGroup1
            // 
            this.pnlMenuGroup1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMenuGroup1.Controls.Add(this.btnMenuGroup1);
            this.pnlMenuGroup1.Controls.Add(this.rdbAvg);
            this.pnlMenuGroup1.Controls.Add(this.rdbLastPrice);
            this.pnlMenuGroup1.Controls.Add(this.rdbFIFO);
            this.pnlMenuGroup1.Controls.Add(this.rdbLIFO);
            this.pnlMenuGroup1.Location = new System.Drawing.Point(182, 49);
            this.pnlMenuGroup1.Name = "pnlMenuGroup1";
            this.pnlMenuGroup1.Size = new System.Drawing.Size(208, 111);
            this.pnlMenuGroup1.TabIndex = 64;
            // 
            // btnMenuGroup1
            // 
            this.btnMenuGroup1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMenuGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMenuGroup1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMenuGroup1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnMenuGroup1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnMenuGroup1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuGroup1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMenuGroup1.Location = new System.Drawing.Point(0, 0);
            this.btnMenuGroup1.Name = "btnMenuGroup1";
            this.btnMenuGroup1.Size = new System.Drawing.Size(206, 25);
            this.btnMenuGroup1.TabIndex = 0;
            this.btnMenuGroup1.Text = "السعر المعتمد عند التقييم الآلي للمخزون";
            this.btnMenuGroup1.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.rdbSelectedDuty);
            this.panel1.Controls.Add(this.DtpSpFrom);
            this.panel1.Controls.Add(this.rdbAllDuty);
            this.panel1.Location = new System.Drawing.Point(6, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(167, 111);
            this.panel1.TabIndex = 65;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(165, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "الفترة المالية";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // lblAcc
            // 
            this.lblAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcc.BackColor = System.Drawing.Color.Yellow;
            this.lblAcc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcc.ForeColor = System.Drawing.Color.Black;
            this.lblAcc.Location = new System.Drawing.Point(1, 3);
            this.lblAcc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(588, 22);
            this.lblAcc.TabIndex = 192;
            this.lblAcc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAcc.Visible = false;
            // 
            // dtpOpenEnt
            // 
            this.dtpOpenEnt.DateFormat = "dd/MM/yyyy";
            this.dtpOpenEnt.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpOpenEnt.Location = new System.Drawing.Point(278, 167);
            this.dtpOpenEnt.Margin = new System.Windows.Forms.Padding(4);
            this.dtpOpenEnt.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dtpOpenEnt.MinDate = new System.DateTime(0);
            this.dtpOpenEnt.Name = "dtpOpenEnt";
            this.dtpOpenEnt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpOpenEnt.SelectionLength = 0;
            this.dtpOpenEnt.SelectionStart = 0;
            this.dtpOpenEnt.Size = new System.Drawing.Size(116, 23);
            this.dtpOpenEnt.TabIndex = 230;
            this.dtpOpenEnt.TimeFormat = "";
            this.dtpOpenEnt.Value = new System.DateTime(0);
            // 
            // chkManualPrice
            // 
            this.chkManualPrice.AutoSize = true;
            this.chkManualPrice.Location = new System.Drawing.Point(4, 35);
            this.chkManualPrice.Name = "chkManualPrice";
            this.chkManualPrice.Size = new System.Drawing.Size(174, 21);
            this.chkManualPrice.TabIndex = 231;
            this.chkManualPrice.Text = "تطبيق التقييم اليدوي للبضاعة";
            this.chkManualPrice.UseVisualStyleBackColor = true;
            // 
            // btnMunulaPriicing
            // 
            this.btnMunulaPriicing.BackgroundImage = global::ALTENIX.Properties.Resources.yes3;
            this.btnMunulaPriicing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMunulaPriicing.Location = new System.Drawing.Point(5, 61);
            this.btnMunulaPriicing.Name = "btnMunulaPriicing";
            this.btnMunulaPriicing.Size = new System.Drawing.Size(173, 27);
            this.btnMunulaPriicing.TabIndex = 232;
            this.btnMunulaPriicing.Text = "تقييم يدوي";
            this.btnMunulaPriicing.UseVisualStyleBackColor = true;
            this.btnMunulaPriicing.Click += new System.EventHandler(this.btnMunulaPriicing_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.btnMunulaPriicing);
            this.panel2.Controls.Add(this.chkManualPrice);
            this.panel2.Location = new System.Drawing.Point(401, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(183, 111);
            this.panel2.TabIndex = 233;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button2.Dock = System.Windows.Forms.DockStyle.Top;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(181, 25);
            this.button2.TabIndex = 0;
            this.button2.Text = "التقييم اليدوي";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // frm3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(590, 223);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dtpOpenEnt);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlMenuGroup1);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtDeteles);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.chkInsertEnt);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm3";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "frm1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm3_FormClosing);
            this.Shown += new System.EventHandler(this.frm3_Shown);
            this.pnlMenuGroup1.ResumeLayout(false);
            this.pnlMenuGroup1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion




    }
}
