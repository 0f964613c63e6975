/*
 * Posts or unposts many documents from one dialog. The caller sets voucher, act and the labels
 * before showing it. Load copies the book's bounds into the range boxes. OK asks the matching
 * business class for the documents that still need to change, then runs that class's per-document
 * posting calls on each key with the wanted state text. Afterwards the caller reads select to
 * learn whether the run finished.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL
{
    /// <summary>
    /// Posts (act "post") or unposts (act "unpost") a range of documents of one book at once. The
    /// caller gives the kind of document (voucher), the book (txtBookNo), the book's first and
    /// last numbers (lblFrom1, lblEntCount) and the captions (lblVoucher, chkAll). The range
    /// defaults to the whole book; chkAll keeps it so. Each document of the range that is not yet
    /// in the wanted state (the document kind's get_..._to_post or ..._Unpost list, document key in
    /// column 0) gets the same calls as posting it from its own screen: its header, its journal
    /// lines and, for stock documents, both sides of its item lines. select is 1 once done.
    /// </summary>
    public class frmPostEnt : Form
    {
        /// <summary>
        /// Reset to 0 on every Load, and set to 1 only after the loop over all documents ends.
        /// </summary>
        public int select = 0;
        /// <summary>
        /// Must match one of the case labels in btnOK_Click exactly; any other value makes OK do
        /// nothing and leaves the dialog open.
        /// </summary>
        public string voucher = "";
        /// <summary>
        /// Any value other than "post" is treated as unposting.
        /// </summary>
        public string act = "post";
        /// <summary>
        /// Set by the sales invoice; the invoices' tax totals are already saved with them, so
        /// posting does not depend on it.
        /// </summary>
        public bool TaxTotal = true;
        public Label lblVoucher, lblFrom1, lblEntCount;
        public TextBox txtBookNo;
        public CheckBox chkAll;
        TextBox txtFrom, txtTo;

        public frmPostEnt()
        {
            lblVoucher = label(12, 10, 366);
            lblVoucher.Font = new Font(Font, FontStyle.Bold);
            label(300, 42, 78).Text = "الدفتر";
            txtBookNo = new TextBox();
            txtBookNo.Location = new Point(212, 38);
            txtBookNo.Width = 80;
            txtBookNo.ReadOnly = true;
            label(300, 72, 78).Text = "أول سند";
            lblFrom1 = label(212, 72, 80);
            label(120, 72, 78).Text = "آخر سند";
            lblEntCount = label(12, 72, 100);
            label(300, 102, 78).Text = "من رقم";
            txtFrom = new TextBox();
            txtFrom.Location = new Point(212, 98);
            txtFrom.Width = 80;
            label(120, 102, 78).Text = "الى رقم";
            txtTo = new TextBox();
            txtTo.Location = new Point(32, 98);
            txtTo.Width = 80;
            chkAll = new CheckBox();
            chkAll.Location = new Point(180, 128);
            chkAll.AutoSize = true;
            chkAll.Checked = true;
            // The range boxes can be typed in only while chkAll is cleared.
            chkAll.CheckedChanged += delegate { txtFrom.Enabled = txtTo.Enabled = !chkAll.Checked; };
            Button btnOK = new Button();
            btnOK.Text = "تنفيذ";
            btnOK.Location = new Point(150, 160);
            btnOK.Size = new Size(88, 30);
            btnOK.Click += new EventHandler(btnOK_Click);
            ClientSize = new Size(390, 202);
            Controls.AddRange(new Control[] { txtBookNo, txtFrom, txtTo, chkAll, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            // Escape closes without running anything, leaving select at 0.
            KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
            Load += new EventHandler(frmPostEnt_Load);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPostEnt";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ترحيل جماعي";
        }

        /// <summary>
        /// Creates a label at the given place and width and adds it to the form, so callers only
        /// set its text.
        /// </summary>
        Label label(int x, int y, int width)
        {
            Label l = new Label();
            l.Location = new Point(x, y);
            l.Width = width;
            Controls.Add(l);
            return l;
        }

        private void frmPostEnt_Load(object sender, EventArgs e)
        {
            select = 0;
            // The range boxes start at the whole book each time the form loads, whatever was typed
            // before.
            txtFrom.Text = lblFrom1.Text;
            txtTo.Text = lblEntCount.Text;
            // Needed because the handler was attached after chkAll was checked, and CheckedChanged
            // fires only on a change. If nobody toggles chkAll, this line is what disables the
            // range boxes.
            txtFrom.Enabled = txtTo.Enabled = !chkAll.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With chkAll cleared, the typed bounds are passed on as trimmed text with no number
            // check. For example, "5" and "9" reach the get method as "5" and "9", and an empty
            // box is passed as an empty string.
            string from = chkAll.Checked ? lblFrom1.Text : txtFrom.Text.Trim();
            string to = chkAll.Checked ? lblEntCount.Text : txtTo.Text.Trim();
            Cursor.Current = Cursors.WaitCursor;
            DataTable docs = null;
            // Filled by the switch with the calls that change one document; d is the document key
            // and s the state text.
            Action<string, string> post = null;
            bool p = act == "post";
            string book = txtBookNo.Text;
            // Each case builds its business object once, picks the post or unpost query, and
            // captures that same object in the lambda, so every document reuses it.
            switch (voucher)
            {
                case "ent": { entvoucher b = new entvoucher(); docs = p ? b.get_ent_to_post(book, from, to) : b.get_ent_to_Unpost(book, from, to); post = (d, s) => { b.post_ent_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "rec": { RecNotVoucher b = new RecNotVoucher(); docs = p ? b.get_rec_to_post(book, from, to) : b.get_rec_to_Unpost(book, from, to); post = (d, s) => { b.post_rec_not_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "pay": { PayNotVoucher b = new PayNotVoucher(); docs = p ? b.get_pay_to_post(book, from, to) : b.get_pay_to_Unpost(book, from, to); post = (d, s) => { b.post_pay_not_no(d, s); b.post_ent_deteles(d, s); }; break; }
                // For both cheque kinds the detail lines are sent before the header, the reverse
                // of the other kinds.
                case "chicin": { ChequeIN b = new ChequeIN(); docs = p ? b.get_chiIn_to_post(book, from, to) : b.get_chiIn_to_Unpost(book, from, to); post = (d, s) => { b.post_checqueIn_deteles(d, s); b.post_chequeIn_no(d, s); }; break; }
                case "chicout": { ChecqueOut b = new ChecqueOut(); docs = p ? b.get_chiOut_to_post(book, from, to) : b.get_chiOut_to_Unpost(book, from, to); post = (d, s) => { b.post_checqueOut_deteles(d, s); b.post_chequeOut_no(d, s); }; break; }
                case "sales": { Sales b = new Sales(); docs = p ? b.get_sales_to_post1(book, from, to) : b.get_sales_to_Unpost(book, from, to); post = (d, s) => { b.post_sales_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "prush": { Pruch b = new Pruch(); docs = p ? b.get_pruch_to_post(book, from, to) : b.get_pruch_to_un_post(book, from, to); post = (d, s) => { b.post_pruch_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "Preturn": { Preturn b = new Preturn(); docs = p ? b.get_Preturn_to_post(book, from, to) : b.get_Preturn_to_un_post(book, from, to); post = (d, s) => { b.post_Preturn_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "Sreturn": { Sreturn b = new Sreturn(); docs = p ? b.get_Sreturn_to_post(book, from, to) : b.get_Sreturn_to_un_post(book, from, to); post = (d, s) => { b.post_Sreturn_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "ServiceVoucher": { ServiceVoucher b = new ServiceVoucher(); docs = p ? b.get_service_voucher_to_post(book, from, to) : b.get_serviceVoucher_to_Unpost(book, from, to); post = (d, s) => { b.post_service_voucher_no(d, s); b.post_ent_deteles(d, s); }; break; }
                case "Prodection": { Prodection b = new Prodection(); docs = p ? b.get_Prodection_to_post(book, from, to) : b.get_Prodection_un_post(book, from, to); post = (d, s) => { b.post_Prodection_no(d, s); b.post_ent_deteles(d, s); }; break; }
                // Stock documents also have their item lines changed twice, with side "0" and side
                // "1", after the header and the journal lines.
                case "Storin": { StorIn b = new StorIn(); docs = p ? b.get_Storin_to_post(book, from, to) : b.get_storin_un_post(book, from, to); post = (d, s) => { b.post_StorIn_no(d, s); b.post_ent_deteles(d, s); b.post_StorIn_deteles(d, s, "0"); b.post_StorIn_deteles(d, s, "1"); }; break; }
                case "Storout": { StorOut b = new StorOut(); docs = p ? b.get_Storout_to_post(book, from, to) : b.get_storout_un_post(book, from, to); post = (d, s) => { b.post_StorOut_no(d, s); b.post_ent_deteles(d, s); b.post_storOut_deteles(d, s, "0"); b.post_storOut_deteles(d, s, "1"); }; break; }
                case "Strans": { STransfer b = new STransfer(); docs = p ? b.get_Strans_to_post(book, from, to) : b.get_Strans_to_un_post(book, from, to); post = (d, s) => { b.post_STransfer_no(d, s); b.post_ent_deteles(d, s); b.post_STransfer_deteles(d, s, "0"); b.post_STransfer_deteles(d, s, "1"); }; break; }
                case "InventorySettlement": { InventorySettlement b = new InventorySettlement(); docs = p ? b.get_InventorySettlement_to_post(book, from, to) : b.get_InventorySettlement_un_post(book, from, to); post = (d, s) => { b.post_InventorySettlement(d, s); b.post_ent_deteles(d, s); b.post_InventorySettlement_deteles(d, s, "0"); b.post_InventorySettlement_deteles(d, s, "1"); }; break; }
                // Unknown kinds return here with nothing queried and select still 0.
                default: return;
            }
            // Every call of the run gets the same state text: مرحل when posting, غير مرحل when
            // unposting.
            string state = p ? "مرحل" : "غير مرحل";
            // Column 0 of each row is the document key. An exception from any call stops the loop:
            // documents before it keep their new state, the rest are untouched, and select stays
            // 0. An empty result skips straight to setting select to 1.
            foreach (DataRow r in docs.Rows) post(r[0].ToString(), state);
            select = 1;
            Close();
        }
    }
}
