using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALTENIX.BL;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// The project payment's state (its book's payments dt, the shown one position, its table of
    /// side entries dt1, the project's details prjdt, edit while a payment is open for editing) and
    /// the switch between browsing and editing, as on the sibling vouchers (frmQutation, frmPayNot):
    /// editing reserves the payment for this machine (DocRes "PaymentID") and unlocks its fields.
    /// </summary>
    public partial class frmPrjPayment : Form
    {
        private System.ComponentModel.IContainer components = null;
        Gen gen = new Gen();
        Gen book = new Gen();
        Gen set1 = new Gen();
        PrjPayment acc = new PrjPayment();
        Coast cst = new Coast();
        Project prj = new Project();
        records rec = new records();
        Tax tax = new Tax();
        EinvoiceCls Einvoice = new EinvoiceCls();
        DataTable dt = new DataTable();
        DataTable dt1 = new DataTable();
        DataTable prjdt = new DataTable();
        DataTable Point_DT = new DataTable();
        public int mode = 0;
        public int position = 0;
        public int edit = 0;
        int stopCol = 0;
        int AmtSelected = 0;
        double Amt1, Amt2, Amt3, Amt4, Amt5, Amt6, Amt7;
        string PrintMode = "";
        public bool printGroup = false;

        public frmPrjPayment()
        {
            InitializeComponent();
        }

        /// <summary>Editing: the payment is reserved, its fields and save on, browsing off.</summary>
        private void enable_btn()
        {
            edit = 1;
            if (tabControl1.SelectedIndex != 0) tabControl1.SelectedIndex = 0;
            gen.DocRes(txtLastIntID.Text, "PaymentID", true);
            btnNew.Enabled = btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = btnBook.Enabled = false;
            btnNext.Enabled = btnBack.Enabled = btnfirstest.Enabled = btnLastest.Enabled = txtPosition.Enabled = false;
            btnPost.Enabled = btnReload.Enabled = false;
            btnSave.Enabled = true;
            btnPrj.Enabled = btnSearchCost.Enabled = btnTax.Enabled = btnOrgin.Enabled = btnTaxType.Enabled = true;
            btnDelRow.Enabled = btnDuplicate.Enabled = btnDuplicateAll.Enabled = btnInertRow.Enabled = btnMoveUp.Enabled = btnMoveDown.Enabled = true;
            dtpDate.Enabled = txtRemarks.Enabled = txtDeteles.Enabled = true;
            BackColor = tabPage1.BackColor = Color.White;
        }

        /// <summary>Browsing: the reservation is released, the fields locked, browsing on.</summary>
        private void Disable_btn()
        {
            edit = 0;
            gen.DocRes(txtLastIntID.Text, "PaymentID", false);
            btnNew.Enabled = btnBook.Enabled = btnReload.Enabled = true;
            btnEdit.Enabled = btnDelete.Enabled = btnPrint.Enabled = btnPost.Enabled = dt.Rows.Count > 0;
            txtPosition.Enabled = true;
            btnSave.Enabled = false;
            btnPrj.Enabled = btnSearchCost.Enabled = btnTax.Enabled = btnOrgin.Enabled = btnTaxType.Enabled = false;
            btnDelRow.Enabled = btnDuplicate.Enabled = btnDuplicateAll.Enabled = btnInertRow.Enabled = btnMoveUp.Enabled = btnMoveDown.Enabled = false;
            dtpDate.Enabled = txtRemarks.Enabled = txtDeteles.Enabled = false;
            BackColor = tabPage1.BackColor = SystemColors.ButtonFace;
        }
    }
}
