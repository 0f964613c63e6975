using System.Data;

namespace ALTENIX.PL.AllDocument
{
    /// <summary>
    /// Base of the contracting browse lists (owner contracts, owner extracts, subcontractor extracts):
    /// their filters come from a search options dialog of their own, asked when the list opens and by
    /// Search; the list keeps its sort choice (and the posted / unposted switches of the extracts). A
    /// double-click on a row opens its document ("المستند") through searchDoc.
    /// </summary>
    public abstract class frmAllContractDocs : frmAllDocList
    {
        protected frmAllContractDocs(string title, string tab) : base(title, tab)
        {
            hide(chkDate, dtpFrom, dtpTo, txtMonth, txtBookNo, txtNo1, txtNo2, txtAccID, txtDoc, txtAmount, txtDeteles, txtPrd, txtPrj,
                chkFreez, chkRows, chkselect);
            Shown += delegate { if (ask_options()) load_list(); };
        }
    }

    /// <summary>
    /// The owner contracts list (DocumentBrows.getOwnerContractorList): period, date, month, contract
    /// number, owner and project from the contracts' search options.
    /// </summary>
    public class frmAllOwnerContract : frmAllContractDocs
    {
        public Subcontractor.frmConExtrarctSerachOptions serach = new Subcontractor.frmConExtrarctSerachOptions("المالك");

        public frmAllOwnerContract() : base("استعراض عقود المالكين", "AllOwnerContract")
        {
            hide(ChkPost, ChkUnPost);
            FormClosed += delegate { serach.Dispose(); };
        }

        protected override bool ask_options()
        {
            serach.ShowDialog();
            return serach.select;
        }

        protected override DataTable Fill()
        {
            return acc.getOwnerContractorList(serach.DtpSpFrom.Value, serach.DtpSpTo.Value, serach.dtpDate.Value, serach.txtMonth.Text,
                serach.txtContNo.Text, serach.txtContractID.Text, serach.txtPrj.Text, getSortby().ToString(), serach.chkPeriod.Checked,
                serach.chkDate.Checked);
        }
    }

    /// <summary>
    /// The owner extracts list (DocumentBrows.getLastOwnerExtractList), its filters from
    /// frmOwnerExtrarctSerachOptions.
    /// </summary>
    public class frmAllOwnerExtract : frmAllContractDocs
    {
        public OwnerExtract.frmOwnerExtrarctSerachOptions serach = new OwnerExtract.frmOwnerExtrarctSerachOptions();

        public frmAllOwnerExtract() : base("استعراض مستخلصات المالكين", "AllOwnerExtract")
        {
            FormClosed += delegate { serach.Dispose(); };
        }

        protected override bool ask_options()
        {
            serach.ShowDialog();
            return serach.select;
        }

        protected override DataTable Fill()
        {
            return acc.getLastOwnerExtractList(serach.DtpSpFrom.Value, serach.DtpSpTo.Value, serach.dtpDate.Value, serach.txtMonth.Text,
                serach.txtContNo.Text, serach.txtContractID.Text, serach.txtPrj.Text, getSortby().ToString(), serach.chkPeriod.Checked,
                serach.chkDate.Checked, serach.txtExtractNo.Text, serach.txtSubExtractNo.Text, serach.txtCostID.Text, ChkPost.Checked,
                ChkUnPost.Checked);
        }
    }

    /// <summary>
    /// The subcontractor extracts list (DocumentBrows.getLastExtractList), its filters from
    /// frmExtrarctSerachOptions.
    /// </summary>
    public class frmAllExtract : frmAllContractDocs
    {
        public Subcontractor.frmExtrarctSerachOptions serach = new Subcontractor.frmExtrarctSerachOptions();

        public frmAllExtract() : base("استعراض مستخلصات مقاولي الباطن", "AllExtract")
        {
            FormClosed += delegate { serach.Dispose(); };
        }

        protected override bool ask_options()
        {
            serach.ShowDialog();
            return serach.select;
        }

        protected override DataTable Fill()
        {
            return acc.getLastExtractList(serach.DtpSpFrom.Value, serach.DtpSpTo.Value, serach.dtpDate.Value, serach.txtMonth.Text,
                serach.txtContNo.Text, serach.txtContractID.Text, serach.txtPrj.Text, getSortby().ToString(), serach.chkPeriod.Checked,
                serach.chkDate.Checked, serach.txtExtractNo.Text, serach.txtSubExtractNo.Text, serach.txtCostID.Text, ChkPost.Checked,
                ChkUnPost.Checked);
        }
    }
}
