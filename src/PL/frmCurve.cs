/*
 * Draws a chart with ZedGraph from public fields that the caller fills before showing the form,
 * then offers print preview and printing. On Load, the flags IsDebitCredit, isPie and isPercent
 * pick one of four drawing methods: percentage pie, value pie, horizontal bar, or three line
 * curves. The pie and bar methods read the first ArraySize entries of Value and names. The line
 * method reads list1 to list3. Toggling the legend box clears the pane and runs Load again. The
 * printing handlers reuse the control's own PrintDocument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Data.SqlClient;

using ALTENIX.BL;
using ZedGraph;
namespace ALTENIX.PL
{
    public partial class frmCurve : Form
    {
        /// <summary>
        /// Curve1 to Curve3 are the legend labels for list1 to list3 in DebitCreditGraph.
        /// </summary>
        public string Curve1 = "";
        public string Curve2 = "";
        public string Curve3 = "";

        public bool IsDebitCredit = false;
        public PointPairList list1 = new PointPairList();
        public PointPairList list2 = new PointPairList();
        public PointPairList list3 = new PointPairList();
        ALTENIX.BL.Gen gen = new ALTENIX.BL.Gen();
        DataTable pointDT = new DataTable();
        public bool isPercent = false;
        public bool isPie = false;
        public string TitleText = "My Test Bar Graph";
        public string XAxisTitleText = "Label";
        public string YAxisTitleText = "My Y Axis";
        /// <summary>
        /// ArraySize must not exceed Value.Count or names.Count, or the copy loops throw
        /// ArgumentOutOfRangeException; with zero, nothing is drawn.
        /// </summary>
        public int ArraySize = 0;
        public List<double> Value = new List<double>();
        public List<string> names = new List<string>();
        /// <summary>
        /// One shared generator, so slice colours change each time a pie is redrawn, including
        /// after each legend toggle.
        /// </summary>
        Random rnd = new Random();
        public frmCurve()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each slice is labelled with its name, " %" and the raw value, so name "A" with 25
        /// becomes "A %25"; the value is not scaled.
        /// </summary>
        private void PieCurve()
        {
            // Get a reference to the GraphPane
            GraphPane myPane = zg1.GraphPane;
            zg1.IsShowPointValues = true;
            // Set the GraphPane title
            myPane.Title.Text = TitleText;
            myPane.Fill = new Fill(Color.Cornsilk);

            myPane.Legend.IsVisible =chkShowLenged.Checked;
            myPane.Legend.FontSpec.Size = 8;

            PieItem[] curve = new PieItem[ArraySize];
            double[] y = new double[ArraySize];
            string[] nameArray = new string[ArraySize];

            for (int i = 0; i < ArraySize; i++)
            {
                y[i] = Value[i];
                nameArray[i] = names[i];
            }

            for (int i = 0; i < ArraySize; i++)
            {
                // Displacement 0 keeps each slice attached to the pie.
                curve[i] = myPane.AddPieSlice(y[i], Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)), 0, nameArray[i] + " %" + y[i].ToString());

            }

            // Recomputes the axis and scale ranges from the curves just added; this is needed
            // before the control draws.
            zg1.AxisChange();
        }
        private void PieCurveOutPercent()
        {
            // Get a reference to the GraphPane
            GraphPane myPane = zg1.GraphPane;
            zg1.IsShowPointValues = true;
            // Set the GraphPane title
            myPane.Title.Text = TitleText;
            myPane.Fill = new Fill(Color.Cornsilk);

            myPane.Legend.IsVisible = chkShowLenged.Checked;
            myPane.Legend.FontSpec.Size = 8;

            PieItem[] curve = new PieItem[ArraySize];
            double[] y = new double[ArraySize];
            string[] nameArray = new string[ArraySize];

            for (int i = 0; i < ArraySize; i++)
            {
                y[i] = Value[i];
                nameArray[i] = names[i];
            }

            for (int i = 0; i < ArraySize; i++)
            {
                // The text of column 18 in the first row of pointDT is spliced into the format
                // after "#,0.", so a cell holding "00" gives "{0:#,0.00}" and 1234.5 shows as
                // "1,234.50". This throws if get_owner returned no rows.
                curve[i] = myPane.AddPieSlice(y[i], Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)), 0, nameArray[i] + "  " + Convert.ToString(string.Format("{0:#,0." + pointDT.Rows[0][18].ToString() + "}",Convert.ToDouble(y[i]))) + "-");

            }

            zg1.AxisChange();

        }
        private void CreateGraph(ZedGraphControl zg1)
        {
            // The legend toggle is hidden because this chart always turns its legend off.
            chkShowLenged.Visible = false;
            double[] y = new double[ArraySize];
            string[] nameArray = new string[ArraySize];
            zg1.BackColor = Color.White;



            for (int i = 0; i < ArraySize; i++)
            {
                y[i] = Value[i];
                nameArray[i] = names[i];
            }
            GraphPane myPane = zg1.GraphPane;
            myPane.XAxis.MinorGrid.IsVisible = true;
            myPane.Fill = new Fill(Color.Cornsilk);
            zg1.IsShowPointValues = true;
            zg1.IsShowHScrollBar = true;
            zg1.IsAutoScrollRange = true;
            myPane.Title.Text = TitleText;
            myPane.XAxis.Title.Text = XAxisTitleText;
            myPane.YAxis.Title.Text = YAxisTitleText;
            // The values go in as the X array with a null Y array. With BarBase.Y set below, bars
            // grow horizontally from the Y axis, where nameArray supplies the text labels.
            BarItem barcurve = myPane.AddBar("النسبة المئوية", y, null, Color.Red);
            barcurve.Bar.Fill = new Fill(Color.Red, Color.White, Color.Red, 10);
            myPane.Legend.IsVisible = false;

            myPane.YAxis.MajorTic.IsBetweenLabels = true;
            myPane.YAxis.Scale.TextLabels = nameArray;
            myPane.YAxis.Scale.FontSpec.Size = 10;
            myPane.YAxis.Type = AxisType.Text;
            myPane.BarSettings.Base = BarBase.Y;
            myPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90.0f);
            // Overrides the Cornsilk pane fill set earlier.
            myPane.Fill = new Fill(Color.FromArgb(250, 250, 255));

            zg1.AxisChange();




        }

        private void DebitCreditGraph(ZedGraphControl zgc)
        {
            chkShowLenged.Visible = false;
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = TitleText;
            myPane.XAxis.Title.Text = XAxisTitleText;
            myPane.YAxis.Title.Text = YAxisTitleText;
            // Uses zg1 rather than zgc; they are the same control, since Load passes zg1.
            zg1.IsShowPointValues = true;
            myPane.XAxis.MinorGrid.IsVisible = true;

            // An empty list still adds a legend entry with no points.
            LineItem crv = myPane.AddCurve(Curve1, list1, Color.Red, SymbolType.Diamond);
            LineItem crv1 = myPane.AddCurve(Curve2, list2, Color.Blue, SymbolType.Circle);
            LineItem crv2 = myPane.AddCurve(Curve3, list3, Color.Black, SymbolType.Square);

            zgc.AxisChange();
        }
        private void frmCurve_Load(object sender, EventArgs e)
        {

            // Loaded first because PieCurveOutPercent formats its labels from this table; it is
            // reloaded on every legend toggle.
            pointDT = gen.get_owner();
            // IsDebitCredit takes priority; when it is false, exactly one of the three
            // isPie/isPercent cases matches.
            if (!IsDebitCredit)
            {
                if (isPie == true && isPercent == true)
                    PieCurve();
                if (isPie == true && isPercent == false)
                    PieCurveOutPercent();
                if (isPie == false)
                    CreateGraph(zg1);
            }
            if (IsDebitCredit == true)
                DebitCreditGraph(zg1);

        }

        private void frmCurve_Resize(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {


            // Margins are in hundredths of an inch, so each side is 0.1 inch.
            Margins myMargins = new Margins();
            myMargins.Left = 10;
            myMargins.Right = 10;
            myMargins.Top = 10;
            myMargins.Bottom = 10;

            zg1.PrintDocument.DefaultPageSettings.Margins = myMargins;
            // Points printDocument1 at the chart's own document, so the preview shows the current
            // graph in landscape.
            printDocument1 = zg1.PrintDocument;
            printDocument1.DefaultPageSettings.Landscape = true;
            printPreviewDialog1.Document = printDocument1;
           
            printPreviewDialog1.StartPosition = FormStartPosition.CenterParent;
            printPreviewDialog1.ShowIcon = false;
           
            printPreviewDialog1.MinimizeBox = true;
            printPreviewDialog1.Size = new Size(800, 800);
            
            printPreviewDialog1.ShowDialog();

        }

        private void btnPrevew_Click(object sender, EventArgs e)
        {
            frmSelectPrenter frmSelect = new frmSelectPrenter();
            Margins myMargins = new Margins();
            myMargins.Left = 10;
            myMargins.Right = 10;
            myMargins.Top = 10;
            myMargins.Bottom = 10;

            zg1.PrintDocument.DefaultPageSettings.Margins = myMargins;
            printDocument1 = zg1.PrintDocument;
            printDocument1.DefaultPageSettings.Landscape = true;
            // frmSelectPrenter is shown modally; a select value of 0 is treated as cancel and
            // nothing prints.
            frmSelect.ShowDialog();

            if (frmSelect.select == 0)
                return;

            // Each pass prints one full copy. Zero or a negative count prints nothing, and
            // non-numeric text throws FormatException.
            for (int i = 0; i < Convert.ToInt32(frmSelect.txtCopies.Text); i++)
                printDocument1.Print();

        }

        private void chkShowLenged_CheckedChanged(object sender, EventArgs e)
        {
            // Both lists must be emptied before re-running Load, or the new curves would be added
            // on top of the old ones.
            zg1.GraphPane.CurveList.Clear();
            zg1.GraphPane.GraphObjList.Clear();
            zg1.Invalidate();
            // The null EventArgs is fine because Load never reads its arguments.
            frmCurve_Load(this,null);
            zg1.Refresh();
           
        }
    }
}
