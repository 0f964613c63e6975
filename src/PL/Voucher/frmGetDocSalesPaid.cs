/*
 * Shows, in a grid, the table that DocumentBrows.getSalesPaidDoc returns for the value in Doc, so
 * Doc must be set before the form loads. Load appends one empty row, binds the table and turns off
 * column sorting. CellPainting then draws header cells, 1-based row numbers and the trailing empty
 * row as a blank footer band. Double-clicking a data row passes its second column's value to
 * searchDoc.search_doc and closes the dialog. Double-clicking a header opens frmColumnsSearch on
 * that column, and right-clicking offers a column sum through Gen.col_sum.
 */
using ALTENIX.BL;
using ALTENIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
	public class frmGetDocSalesPaid : Form
	{
		/// <summary>
		/// Read only in Load, where it is passed unchanged to getSalesPaidDoc.
		/// </summary>
		public string Doc = "";
		private DataTable dt = new DataTable();
		private DocumentBrows docBR = new DocumentBrows();
		private IContainer components = null;

		public Label lblTitle;

		private Button btnCancel;

		public DataGridView dataGridView1;
		private ContextMenuStrip contextMenuStrip2;
		private ToolStripMenuItem btnSumCol;

		public frmGetDocSalesPaid()
		{
			InitializeComponent();
			// DoubleBuffered is a protected Control property, so reflection is needed to set it on
			// the grid; it reduces flicker from the custom cell painting.
			typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
		}

		private void resize_dgv(DataGridView dgv)
		{
			if (dgv.ColumnCount == 0)
			{
				return;
			}
			else
			{
				// With sorting off, the empty row appended in Load stays last, which CellPainting
				// relies on when it treats the final row as the footer.
				foreach (DataGridViewColumn dataGridViewColumn in dgv.Columns)
				{
					dataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
		}

		private void frmGetDocSalesPaid_Load(object sender, EventArgs e)
		{
			BringToFront();
			Focus();
			KeyPreview = true;
			Cursor.Current = Cursors.WaitCursor;
			dt = docBR.getSalesPaidDoc(Doc);
			// Adds the empty footer row: if the query returns 3 rows, the grid holds 4, and
			// CellPainting draws row index 3 as a blank band.
			dt.Rows.Add(new object[0]);
			dataGridView1.DataSource = dt;
			resize_dgv(dataGridView1);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmGetDocSalesPaid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void dataGridView1_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				int index_del = dataGridView1.Columns[e.ColumnIndex].Index;
				frmColumnsSearch frmColumnsSearch = new frmColumnsSearch();
				if (dataGridView1.Columns[index_del].ReadOnly)
				{
					frmColumnsSearch.enable_replace = 1;
				}
				frmColumnsSearch.lblColName.Text = dataGridView1.Columns[e.ColumnIndex].HeaderText;
				frmColumnsSearch.dgv = dataGridView1;
				if (dataGridView1.CurrentCell != null) frmColumnsSearch.selectedRow = dataGridView1.CurrentCell.RowIndex;
				frmColumnsSearch.col = dataGridView1.Columns[e.ColumnIndex].Index;
				// Closes any frmColumnsSearch that is already open, so only the new one stays on
				// screen.
				Form form = Application.OpenForms["frmColumnsSearch"];
				if (form != null)
				{
					form.Close();
				}
				frmColumnsSearch.Show(this);
			}
		}

		private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (dataGridView1 == null)
			{
				return;
			}
			else
			{
				StringFormat stringFormat = new StringFormat();
				stringFormat.Trimming = StringTrimming.Word;
				stringFormat.FormatFlags = (StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip);
				stringFormat.Alignment = StringAlignment.Center;
				SolidBrush solidBrush = new SolidBrush(Color.Black);
				int num = e.CellBounds.X;
				int num2 = e.CellBounds.Y;
				int width = e.CellBounds.Width;
				int height = e.CellBounds.Height;
				RectangleF layoutRectangle = new RectangleF(num, num2 + 5, width, height);
				Pen pen = new Pen(dataGridView1.GridColor, 1f);
				// Starting at -1 takes in the top-left corner cell, which gets only the background
				// and border and no header text.
				for (int i = -1; i < dataGridView1.ColumnCount; i++)
				{
					if (e.RowIndex < 0 && e.ColumnIndex == i)
					{
						Font font = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
						e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
						if (i != -1)
						{
							e.Graphics.DrawString(dataGridView1.Columns[i].HeaderText, font, solidBrush, layoutRectangle, stringFormat);
						}
						e.Graphics.DrawRectangle(pen, num, num2, width, height);
						e.Handled = true;
						solidBrush.Dispose();
					}
				}
				// Stopping before RowCount - 1 leaves the footer row unnumbered, so n data rows
				// are numbered 1 to n.
				for (int j = 0; j < dataGridView1.RowCount - 1; j++)
				{
					if (e.RowIndex == j && e.ColumnIndex == -1)
					{
						Font font3 = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
						SolidBrush brush5 = new SolidBrush(Color.Black);
						e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
						e.Graphics.DrawString((j + 1).ToString(), font3, brush5, e.CellBounds, stringFormat);
						e.Handled = true;
						brush5.Dispose();
					}
				}
				// Every cell of the last row, including its row header, gets the background image
				// and a border but no text; Handled suppresses the default painting.
				if (e.RowIndex != dataGridView1.Rows.Count - 1)
				{
					return;
				}
				else
				{
					Font font4 = new Font("Times New Roman", 11f, FontStyle.Bold, GraphicsUnit.Point);
					SolidBrush brush6 = new SolidBrush(Color.Black);
					e.Graphics.DrawImage(Resources.ColuomBackGround, e.CellBounds);
					e.Graphics.DrawRectangle(pen, num, num2, width, height);
					e.Handled = true;
					brush6.Dispose();
					return;
				}
			}
		}

		private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex != -1)
			{
				searchDoc searchDoc = new searchDoc();
				// The value in column index 1 of the current row is the key passed to search_doc.
				searchDoc.search_doc(dataGridView1.CurrentRow.Cells[1].Value.ToString(), this);
				Close();
			}
		}

		private void btnSumCol_Click(object sender, EventArgs e)
		{
			new Gen().col_sum(dataGridView1);
		}

		private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
		{
			if (dataGridView1.Rows.Count != 0)
			{
				if (e.Button == MouseButtons.Right)
				{
					// Load always adds a row, so after loading the count check passes and
					// right-click opens the menu at the screen cursor position.
					contextMenuStrip2.Show(Control.MousePosition);
				}
				return;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGetDocSalesPaid));
			lblTitle = new Label();
			btnCancel = new Button();
			dataGridView1 = new DataGridView();
			contextMenuStrip2 = new ContextMenuStrip(components);
			btnSumCol = new ToolStripMenuItem();
			((ISupportInitialize)dataGridView1).BeginInit();
			contextMenuStrip2.SuspendLayout();
			base.SuspendLayout();
			lblTitle.BorderStyle = BorderStyle.FixedSingle;
			lblTitle.Location = new Point(3, 52);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(841, 31);
			lblTitle.TabIndex = 250;
			lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			btnCancel.BackgroundImage = Resources.yes3;
			btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
			btnCancel.ImeMode = ImeMode.NoControl;
			btnCancel.Location = new Point(302, 405);
			btnCancel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(247, 31);
			btnCancel.TabIndex = 249;
			btnCancel.Text = "انسحاب";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += delegate(object param0, EventArgs param1)
			{
				btnCancel_Click(param0, param1);
			};
			dataGridView1.AllowUserToAddRows = false;
			dataGridViewCellStyle.BackColor = Color.White;
			dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridView1.BackgroundColor = SystemColors.ButtonFace;
			dataGridView1.ColumnHeadersHeight = 30;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = Color.LightSteelBlue;
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
			dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
			dataGridView1.Location = new Point(3, 86);
			dataGridView1.RowTemplate.Height = 34;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.ReadOnly = true;
			dataGridView1.RightToLeft = RightToLeft.Yes;
			dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView1.Size = new Size(841, 296);
			dataGridView1.TabIndex = 245;
			dataGridView1.CellMouseDoubleClick += delegate(object param0, DataGridViewCellMouseEventArgs param1)
			{
				dataGridView1_CellMouseDoubleClick(param0, param1);
			};
			dataGridView1.CellPainting += delegate(object param0, DataGridViewCellPaintingEventArgs param1)
			{
				dataGridView1_CellPainting(param0, param1);
			};
			dataGridView1.ColumnHeaderMouseDoubleClick += delegate(object param0, DataGridViewCellMouseEventArgs param1)
			{
				dataGridView1_ColumnHeaderMouseDoubleClick(param0, param1);
			};
			dataGridView1.MouseClick += delegate(object param0, MouseEventArgs param1)
			{
				dataGridView1_MouseClick(param0, param1);
			};
			contextMenuStrip2.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold);
			contextMenuStrip2.Items.AddRange(new ToolStripItem[1] { btnSumCol });
			contextMenuStrip2.Name = "contextMenuStrip1";
			contextMenuStrip2.RightToLeft = RightToLeft.Yes;
			contextMenuStrip2.Size = new Size(306, 26);
			btnSumCol.Image = (Image)resources.GetObject("btnSumCol.Image");
			btnSumCol.ImageAlign = ContentAlignment.MiddleRight;
			btnSumCol.Name = "btnSumCol";
			btnSumCol.Size = new Size(305, 22);
			btnSumCol.Text = "مجموع الصفوف المحددة ضمن العامود الحالي";
			btnSumCol.TextAlign = ContentAlignment.MiddleLeft;
			btnSumCol.Click += delegate(object param0, EventArgs param1)
			{
				btnSumCol_Click(param0, param1);
			};
			base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(847, 444);
			base.Controls.Add(lblTitle);
			base.Controls.Add(btnCancel);
			base.Controls.Add(dataGridView1);
			base.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmGetDocSalesPaid";
			base.RightToLeft = RightToLeft.Yes;
			base.RightToLeftLayout = true;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += delegate(object param0, EventArgs param1)
			{
				frmGetDocSalesPaid_Load(param0, param1);
			};
			KeyDown += delegate(object param0, KeyEventArgs param1)
			{
				frmGetDocSalesPaid_KeyDown(param0, param1);
			};
			((ISupportInitialize)dataGridView1).EndInit();
			contextMenuStrip2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
