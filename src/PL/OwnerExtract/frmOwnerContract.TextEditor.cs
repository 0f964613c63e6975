/*
 * Backs the rich-text editing parts of the owner contract form: formatting buttons, edit menu
 * commands, loading and saving contract terms, a second box of default terms, an account lookup
 * and a full-screen toggle for the grid. Formatting handlers write into rtbMainForm1 and return
 * early while edit is 0. UpdateDisplay reads the selection back into the bold, italic, underline
 * and alignment controls. Files whose extension is exactly .rtf load straight into a RichTextBox,
 * and other files pass through a hidden Word instance and the clipboard. Errors and confirmations
 * go through the shared frmOK and frmTowBtn dialog instances.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using ALTENIX.BL;

namespace ALTENIX.PL.OwnerExtract {
    public partial class frmOwnerContract : Form {

        #region دوال
        /// <summary>
        /// Mirrors the current selection's font style and alignment into the toolbar controls. It
        /// returns false without touching them when SelectionFont is null, which RichTextBox
        /// reports when the selection spans more than one font. For example, a Bold|Underline
        /// selection has style value 1|4 = 5, so the bold and underline boxes are checked and
        /// italic is cleared.
        /// </summary>
        private bool UpdateDisplay() {
            FontStyle oStyle = FontStyle.Regular;

            if (rtbMainForm1.SelectionFont == null) {
                return false;
            }
            oStyle = rtbMainForm1.SelectionFont.Style;

            // Each flag is tested with a bitwise AND, so several styles can show as checked at
            // once.
            if ((oStyle & FontStyle.Bold) > 0) {
                cbMainFormBold.Checked = true;
            } else {
                cbMainFormBold.Checked = false;
            }
            if ((oStyle & FontStyle.Italic) > 0) {
                cbmainFormItalic.Checked = true;
            } else {
                cbmainFormItalic.Checked = false;
            }
            if ((oStyle & FontStyle.Underline) > 0) {
                cb2MainFormUnderline.Checked = true;
            } else {
                cb2MainFormUnderline.Checked = false;
            }
            // Only Left and Center are tested, so the remaining alignment, Right, selects the
            // right-align button.
            if (rtbMainForm1.SelectionAlignment == HorizontalAlignment.Left) {
                rbMainFormLeft.Checked = true;
            } else if (rtbMainForm1.SelectionAlignment == HorizontalAlignment.Center) {
                rbMainFormCenter.Checked = true;
            } else {
                rbMainFormRight.Checked = true;
            }

            // A selected embedded object such as an image gets the move cursor, and text
            // selections keep the default cursor.
            if (rtbMainForm1.SelectionType == RichTextBoxSelectionTypes.Object)
                rtbMainForm1.Cursor = Cursors.SizeAll;
            else
                rtbMainForm1.Cursor = Cursors.Default;
            return true;
        }
        /// <summary>
        /// Opens the color dialog cdwt preset to the selection's current color and applies the
        /// picked color only when the user confirms. It then refreshes the toolbar state from the
        /// selection either way.
        /// </summary>
        private void ChangeColor() {
            cdwt.Color = rtbMainForm1.SelectionColor;
            DialogResult res = cdwt.ShowDialog(this);
            if (res == DialogResult.OK) {
                rtbMainForm1.SelectionColor = cdwt.Color;
            }
            UpdateDisplay();
        }
        #endregion

        #region زرار تنسيق
        //محاذاة لليمين
        private void Right_Click(object sender, EventArgs e) {
            // Like the other formatting handlers here, nothing happens while edit is 0.
            if (edit == 0) return;
            // The right-align button is checked only for the call to UpdateFontStyle. All three
            // alignment buttons are then cleared, so none stays selected after the click.
            rbMainFormRight.Checked = true;
            UpdateFontStyle();
            rbMainFormRight.Checked = false;
            rbMainFormLeft.Checked = false;
            rbMainFormCenter.Checked = false;
        }
        //محاذاة في الوسط
        private void btnCenter_Click(object sender, System.EventArgs e) {
            if (edit == 0) return;
            // Same checked-then-cleared sequence as Right_Click, here with the center button.
            rbMainFormCenter.Checked = true;
            UpdateFontStyle();
            rbMainFormRight.Checked = false;
            rbMainFormLeft.Checked = false;
            rbMainFormCenter.Checked = false;
        }
        //محاذاة لليسار
        private void btnLeft_Click(object sender, System.EventArgs e) {
            if (edit == 0) return;
            // Same checked-then-cleared sequence as Right_Click, here with the left button.
            rbMainFormLeft.Checked = true;
            UpdateFontStyle();

            rbMainFormRight.Checked = false;
            rbMainFormLeft.Checked = false;
            rbMainFormCenter.Checked = false;
        }
        //خط معين
        private void btnFont_Click(object sender, System.EventArgs e) {
            if (edit == 0) return;
            ChangeFont();
        }
        //يختار لون الخط
        private void toolStripButton1_Click(object sender, System.EventArgs e) {
            if (edit == 0) return;
            ChangeColor();
        }
        //تعداد نقطي
        private void toolStripButton1_Click_1(object sender, System.EventArgs e) {
            if (edit == 0) return;
            // BulletFlag, not the selection's own SelectionBullet, decides whether this click
            // turns bullets on or off. The toggle therefore follows the last click on this button
            // rather than the text under the caret.
            if (BulletFlag == false) {
                // BulletIndentSize is applied before bullets are switched on, and turning them off
                // leaves the indent value as it was.
                rtbMainForm1.BulletIndent = BulletIndentSize;
                rtbMainForm1.SelectionBullet = true;
                BulletFlag = true;
                // Focus goes back to the text box so typing can continue, and rbMainFormBullets
                // mirrors the new state.
                rtbMainForm1.Focus();
                rbMainFormBullets.Checked = true;
            } else {
                BulletFlag = false;
                rtbMainForm1.SelectionBullet = false;
                rtbMainForm1.Focus();
                rbMainFormBullets.Checked = false;
            }
        }
        #endregion

        #region تنسيق نص
        //قائمة بنود النص تراجع
        private void undoToolStripMenuItem1_Click(object sender, EventArgs e) {
            // Edit menu commands act on rtbMainForm1 directly. Unlike the formatting handlers,
            // undo, cut, copy and paste run regardless of edit.
            rtbMainForm1.Undo();
        }
        //قائمة بنود قص النص
        private void cutToolStripMenuItem1_Click(object sender, EventArgs e) {
            rtbMainForm1.Cut();
        }
        //قائمة بنود نسخ النص
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e) {
            rtbMainForm1.Copy();
        }
        //قائمة بنود لصق النص
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) {
            rtbMainForm1.Paste();
        }
        //قائمة بنود مسح النص
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e) {
            if (edit == 0) return;
            // Clear removes all text in the box, not just the selection.
            rtbMainForm1.Clear();
            rtbMainForm1.Focus();
        }
        #endregion

        #region قائمة بنود شروط العقد
        //قائمة بنود فتح ملف
        private void btnOpen_Click(object sender, EventArgs e) {
            if (edit == 0) return;
            openFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            //to open word files
            openFileDialog1.Filter = "Rich Text, Text Files, MS-Word 97-03 Files (*.rtf, *.txt, *.tex, *.doc)" + "|*.rtf;*.txt;*.tex;*.doc";
            openFileDialog1.FilterIndex = 1;
            // Any dialog result except Cancel goes on to load the chosen file.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                Cursor.Current = Cursors.WaitCursor;
                // The extension is compared exactly, so only a lowercase .rtf goes to LoadFile.
                // Every other name, including .txt, .tex, .doc and an upper-case .RTF, is opened
                // through Word.
                string extension = System.IO.Path.GetExtension(openFileDialog1.FileName);
                if (extension == ".rtf") {
                    try {
                        // LoadFile with only a path expects RTF content and throws if the file is
                        // not valid RTF. The catch then shows the shared frmOK dialog with the
                        // message in red.
                        rtbMainForm1.LoadFile(openFileDialog1.FileName);
                    } catch {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                } else {
                    // Word's Open takes COM-style optional arguments, so every unused parameter is
                    // passed Missing.Value. readOnly and isVisible are boxed as objects to fit
                    // that signature.
                    object readOnly = true;
                    object isVisible = true;
                    object missing = System.Reflection.Missing.Value;
                    try {
                        Microsoft.Office.Interop.Word._Application wordApp = new Microsoft.Office.Interop.Word.Application();
                        // Word runs hidden, and the document is opened read-only from the chosen
                        // path.
                        wordApp.Visible = false;
                        object aFile = openFileDialog1.FileName;
                        Microsoft.Office.Interop.Word._Document mydoc = null;
                        mydoc = wordApp.Documents.Open(aFile, Missing.Value, readOnly,
                    Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, isVisible,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                        // The whole document is selected and copied, and its RTF form is read back
                        // from the clipboard into the box. This replaces whatever the clipboard
                        // held before.
                        mydoc.ActiveWindow.Selection.WholeStory();
                        mydoc.ActiveWindow.Selection.Copy();
                        IDataObject data = Clipboard.GetDataObject();
                        rtbMainForm1.Rtf = data.GetData(DataFormats.Rtf).ToString();
                        // Word is closed only after the RTF has been taken from the clipboard.
                        wordApp.Quit(Missing.Value, Missing.Value, Missing.Value);
                    } catch {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }

                }
            }
        }

        //قائمة بنود حفظ كملف
        private void btnSaveFile_Click(object sender, EventArgs e) {
            // SaveFile with only a path writes RTF, whichever filter or extension the user picks.
            saveFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
                try {
                    rtbMainForm1.SaveFile(saveFileDialog1.FileName);
                } catch {
                    frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء حفظ الملف";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }
        #endregion

        #region قائمة بنود شروط العقد الافتراضية
        /// <summary>
        /// Follows the same loading path as btnOpen_Click, but into rtbDifCond and without the edit
        /// check. set_option runs after any accepted file choice, whether the load succeeded or
        /// ended in the error dialog.
        /// </summary>
        private void btnSelectDefCon_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            //to open word files
            openFileDialog1.Filter = "Rich Text, Text Files, MS-Word 97-03 Files (*.rtf, *.txt, *.tex, *.doc)" + "|*.rtf;*.txt;*.tex;*.doc";
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                Cursor.Current = Cursors.WaitCursor;
                string extension = System.IO.Path.GetExtension(openFileDialog1.FileName);
                if (extension == ".rtf") {
                    try {
                        rtbDifCond.LoadFile(openFileDialog1.FileName);
                    } catch {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }
                } else {
                    object readOnly = true;
                    object isVisible = true;
                    object missing = System.Reflection.Missing.Value;
                    try {
                        Microsoft.Office.Interop.Word._Application wordApp = new Microsoft.Office.Interop.Word.Application();
                        wordApp.Visible = false;
                        object aFile = openFileDialog1.FileName;
                        Microsoft.Office.Interop.Word._Document mydoc = null;
                        mydoc = wordApp.Documents.Open(aFile, Missing.Value, readOnly,
                    Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, isVisible,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                        mydoc.ActiveWindow.Selection.WholeStory();
                        mydoc.ActiveWindow.Selection.Copy();
                        IDataObject data = Clipboard.GetDataObject();
                        rtbDifCond.Rtf = data.GetData(DataFormats.Rtf).ToString();
                        wordApp.Quit(Missing.Value, Missing.Value, Missing.Value);
                    } catch {
                        frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء تحميل الملف";
                        frmOK.get_Ok.lblText.ForeColor = Color.Red;
                        frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                        frmOK.get_Ok.ShowDialog();
                    }

                }
                set_option();
            }
        }

        /// <summary>
        /// Saves rtbDifCond as RTF through the same dialog and error handling as btnSaveFile_Click.
        /// </summary>
        private void btnSaveDefCon_Click(object sender, EventArgs e) {
            saveFileDialog1.Filter = "Rich text Files (*.rtf)|*.rtf;*.RTF|Text Files (*.txt, *.tex)|*.txt;*.TXT;*.tex;*.TEX";
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
                try {
                    rtbDifCond.SaveFile(saveFileDialog1.FileName);
                } catch {
                    frmOK.get_Ok.lblText.Text = "حدث خطأ أثناء حفظ الملف";
                    frmOK.get_Ok.lblText.ForeColor = Color.Red;
                    frmOK.get_Ok.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    frmOK.get_Ok.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation through the shared frmTowBtn dialog. Only when its select is 1 is
        /// rtbDifCond cleared and set_option called, so any other answer leaves the default terms
        /// untouched.
        /// </summary>
        private void btnDelDefCon_Click(object sender, EventArgs e) {
            frmTowBtn.get_TowBtn.lblText.Text = "هل تريد فعلا حذف شروط العقد الافتراضية";
            frmTowBtn.get_TowBtn.lblText.ForeColor =Color.Red;
            frmTowBtn.get_TowBtn.lblText.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            frmTowBtn.get_TowBtn.ShowDialog();
            if (frmTowBtn.get_TowBtn.select == 1) {
                rtbDifCond.Clear();
                set_option();
            }

        }
        #endregion

        #region إستدعاءات الدوال
        /// <summary>
        /// Opens the account search in mode 1. When the user picks a row (select 1), it copies the
        /// row's first cell as the account ID and its second as the name.
        /// </summary>
        private void btnSearchHajez_Click_1(object sender, EventArgs e) {
            PL.Account.frmAccNameSearch frm = new PL.Account.frmAccNameSearch();
            frm.mode = 1;
            // A non-empty current ID is stored in Properties.Settings.Default.AccID before the
            // search opens, and an empty box leaves the previous setting in place.
            if (txtHajezAccID.Text != string.Empty) Properties.Settings.Default.AccID = txtHajezAccID.Text;
            frm.ShowDialog();
            if (frm.select == 1) {
                txtHajezAccID.Text = frm.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                txtHajezAccName.Text = frm.dataGridView1.CurrentRow.Cells[1].Value.ToString();
            }
        }

        private void txtHajezAccID_Leave_1(object sender, EventArgs e) {
            // When focus leaves the ID box, an ID for which Search_acc_name returns no rows clears
            // both the ID and the name, so no name stays next to an ID that found nothing.
            if (rec.Search_acc_name(txtHajezAccID.Text).Rows.Count == 0) {
                txtHajezAccID.Clear();
                txtHajezAccName.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Toggles dataGridView1 between its designed bounds and filling its container, with
        /// IsFallScreen recording which state it is in.
        /// </summary>
        private void btnFullSecreen_Click(object sender, EventArgs e) {
            if (IsFallScreen == false) {
                // Size and location are saved before docking, because Fill overwrites them and
                // they are needed to restore the grid.
                dgvW = dataGridView1.Width;
                dgvH = dataGridView1.Height;
                dgvLocX = dataGridView1.Location.X;
                dgvLocY = dataGridView1.Location.Y;
                dataGridView1.Dock = DockStyle.Fill;
                // BringToFront keeps the filled grid above sibling controls that share its
                // container.
                dataGridView1.BringToFront();
                IsFallScreen = true;
                toolTip1.SetToolTip(btnFullSecreen, "الغاء ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_no_full_screen_icon;
            }
            else {
                // Docking is turned off first, because while Dock is Fill the container sets the
                // bounds and the saved size and location would not hold.
                dataGridView1.Dock = DockStyle.None;
                IsFallScreen = false;
                dataGridView1.Size = new Size(dgvW, dgvH);
                dataGridView1.Location = new Point(dgvLocX, dgvLocY);
                toolTip1.SetToolTip(btnFullSecreen, "ملئ الشاشة");
                btnFullSecreen.Image = Properties.Resources.window_full_screen_icon;
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
