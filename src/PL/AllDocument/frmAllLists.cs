/*
 * Defines the concrete browse lists on top of frmAllDocList, each tied to one DocumentBrows query.
 * Every class keeps one shared form in its static frm field. Its accessor builds a new form when
 * the field is null or disposed. The constructor registers the form only when no live one is held.
 * Each Fill override passes the visible filter boxes, the sort code from getSortby and, on most
 * lists, the frozen switch, with fixed empty strings or false for arguments that have no box.
 * frmAllDely serves four voucher kinds, chosen through get_list before a search.
 */
using System.Data;

namespace ALTENIX.PL.AllDocument
{
    /// <summary>
    /// استعراض سندات القيد: DocumentBrows reads its filter boxes through get_all_ent, the instance the menu opens.
    /// </summary>
    public class frmAllEnt : frmAllDocList
    {
        /// <summary>
        /// The shared form that the accessor returns. It is null until the first form is built and
        /// is replaced only once the held one is disposed.
        /// </summary>
        public static frmAllEnt frm;
        public static frmAllEnt get_all_ent
        {
            get
            {
                // Example: once the user closes the list, IsDisposed is true, so the next call
                // builds a fresh form with the base defaults (both posting switches ticked, sorted
                // by number).
                if (frm == null || frm.IsDisposed) frm = new frmAllEnt();
                return frm;
            }
        }

        public frmAllEnt() : base("استعراض سندات القيد", "AllEnt")
        {
            // Registers only when no live form is held. A second form built directly while the
            // menu's form is open still works, but the shared field keeps pointing at the first
            // one.
            if (frm == null || frm.IsDisposed) frm = this;
            // The journal entry list takes no product or project filter. hide also hides each
            // box's label, which is the control just before it in the filter panel.
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            // Arguments follow the query's parameter order, not the panel order: book, period,
            // details, month, number range, account, document, amount, then the sort code (0 date,
            // 1 number, 2 name) and the frozen switch.
            return acc.all_ent_gen(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول إشعارات القبض: DocumentBrows reads its filter boxes through get_all_rec, the instance the menu opens.
    /// </summary>
    public class frmAllRecNot : frmAllDocList
    {
        public static frmAllRecNot frm;
        public static frmAllRecNot get_all_rec
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllRecNot();
                return frm;
            }
        }

        public frmAllRecNot() : base("جدول إشعارات القبض", "AllRecNot")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            // Same arguments in the same order as the journal entry list, sent to the receipt
            // notices query.
            return acc.all_rec_not_gen_gen(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول إشعارات الصرف: DocumentBrows reads its filter boxes through get_all_pay, the instance the menu opens.
    /// </summary>
    public class frmAllPayNot : frmAllDocList
    {
        public static frmAllPayNot frm;
        public static frmAllPayNot get_all_pay
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllPayNot();
                return frm;
            }
        }

        public frmAllPayNot() : base("جدول إشعارات الصرف", "AllPayNot")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            return acc.all_pay_not_gen(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// استعراض الاشعارات المدينة: DocumentBrows reads its filter boxes through get_all_rec, the instance the menu opens.
    /// </summary>
    public class frmAllDebitNot : frmAllDocList
    {
        public static frmAllDebitNot frm;
        /// <summary>
        /// This accessor has the same name as the receipt list's, but it reads this class's own
        /// static field, so the two lists never share a form.
        /// </summary>
        public static frmAllDebitNot get_all_rec
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllDebitNot();
                return frm;
            }
        }

        public frmAllDebitNot() : base("استعراض الاشعارات المدينة", "AllDebitNot")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            return acc.all_Debit_not_gen_gen(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// استعراض الاشعارات الدائنة: DocumentBrows reads its filter boxes through get_all_rec, the instance the menu opens.
    /// </summary>
    public class frmAllCreditNot : frmAllDocList
    {
        public static frmAllCreditNot frm;
        public static frmAllCreditNot get_all_rec
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllCreditNot();
                return frm;
            }
        }

        public frmAllCreditNot() : base("استعراض الاشعارات الدائنة", "AllCreditNot")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            return acc.all_Credit_not_gen_gen(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول سندات الشيكات الواردة: DocumentBrows reads its filter boxes through get_all_rec, the instance the menu opens.
    /// </summary>
    public class frmAllchicIn : frmAllDocList
    {
        public static frmAllchicIn frm;
        public static frmAllchicIn get_all_rec
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllchicIn();
                return frm;
            }
        }

        public frmAllchicIn() : base("جدول سندات الشيكات الواردة", "AllChicIn")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            // Six arguments are fixed at false because no box on this list sets them. The frozen
            // switch is the only check state read from the form.
            return acc.all_CheckIn(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, false, false, false, false, false, false, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول سندات التحرير: DocumentBrows reads its filter boxes through get_all_rec, the instance the menu opens.
    /// </summary>
    public class frmAllChicOut : frmAllDocList
    {
        public static frmAllChicOut frm;
        public static frmAllChicOut get_all_rec
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllChicOut();
                return frm;
            }
        }

        public frmAllChicOut() : base("جدول سندات التحرير", "AllChicOut")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrd, txtPrj);
        }

