namespace ALTENIX.PL
{
    partial class frmCurrentUser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurrentUser));
            this.lblMenu = new System.Windows.Forms.Label();
            this.lblUserCount = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lblMenu
            // 
            this.lblMenu.BackColor = System.Drawing.SystemColors.MenuHighlight;
            resources.ApplyResources(this.lblMenu, "lblMenu");
            this.lblMenu.ForeColor = System.Drawing.Color.White;
            this.lblMenu.Name = "lblMenu";
            // 
            // lblUserCount
            // 
            this.lblUserCount.BackColor = System.Drawing.SystemColors.MenuHighlight;
            resources.ApplyResources(this.lblUserCount, "lblUserCount");
            this.lblUserCount.ForeColor = System.Drawing.Color.Black;
            this.lblUserCount.Image = global::ALTENIX.Properties.Resources.ColuomBackGround;
            this.lblUserCount.Name = "lblUserCount";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "صورة مستخدم.PNG");
            this.imageList1.Images.SetKeyName(1, "صورة مستخدم.PNG");
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.LargeImageList = this.imageList2;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList2, "imageList2");
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmCurrentUser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lblUserCount);
            this.Controls.Add(this.lblMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCurrentUser";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCurrentUser_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMenu;
        public System.Windows.Forms.Label lblUserCount;
        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ListView listView1;
        public System.Windows.Forms.ImageList imageList2;
    }
}
