/*
 * Empties contracting-accounting data from a fixed, right-to-left dialog of clickable labels, with
 * every deletion going through the Gen instance in del. Emptying cost-center or project cards
 * first needs an empty journal and then two frmTowBtn prompts in turn. The bulk receipt-book and
 * supplier-invoice labels skip the journal check and use one prompt. The single receipt-book label
 * hands off to frmSelectBook.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public class frmDeleteCont : Form
    {
        /// <summary>
        /// Shared business-layer object; the journal check and every deletion on this form are
        /// calls on it.
        /// </summary>
        private ALTENIX.BL.Gen del = new ALTENIX.BL.Gen();
        private frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Message dialog reused across clicks; its label text and colors are reset before each
        /// ShowDialog.
        /// </summary>
        private frmOK ok = new frmOK();
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCostTree;
        private System.Windows.Forms.Label lblAllDelyBook;
        private System.Windows.Forms.Label lblDelyBook;
        private System.Windows.Forms.Label lblSupInvo;
        private System.ComponentModel.IContainer components = null;

        public frmDeleteCont()
        {
            InitializeComponent();
        }

        private void lblCostTree_Click(object sender, System.EventArgs e)
        {
            // Any row returned by the journal query blocks the deletion: the message says the
            // journal is not empty and the handler returns before any prompt.
            if (del.Chek_journal_to_delete().Rows.Count > 0)
            {
                ok.lblText.Text = "اليومية ليست فارغة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            // A new frmTowBtn for each prompt, so the select value tested below belongs to this
            // dialog and not to an earlier click.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ بطاقات مركز الكلفة ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // The second prompt asks whether to undo the deletion. delete_cost_tree runs only
                // when that prompt does not return select 1, so the user accepts the warning and
                // then declines the undo.
                btn.Close();
                btn = new frmTowBtn();
                btn.lblText.Text = "التراجع عن عملية الحذف ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1)
                {
                    del.delete_cost_tree();
                }
            }
        }

        private void label2_Click(object sender, System.EventArgs e)
        {
            // Same journal gate and two-prompt sequence as the cost-center handler, ending in
            // delete_prj_tree for project cards.
            if (del.Chek_journal_to_delete().Rows.Count > 0)
            {
                ok.lblText.Text = "اليومية ليست فارغة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ بطاقات المشاريع ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                btn.Close();
                btn = new frmTowBtn();
                btn.lblText.Text = "التراجع عن عملية الحذف ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1)
                {
                    del.delete_prj_tree();
                }
            }
        }

        private void lblDelyBook_Click(object sender, System.EventArgs e)
        {
            // Only opens frmSelectBook with voucher "DelyIn"; nothing is deleted in this handler
            // itself.
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "DelyIn";
            fsb.ShowDialog();
        }

        private void lblAllDelyBook_Click(object sender, System.EventArgs e)
        {
            // One prompt and no journal check; select 1 empties the receipt-voucher books in bulk
            // through delete_DelyIn_Book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_DelyIn_Book("");
            }
        }

        private void lblSupInvo_Click(object sender, System.EventArgs e)
        {
            // Supplier invoices are emptied in bulk after one prompt, also without the journal
            // check.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ فواتير المورديين بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_SupInvo();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places five labels on a fixed-size, right-to-left dialog with no minimize or maximize
        /// box, and wires each label to its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.lblCostTree = new System.Windows.Forms.Label();
            this.lblAllDelyBook = new System.Windows.Forms.Label();
            this.lblDelyBook = new System.Windows.Forms.Label();
            this.lblSupInvo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(97, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 17);
            this.label2.TabIndex = 31;
            this.label2.Text = "تفريغ جماعي لبطاقات المشاريع";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // lblCostTree
            // 
            this.lblCostTree.AutoSize = true;
            this.lblCostTree.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblCostTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCostTree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCostTree.Location = new System.Drawing.Point(97, 132);
            this.lblCostTree.Name = "lblCostTree";
            this.lblCostTree.Size = new System.Drawing.Size(172, 17);
            this.lblCostTree.TabIndex = 30;
            this.lblCostTree.Text = "تفريغ جماعي لبطاقات مركز الكلفة";
            this.lblCostTree.Click += new System.EventHandler(this.lblCostTree_Click);
            // 
            // lblAllDelyBook
            // 
            this.lblAllDelyBook.AutoSize = true;
            this.lblAllDelyBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllDelyBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllDelyBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllDelyBook.Location = new System.Drawing.Point(172, 41);
            this.lblAllDelyBook.Name = "lblAllDelyBook";
            this.lblAllDelyBook.Size = new System.Drawing.Size(182, 17);
            this.lblAllDelyBook.TabIndex = 38;
            this.lblAllDelyBook.Text = "تفريغ جماعي لدفاتر سندات الاستلام";
            this.lblAllDelyBook.Click += new System.EventHandler(this.lblAllDelyBook_Click);
            // 
            // lblDelyBook
            // 
            this.lblDelyBook.AutoSize = true;
            this.lblDelyBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblDelyBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelyBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDelyBook.Location = new System.Drawing.Point(25, 41);
            this.lblDelyBook.Name = "lblDelyBook";
            this.lblDelyBook.Size = new System.Drawing.Size(109, 17);
            this.lblDelyBook.TabIndex = 37;
            this.lblDelyBook.Text = "دفاتر سندات الاستلام";
            this.lblDelyBook.Click += new System.EventHandler(this.lblDelyBook_Click);
            // 
            // lblSupInvo
            // 
            this.lblSupInvo.AutoSize = true;
            this.lblSupInvo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblSupInvo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSupInvo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSupInvo.Location = new System.Drawing.Point(97, 112);
            this.lblSupInvo.Name = "lblSupInvo";
            this.lblSupInvo.Size = new System.Drawing.Size(163, 17);
            this.lblSupInvo.TabIndex = 39;
            this.lblSupInvo.Text = "تفريغ جماعي لفواتير المورديين";
            this.lblSupInvo.Click += new System.EventHandler(this.lblSupInvo_Click);
            // 
            // frmDeleteCont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 270);
            this.Controls.Add(this.lblSupInvo);
            this.Controls.Add(this.lblAllDelyBook);
            this.Controls.Add(this.lblDelyBook);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCostTree);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteCont";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تفريغ محاسبة المقاولات";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
