namespace ALTENIX.PL
{
    /// <summary>
    /// The slots of the cheque-in voucher and the claims (the document finder opens a found document in
    /// them) and the menu items of the cheque vouchers (cheques received, under the post-dated cheques
    /// menu, and cheques issued) and of the claims and their list.
    /// </summary>
    public partial class frmMain
    {
        public Voucher.ChicIn ChicIn;
        public ClaimsFolder.frmClaims claims;

        partial void ServiceVoucherMenu();

        void ChequesMenu()
        {
            ServiceVoucherMenu();
            الشيكاتالمؤجلةToolStripMenuItem.DropDownItems.Insert(0, new System.Windows.Forms.ToolStripMenuItem("سند قبض شيكات", null, delegate { if (ChicIn == null || ChicIn.IsDisposed) ChicIn = new Voucher.ChicIn(); open(ChicIn); }));
            سندتحريرشيكاتToolStripMenuItem.Click += delegate { if (ChicOut == null || ChicOut.IsDisposed) ChicOut = new Voucher.ChicOut(); open(ChicOut); };
            المطالباتToolStripMenuItem.Click += delegate { if (claims == null || claims.IsDisposed) claims = new ClaimsFolder.frmClaims(); open(claims); };
            استعراضالمطالباتToolStripMenuItem.Click += delegate { open(ClaimsFolder.frmAllClaims.get_all_dely); };
        }
    }
}
