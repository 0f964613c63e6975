namespace ALTENIX.PL
{
    /// <summary>
    /// The cheque-in voucher's slot (the document finder opens a found voucher in it) and the menu items
    /// of the cheque vouchers: cheques received (under the post-dated cheques menu) and cheques issued.
    /// </summary>
    public partial class frmMain
    {
        public Voucher.ChicIn ChicIn;

        void ChequesMenu()
        {
            الشيكاتالمؤجلةToolStripMenuItem.DropDownItems.Insert(0, new System.Windows.Forms.ToolStripMenuItem("سند قبض شيكات", null, delegate { if (ChicIn == null || ChicIn.IsDisposed) ChicIn = new Voucher.ChicIn(); open(ChicIn); }));
            سندتحريرشيكاتToolStripMenuItem.Click += delegate { if (ChicOut == null || ChicOut.IsDisposed) ChicOut = new Voucher.ChicOut(); open(ChicOut); };
        }
    }
}
