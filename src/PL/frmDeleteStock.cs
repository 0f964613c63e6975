/*
 * Empties inventory-accounting data from a fixed, right-to-left dialog of clickable labels through
 * the Gen instance in del. Per-type book labels open frmSelectBook with a voucher key and delete
 * nothing themselves. Bulk labels for a single book type run one delete call after one frmTowBtn
 * prompt returns select 1. Emptying all books, or emptying material cards, needs two prompts: the
 * first must return select 1 and the second, an undo question, must not. Material cards are also
 * blocked while the journal has rows. Escape closes the form because Load turns on KeyPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL
{
    public class frmDeleteStock : Form
    {
        /// <summary>
        /// Business-layer object behind the journal check and every delete call on this form.
        /// </summary>
        private ALTENIX.BL.Gen del = new ALTENIX.BL.Gen();
        private frmTowBtn btn = new frmTowBtn();
        /// <summary>
        /// Message dialog reused for the journal-not-empty notice; its text and colors are set
        /// before each display.
        /// </summary>
        private frmOK ok = new frmOK();
        private System.Windows.Forms.Label lblStockRecord;
        private System.Windows.Forms.Label lblAllPruchBook;
        private System.Windows.Forms.Label lblAllDelyBook;
        private System.Windows.Forms.Label lblAllBook;
        private System.Windows.Forms.Label lblAllSalesBook;
        private System.Windows.Forms.Label lblDelyBook;
        private System.Windows.Forms.Label lblPruchBook;
        private System.Windows.Forms.Label lblSalesBook;
        private System.Windows.Forms.Label lblAllSreturnBook;
        private System.Windows.Forms.Label lblSReturnBook;
        private System.Windows.Forms.Label lblAllPreturnBook;
        private System.Windows.Forms.Label lblPReturnBook;
        private System.ComponentModel.IContainer components = null;

        public frmDeleteStock()
        {
            InitializeComponent();
        }

        private void lblDelyBook_Click(object sender, System.EventArgs e)
        {
            // Sets voucher to "Dely" for the delivery-voucher books. The sibling handlers differ
            // only in the key they pass: "Pruch", "Sales", "SReturn" and "Preturn".
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "Dely";
            fsb.ShowDialog();
        }

        private void lblAllDelyBook_Click(object sender, System.EventArgs e)
        {
            // Single prompt with no journal check; select 1 empties delivery-voucher books through
            // delete_dely_book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_dely_book("");
            }
        }

        private void lblPruchBook_Click(object sender, System.EventArgs e)
        {
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "Pruch";
            fsb.ShowDialog();
        }

        private void lblAllPruchBook_Click(object sender, System.EventArgs e)
        {
            // Same single-prompt pattern, emptying purchase-invoice books through
            // delete_pruch_book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_pruch_book("");
            }
        }

        private void lblSalesBook_Click(object sender, System.EventArgs e)
        {
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "Sales";
            fsb.ShowDialog();
        }

        private void lblAllBook_Click(object sender, System.EventArgs e)
        {
            // Empties books of all five types, guarded by two prompts rather than the one used by
            // each per-type bulk handler.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                // Closes the first prompt before asking the undo question; the deletions below run
                // only if that question does not return select 1.
                btn.Close();
                btn = new frmTowBtn();
                btn.lblText.Text = "التراجع عن عملية الحذف ؟";
                btn.lblText.ForeColor = Color.Black;
                btn.lblText.BackColor = SystemColors.ButtonFace;
                btn.ShowDialog();
                if (btn.select != 1)
                {
                    // Calls run in the order sales, purchase, delivery, sales return, purchase
                    // return. They are separate calls, so if one throws, the ones after it are
                    // skipped and this handler restores none of the earlier ones.
                    del.delete_sales_book("");
                    del.delete_pruch_book("");
                    del.delete_dely_book("");
                    del.delete_Sreturn_Book("");
                    del.delete_Preturn_Book("");
                }
            }
        }

        private void lblAllSalesBook_Click(object sender, System.EventArgs e)
        {
            // Single prompt; select 1 empties sales-invoice books through delete_sales_book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_sales_book("");
            }
        }

        private void lblStockRecord_Click(object sender, System.EventArgs e)
        {
            // Material cards can be emptied only while the journal query returns no rows.
            // Otherwise the ok dialog shows the journal-not-empty message and the handler returns
            // before any prompt.
            if (del.Chek_journal_to_delete().Rows.Count > 0)
            {
                ok.lblText.Text = "اليومية ليست فارغة";
                ok.lblText.ForeColor = Color.Red;
                ok.lblText.BackColor = SystemColors.GradientInactiveCaption;
                ok.ShowDialog();
                return;
            }
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ بطاقات المواد ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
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
                    // Reached only after select 1 on the warning and a non-1 answer to the undo
                    // question.
                    del.delete_all_prd();
                }
            }
        }

        private void frmDeleteStock_Load(object sender, System.EventArgs e)
        {
            // Brings the form forward and focuses it on load. KeyPreview makes the form's KeyDown
            // see keys before the focused label, which the Escape handling depends on.
            this.BringToFront();
            this.Focus();
            this.KeyPreview = true;
        }

        private void frmDeleteStock_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares the whole KeyData, so Escape held together with a modifier such as Shift
            // does not close the form.
            if (e.KeyData == Keys.Escape) this.Close();
        }

        private void lblSReturnBook_Click(object sender, System.EventArgs e)
        {
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "SReturn";
            fsb.ShowDialog();
        }

        private void lblPReturnBook_Click(object sender, System.EventArgs e)
        {
            frmSelectBook fsb = new frmSelectBook();
            fsb.voucher = "Preturn";
            fsb.ShowDialog();
        }

        private void lblAllSreturnBook_Click(object sender, System.EventArgs e)
        {
            // Single prompt; select 1 empties sales-return books through delete_Sreturn_Book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_Sreturn_Book("");
            }
        }

        private void lblAllPreturnBook_Click(object sender, System.EventArgs e)
        {
            // Single prompt; select 1 empties purchase-return books through delete_Preturn_Book.
            btn = new frmTowBtn();
            btn.lblText.Text = "انت على وشك تفريغ الدفاتر بشكل جماعي ولا يمكنك التراجع في حال الموافقة ... متابعة ؟";
            btn.lblText.ForeColor = Color.Red;
            btn.lblText.BackColor = SystemColors.GradientInactiveCaption;
            btn.ShowDialog();
            if (btn.select == 1)
            {
                del.delete_Preturn_Book("");
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose(true), then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds twelve labels, each wired to its Click handler, and hooks Load and KeyDown.
        /// Automatic scaling is off, so the coordinates and sizes stay as written.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStockRecord = new System.Windows.Forms.Label();
            this.lblAllPruchBook = new System.Windows.Forms.Label();
            this.lblAllDelyBook = new System.Windows.Forms.Label();
            this.lblAllBook = new System.Windows.Forms.Label();
            this.lblAllSalesBook = new System.Windows.Forms.Label();
            this.lblDelyBook = new System.Windows.Forms.Label();
            this.lblPruchBook = new System.Windows.Forms.Label();
            this.lblSalesBook = new System.Windows.Forms.Label();
            this.lblAllSreturnBook = new System.Windows.Forms.Label();
            this.lblSReturnBook = new System.Windows.Forms.Label();
            this.lblAllPreturnBook = new System.Windows.Forms.Label();
            this.lblPReturnBook = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStockRecord
            // 
            this.lblStockRecord.AutoSize = true;
            this.lblStockRecord.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblStockRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblStockRecord.Location = new System.Drawing.Point(85, 212);
            this.lblStockRecord.Name = "lblStockRecord";
            this.lblStockRecord.Size = new System.Drawing.Size(150, 17);
            this.lblStockRecord.TabIndex = 47;
            this.lblStockRecord.Text = "تفريغ جماعي لبطاقات المواد";
            this.lblStockRecord.Click += new System.EventHandler(this.lblStockRecord_Click);
            // 
            // lblAllPruchBook
            // 
            this.lblAllPruchBook.AutoSize = true;
            this.lblAllPruchBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllPruchBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllPruchBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllPruchBook.Location = new System.Drawing.Point(161, 65);
            this.lblAllPruchBook.Name = "lblAllPruchBook";
            this.lblAllPruchBook.Size = new System.Drawing.Size(194, 17);
            this.lblAllPruchBook.TabIndex = 37;
            this.lblAllPruchBook.Text = "تفريغ جماعي لدفاتر فواتير المشتريات";
            this.lblAllPruchBook.Click += new System.EventHandler(this.lblAllPruchBook_Click);
            // 
            // lblAllDelyBook
            // 
            this.lblAllDelyBook.AutoSize = true;
            this.lblAllDelyBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllDelyBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllDelyBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllDelyBook.Location = new System.Drawing.Point(161, 83);
            this.lblAllDelyBook.Name = "lblAllDelyBook";
            this.lblAllDelyBook.Size = new System.Drawing.Size(179, 17);
            this.lblAllDelyBook.TabIndex = 36;
            this.lblAllDelyBook.Text = "تفريغ جماعي لدفاتر سندات التسليم";
            this.lblAllDelyBook.Click += new System.EventHandler(this.lblAllDelyBook_Click);
            // 
            // lblAllBook
            // 
            this.lblAllBook.AutoSize = true;
            this.lblAllBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllBook.Location = new System.Drawing.Point(85, 195);
            this.lblAllBook.Name = "lblAllBook";
            this.lblAllBook.Size = new System.Drawing.Size(217, 17);
            this.lblAllBook.TabIndex = 35;
            this.lblAllBook.Text = "تفريغ جماعي لكل الدفاتر محاسبة المخزون";
            this.lblAllBook.Click += new System.EventHandler(this.lblAllBook_Click);
            // 
            // lblAllSalesBook
            // 
            this.lblAllSalesBook.AutoSize = true;
            this.lblAllSalesBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllSalesBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllSalesBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllSalesBook.Location = new System.Drawing.Point(161, 47);
            this.lblAllSalesBook.Name = "lblAllSalesBook";
            this.lblAllSalesBook.Size = new System.Drawing.Size(184, 17);
            this.lblAllSalesBook.TabIndex = 34;
            this.lblAllSalesBook.Text = "تفريغ جماعي لدفاتر فواتير المبيعات";
            this.lblAllSalesBook.Click += new System.EventHandler(this.lblAllSalesBook_Click);
            // 
            // lblDelyBook
            // 
            this.lblDelyBook.AutoSize = true;
            this.lblDelyBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblDelyBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelyBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDelyBook.Location = new System.Drawing.Point(14, 83);
            this.lblDelyBook.Name = "lblDelyBook";
            this.lblDelyBook.Size = new System.Drawing.Size(106, 17);
            this.lblDelyBook.TabIndex = 33;
            this.lblDelyBook.Text = "دفاتر سندات التسليم";
            this.lblDelyBook.Click += new System.EventHandler(this.lblDelyBook_Click);
            // 
            // lblPruchBook
            // 
            this.lblPruchBook.AutoSize = true;
            this.lblPruchBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblPruchBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPruchBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPruchBook.Location = new System.Drawing.Point(14, 65);
            this.lblPruchBook.Name = "lblPruchBook";
            this.lblPruchBook.Size = new System.Drawing.Size(121, 17);
            this.lblPruchBook.TabIndex = 32;
            this.lblPruchBook.Text = "دفاتر فواتير المشتريات";
            this.lblPruchBook.Click += new System.EventHandler(this.lblPruchBook_Click);
            // 
            // lblSalesBook
            // 
            this.lblSalesBook.AutoSize = true;
            this.lblSalesBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblSalesBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSalesBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSalesBook.Location = new System.Drawing.Point(14, 47);
            this.lblSalesBook.Name = "lblSalesBook";
            this.lblSalesBook.Size = new System.Drawing.Size(111, 17);
            this.lblSalesBook.TabIndex = 31;
            this.lblSalesBook.Text = "دفاتر فواتير المبيعات";
            this.lblSalesBook.Click += new System.EventHandler(this.lblSalesBook_Click);
            // 
            // lblAllSreturnBook
            // 
            this.lblAllSreturnBook.AutoSize = true;
            this.lblAllSreturnBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllSreturnBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllSreturnBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllSreturnBook.Location = new System.Drawing.Point(164, 103);
            this.lblAllSreturnBook.Name = "lblAllSreturnBook";
            this.lblAllSreturnBook.Size = new System.Drawing.Size(173, 17);
            this.lblAllSreturnBook.TabIndex = 49;
            this.lblAllSreturnBook.Text = "تفريغ جماعي لدفاتر مرتجع المبيع";
            this.lblAllSreturnBook.Click += new System.EventHandler(this.lblAllSreturnBook_Click);
            // 
            // lblSReturnBook
            // 
            this.lblSReturnBook.AutoSize = true;
            this.lblSReturnBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblSReturnBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSReturnBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSReturnBook.Location = new System.Drawing.Point(17, 103);
            this.lblSReturnBook.Name = "lblSReturnBook";
            this.lblSReturnBook.Size = new System.Drawing.Size(100, 17);
            this.lblSReturnBook.TabIndex = 48;
            this.lblSReturnBook.Text = "دفاتر مرتجع المبيع";
            this.lblSReturnBook.Click += new System.EventHandler(this.lblSReturnBook_Click);
            // 
            // lblAllPreturnBook
            // 
            this.lblAllPreturnBook.AutoSize = true;
            this.lblAllPreturnBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblAllPreturnBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAllPreturnBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllPreturnBook.Location = new System.Drawing.Point(164, 123);
            this.lblAllPreturnBook.Name = "lblAllPreturnBook";
            this.lblAllPreturnBook.Size = new System.Drawing.Size(178, 17);
            this.lblAllPreturnBook.TabIndex = 51;
            this.lblAllPreturnBook.Text = "تفريغ جماعي لدفاتر مرتجع الشراء";
            this.lblAllPreturnBook.Click += new System.EventHandler(this.lblAllPreturnBook_Click);
            // 
            // lblPReturnBook
            // 
            this.lblPReturnBook.AutoSize = true;
            this.lblPReturnBook.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblPReturnBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPReturnBook.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPReturnBook.Location = new System.Drawing.Point(17, 123);
            this.lblPReturnBook.Name = "lblPReturnBook";
            this.lblPReturnBook.Size = new System.Drawing.Size(105, 17);
            this.lblPReturnBook.TabIndex = 50;
            this.lblPReturnBook.Text = "دفاتر مرتجع الشراء";
            this.lblPReturnBook.Click += new System.EventHandler(this.lblPReturnBook_Click);
            // 
            // frmDeleteStock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(370, 265);
            this.Controls.Add(this.lblAllPreturnBook);
            this.Controls.Add(this.lblPReturnBook);
            this.Controls.Add(this.lblAllSreturnBook);
            this.Controls.Add(this.lblSReturnBook);
            this.Controls.Add(this.lblStockRecord);
            this.Controls.Add(this.lblAllPruchBook);
            this.Controls.Add(this.lblAllDelyBook);
            this.Controls.Add(this.lblAllBook);
            this.Controls.Add(this.lblAllSalesBook);
            this.Controls.Add(this.lblDelyBook);
            this.Controls.Add(this.lblPruchBook);
            this.Controls.Add(this.lblSalesBook);
            this.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteStock";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تفريغ محاسبة المخزون";
            this.Load += new System.EventHandler(this.frmDeleteStock_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeleteStock_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
