using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALTENIX.PL.Stock
{
    public partial class frmStockRecord : System.Windows.Forms.Form
    {
        private int val1;
        private int val2;
        private int val3;
        private int val4;
        private int val5;
        private int val6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label الملاحظات;
        private System.Windows.Forms.Label المواصفات;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtProductName;
        public System.Windows.Forms.TextBox txtProductCode;
        public System.Windows.Forms.TextBox txtRemarks;
        public System.Windows.Forms.TextBox txtDes;
        public System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.TextBox txtDgtValue1;
        private System.Windows.Forms.TextBox txtDgtValue2;
        private System.Windows.Forms.TextBox txtDgtValue3;
        private System.Windows.Forms.TextBox txtDgtValue4;
        private System.Windows.Forms.TextBox txtDgtValue5;
        private System.Windows.Forms.TextBox txtDgtValue6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblKey2;
        private System.Windows.Forms.Label lblKey3;
        private System.Windows.Forms.Label lblKey4;
        private System.Windows.Forms.Label lblKey5;
        private System.Windows.Forms.Label lblKey1;
        private System.Windows.Forms.Button btnUnit2;
        private System.Windows.Forms.Button btnUnit1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSecondUnit;
        private System.Windows.Forms.Button btnFirstUnit;
        private System.Windows.Forms.Label lblUnit21;
        private System.Windows.Forms.Label lblUnit12;
        private System.Windows.Forms.TextBox txtUnitVal22;
        private System.Windows.Forms.TextBox txtUnitVal12;
        private System.Windows.Forms.Label lblequal1;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit1;
        private System.Windows.Forms.Label lblPrdCod;
        private System.Windows.Forms.Label lblprdName;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLastest;
        private System.Windows.Forms.Button btnfirstest;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPrice2Unit1;
        private System.Windows.Forms.TextBox txtPrice3Unit1;
        private System.Windows.Forms.TextBox txtPrice4Unit1;
        private System.Windows.Forms.TextBox txtPrice5Unit1;
        private System.Windows.Forms.TextBox txtPrice1Unit1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtPriceName2;
        private System.Windows.Forms.TextBox txtPriceName3;
        private System.Windows.Forms.TextBox txtPriceName4;
        private System.Windows.Forms.TextBox txtPriceName5;
        private System.Windows.Forms.TextBox txtPriceName1;
        private System.Windows.Forms.TextBox txtPrice2Unit2;
        private System.Windows.Forms.TextBox txtPrice3Unit2;
        private System.Windows.Forms.TextBox txtPrice4Unit2;
        private System.Windows.Forms.TextBox txtPrice5Unit2;
        private System.Windows.Forms.TextBox txtPrice1Unit2;
        private System.Windows.Forms.Label lblUnit2InPrice;
        private System.Windows.Forms.Label lblUnit1InPrice;
        public System.Windows.Forms.Button txtPosition;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnRak;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnStor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAvg2;
        private System.Windows.Forms.TextBox txtLastPrice2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox txtAvg1;
        private System.Windows.Forms.TextBox txtLastPrice1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox cmbType;
        public System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnUnit3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnTherdUnit;
        private System.Windows.Forms.Label lblequal2;
        private System.Windows.Forms.Label lblOneUnit36;
        private System.Windows.Forms.Label lblOneUnit25;
        private System.Windows.Forms.Label lblOneUnit15;
        private System.Windows.Forms.RadioButton rdb3units;
        private System.Windows.Forms.Label lblOneUnit24;
        private System.Windows.Forms.Label lblOneUnit14;
        private System.Windows.Forms.RadioButton rdb2units;
        private System.Windows.Forms.Label lblOneUnit3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton rdb3UnitsRel;
        private System.Windows.Forms.Label lblOneUnit31;
        private System.Windows.Forms.Label lblOneUnit3_1;
        private System.Windows.Forms.TextBox txtUnitVal33;
        private System.Windows.Forms.TextBox txtUnitVal23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblUnit33;
        private System.Windows.Forms.Label lblUnit23;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rdb2UnitsRel;
        private System.Windows.Forms.Label lblOneUnit1;
        private System.Windows.Forms.RadioButton rdbOneUnit;
        private System.Windows.Forms.Label lblUnit3InPrice;
        private System.Windows.Forms.TextBox txtPrice2Unit3;
        private System.Windows.Forms.TextBox txtPrice3Unit3;
        private System.Windows.Forms.TextBox txtPrice4Unit3;
        private System.Windows.Forms.TextBox txtPrice5Unit3;
        private System.Windows.Forms.TextBox txtPrice1Unit3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button btnRelodeAttach;
        public System.Windows.Forms.Button btnRotate;
        private System.Windows.Forms.Button btnBackAtt;
        private System.Windows.Forms.Button btnNextAtt;
        public System.Windows.Forms.Button txtPositionAtt;
        public System.Windows.Forms.Button btnLastestAtt;
        public System.Windows.Forms.Button btnfirstestAtt;
        private System.Windows.Forms.Button btnAddAttach;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtAvg3;
        private System.Windows.Forms.TextBox txtLastPrice3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label lblUnit3Qty;
        private System.Windows.Forms.TextBox txtmax3;
        private System.Windows.Forms.TextBox txtmin3;
        private System.Windows.Forms.Label lblUnit2Qty;
        private System.Windows.Forms.Label lblUnit1Qty;
        private System.Windows.Forms.TextBox txtmax2;
        private System.Windows.Forms.TextBox txtmin2;
        private System.Windows.Forms.TextBox txtmax1;
        private System.Windows.Forms.TextBox txtmin1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.CheckBox chkWithOutTax4;
        private System.Windows.Forms.CheckBox chkWithOutTax3;
        private System.Windows.Forms.CheckBox chkWithOutTax2;
        private System.Windows.Forms.CheckBox chkWithOutTax1;
        private System.Windows.Forms.CheckBox chkWithOutTax;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnTaxType;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape13;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape12;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape11;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape10;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape9;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape8;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape7;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdbImport;
        private System.Windows.Forms.RadioButton rdbLocal;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape16;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape15;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape14;
        private System.Windows.Forms.Button btnAutoCode;
        public System.Windows.Forms.TextBox txtEnName;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox txtCurrentPrdID;
        private System.Windows.Forms.Button btnDuplicatVocher;
        public System.Windows.Forms.TextBox txtParcode;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblUnitBalance1;
        private System.Windows.Forms.Label lblBalance1;
        private System.Windows.Forms.Label lblUnitBalance3;
        private System.Windows.Forms.Label lblUnitBalance2;
        private System.Windows.Forms.Label lblBalance3;
        private System.Windows.Forms.Label lblBalance2;
        public System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox chkTaxProfitmargin;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button btnSearchAcc16;
        public System.Windows.Forms.TextBox txtAccNamePurchas;
        public System.Windows.Forms.TextBox txtAccIDPurchas;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btnSearchAcc9;
        public System.Windows.Forms.TextBox txtAccNameSales;
        public System.Windows.Forms.TextBox txtAccIDSales;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chkTaxZero;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtweight;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.TextBox txtAutoPrice2;
        private System.Windows.Forms.TextBox txtAutoPrice3;
        private System.Windows.Forms.TextBox txtAutoPrice4;
        private System.Windows.Forms.TextBox txtAutoPrice5;
        private System.Windows.Forms.TextBox txtAutoPrice1;
        private System.Windows.Forms.Label lblCostPolicy;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtTaxPercent;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkTaxIncPrice;
        private System.Windows.Forms.Button btnSearchAcc17;
        public System.Windows.Forms.TextBox txtMatAccName;
        public System.Windows.Forms.TextBox txtMatAccID;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btnSearchAcc18;
        public System.Windows.Forms.TextBox txtGoodCostAccName;
        public System.Windows.Forms.TextBox txtGoodCostAccID;
        private System.Windows.Forms.Label label40;
        public System.Windows.Forms.TextBox txtKey5;
        public System.Windows.Forms.TextBox txtKey4;
        public System.Windows.Forms.TextBox txtKey3;
        public System.Windows.Forms.TextBox txtKey2;
        public System.Windows.Forms.TextBox txtKey1;
        public System.Windows.Forms.TextBox txtDgt5;
        public System.Windows.Forms.TextBox txtDgt4;
        public System.Windows.Forms.TextBox txtDgt3;
        public System.Windows.Forms.TextBox txtDgt2;
        public System.Windows.Forms.TextBox txtDgt1;
        public System.Windows.Forms.TextBox txtDgt6;
        public System.Windows.Forms.TextBox txtChar;
        public System.Windows.Forms.Button btnKey2;
        public System.Windows.Forms.Button btnKey3;
        public System.Windows.Forms.Button btnKey4;
        public System.Windows.Forms.Button btnKey5;
        public System.Windows.Forms.Button btnKey1;
        private System.Windows.Forms.Button btnAccStatment;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Button btnFastReprt;
        private System.Windows.Forms.Button btnPrintBarcode;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblBarcodeUnit1;
        private System.Windows.Forms.Label lblBarcodeUnit3;
        public System.Windows.Forms.TextBox txtParcode2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblBarcodeUnit2;
        public System.Windows.Forms.TextBox txtParcode1;
        private System.Windows.Forms.Label label42;
        public System.Windows.Forms.TextBox txtPartNumer;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox chkQtyCom;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtComAmt;
        private System.Data.DataTable Point_DT = new System.Data.DataTable();
        private ALTENIX.BL.records rec = new ALTENIX.BL.records();
        private ALTENIX.BL.DonglePermmision don = new ALTENIX.BL.DonglePermmision();
        public int mode = 0;
        private int en = 0;
        private ALTENIX.BL.Product prd = new ALTENIX.BL.Product();
        private System.Data.DataTable dt = new System.Data.DataTable();
        private ALTENIX.BL.Stor str = new ALTENIX.BL.Stor();
        private string local = "1";
        private ALTENIX.BL.GetAttach att = new ALTENIX.BL.GetAttach();
        private System.Data.DataTable dtAttach = new System.Data.DataTable();
        private int positionAtt = 0;
        private int rotate = 0;
        private ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        private int rowIndex1 = 0;
        private int rowIndex2 = 0;
        private int rowIndex3 = 0;
        private int rowIndex4 = 0;
        private int rowIndex5 = 0;
        private string rdb = "0";
        private string rdb1 = "0";
        public int add = 0;
        public int select = 0;
        public bool AddFromTree = false;
        public int pakegeIndex = 0;
        public int position = 0;
        private System.ComponentModel.IContainer components = null;

        public frmStockRecord()
        {
            InitializeComponent();
            new ALTENIX.BL.ToolTripText { frm = this, tip = toolTip1 }.Apply_toolTip();
            IEnumerable<Control> textBoxes = GetAll(this, typeof(TextBox));
            IEnumerable<Control> comboBoxes = GetAll(this, typeof(ComboBox));
            Control control;
            foreach (Control item in textBoxes)
            {
                control = item;
                if (control is TextBox)
                {
                    ((TextBox)control).LostFocus += new EventHandler(txt_leave);
                    ((TextBox)control).Enter += new EventHandler(txt_enter);
                }
                if (control is ComboBox)
                {
                    ((ComboBox)control).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)control).Enter += new EventHandler(cmb_enter);
                }
            }
            foreach (Control item in comboBoxes)
            {
                control = item;
                if (control is ComboBox)
                {
                    ((ComboBox)control).LostFocus += new EventHandler(cmb_leave);
                    ((ComboBox)control).Enter += new EventHandler(cmb_enter);
                }
            }
        }

        private void txt_enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        private void txt_leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
        }

        private void cmb_enter(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.Yellow;
        }

        private void cmb_leave(object sender, EventArgs e)
        {
            ((ComboBox)sender).BackColor = Color.White;
        }
    }
}
