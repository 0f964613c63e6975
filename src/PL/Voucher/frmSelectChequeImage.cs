using System;
using System.Windows.Forms;

namespace ALTENIX.PL.Voucher
{
    /// <summary>
    /// Lists the attachments of document doc (get_doc_attach); choosing one sets select to 1 and
    /// selected_image to its file name, which the cheque print joins to the shared folder.
    /// </summary>
    public class frmSelectChequeImage : frmPickList
    {
        public string doc = "";
        public string selected_image = "";
        ALTENIX.BL.GetAttach att = new ALTENIX.BL.GetAttach();

        public frmSelectChequeImage() : base("صورة الشيك", false, false) { }

        protected override void Fill()
        {
            selected_image = "";
            dataGridView1.DataSource = att.get_doc_attach(doc);
        }

        protected override void Pick()
        {
            if (dataGridView1.CurrentRow != null && !dataGridView1.CurrentRow.IsNewRow)
                selected_image = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            base.Pick();
        }
    }
}