        protected override DataTable Fill()
        {
            // Same fixed arguments as the incoming cheques list, sent to the outgoing cheques
            // query.
            return acc.all_CheckOut(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, false, false, false, false, false, false, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول فواتير المبيع: DocumentBrows reads its filter boxes through get_all_sales, the instance the menu opens.
    /// </summary>
    public class frmAllSalesInvo : frmAllDocList
    {
        public static frmAllSalesInvo frm;
        public static frmAllSalesInvo get_all_sales
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllSalesInvo();
                return frm;
            }
        }

        public frmAllSalesInvo() : base("جدول فواتير المبيع", "AllSales")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            // Only the project box is hidden here, so the product filter is passed. chkRows1 is
            // made visible on this list alone.
            hide(txtPrj);
            chkRows1.Visible = true;
        }

        protected override DataTable Fill()
        {
            // txtPrd goes in as the twelfth argument. The query's other filters get fixed empty
            // strings and false, and one more empty string follows the frozen switch.
            return acc.all_sales_invo_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, "", txtPrd.Text, "", "", "", "", "", false, false, false, false, false, getSortby(), chkFreez.Checked, "");
        }
    }

    /// <summary>
    /// جدول مرتجعات المبيع: DocumentBrows reads its filter boxes through get_all_sales, the instance the menu opens.
    /// </summary>
    public class frmAllSreturn : frmAllDocList
    {
        public static frmAllSreturn frm;
        public static frmAllSreturn get_all_sales
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllSreturn();
                return frm;
            }
        }

        public frmAllSreturn() : base("جدول مرتجعات المبيع", "AllSreturn")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrj);
        }

        protected override DataTable Fill()
        {
            // Same shape as the two purchase lists: an empty string, then the product box, then
            // the sort code and the frozen switch.
            return acc.all_Sreturn_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, "", txtPrd.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول فواتير الشراء: DocumentBrows reads its filter boxes through get_all_pruch, the instance the menu opens.
    /// </summary>
    public class frmAllPruchInvo : frmAllDocList
    {
        public static frmAllPruchInvo frm;
        public static frmAllPruchInvo get_all_pruch
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllPruchInvo();
                return frm;
            }
        }

        public frmAllPruchInvo() : base("جدول فواتير الشراء", "AllPruch")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrj);
        }

        protected override DataTable Fill()
        {
            return acc.all_pruch_invo_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, "", txtPrd.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول مرتجعات الشراء: DocumentBrows reads its filter boxes through get_all_pruch, the instance the menu opens.
    /// </summary>
    public class frmAllPreturn : frmAllDocList
    {
        public static frmAllPreturn frm;
        public static frmAllPreturn get_all_pruch
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllPreturn();
                return frm;
            }
        }

        public frmAllPreturn() : base("جدول مرتجعات الشراء", "AllPreturn")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            hide(txtPrj);
        }

        protected override DataTable Fill()
        {
            return acc.all_Preturn_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, "", txtPrd.Text, getSortby(), chkFreez.Checked);
        }
    }

    /// <summary>
    /// جدول سندات التسليم: DocumentBrows reads its filter boxes through get_all_dely, the instance the menu opens.
    /// </summary>
    public class frmAllDely : frmAllDocList
    {
        public static frmAllDely frm;
        public static frmAllDely get_all_dely
        {
            get
            {
                if (frm == null || frm.IsDisposed) frm = new frmAllDely();
                return frm;
            }
        }

        /// <summary>
        /// The documents listed: "Dely" delivery notes, "SalesOrder", "PurchasOrder" or "Qutation"
        /// (their lists read the same filter boxes).
        /// </summary>
        public string Voucher = "Dely";

        public frmAllDely() : base("جدول سندات التسليم", "AllDely")
        {
            if (frm == null || frm.IsDisposed) frm = this;
            // None of the four voucher queries takes a posting or frozen argument, so those
            // switches are hidden. The invoiced switch is shown for the default delivery list.
            hide(ChkPost, ChkUnPost, chkFreez);
            chkChecked.Visible = true;
        }

        /// <summary>
        /// The shared list, set to list voucher's documents under title.
        /// </summary>
        public static frmAllDely get_list(string voucher, string title)
        {
            // Reuses the shared form, so opening sales orders after delivery notes replaces the
            // voucher, title and rows instead of opening a second window.
            frmAllDely list = get_all_dely;
            // Only Voucher and the title change. tab stays "AllDely" and Name stays the class
            // name, so marks and the name sent with a print stay the same whichever voucher is
            // listed.
            list.Voucher = voucher;
            // Text is set as well as the label because load_list rebuilds the label from Text,
            // e.g. title + " - لا يوجد سجلات للبحث المحدد" when no rows come back.
            list.Text = list.lblTitle.Text = title;
            // Only delivery notes and sales orders take the invoiced switch, which matches the two
            // Fill branches that read chkChecked.
            list.chkChecked.Visible = voucher == "Dely" || voucher == "SalesOrder";
            // Drops the previous voucher's rows so that none show under the new title until Search
            // runs.
            list.dataGridView1.DataSource = null;
            return list;
        }

        protected override DataTable Fill()
        {
            // Any Voucher other than the three named values, including the default "Dely", falls
            // through to the delivery query.
            if (Voucher == "SalesOrder")
                return acc.all_SalesOrder_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, txtPrj.Text, "", "", chkChecked.Checked, txtPrd.Text, "", false, getSortby());
            // Purchase orders and quotations take neither the invoiced nor the frozen switch. They
            // pass the project and product boxes among fixed empty strings.
            if (Voucher == "PurchasOrder")
                return acc.all_PurchasOrder_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, txtPrj.Text, "", "", txtPrd.Text, "", getSortby());
            if (Voucher == "Qutation")
                return acc.all_Qutation_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, txtPrj.Text, "", "", txtPrd.Text, "", getSortby());
            // The delivery query takes the invoiced switch and the product box, and ends with
            // fixed empty strings and five false values.
            return acc.all_dely_selected(txtBookNo.Text, dtpFrom.Value, dtpTo.Value, txtDeteles.Text, txtMonth.Text, txtNo1.Text, txtNo2.Text, txtAccID.Text, txtDoc.Text, txtAmount.Text, txtPrj.Text, "", "", chkChecked.Checked, txtPrd.Text, "", getSortby(), "", "", "", "", "", false, false, false, false, false);
        }
    }
}
