using System.Windows.Forms;

namespace ALTENIX.PL
{
    /// <summary>
    /// Screen of a report whose options the BL reads straight from the open form: its own check
    /// boxes and radio buttons, and the common search options under them.
    /// </summary>
    public class frmReportOptions : Form
    {
        FlowLayoutPanel panel = new FlowLayoutPanel();

        protected frmReportOptions(string title)
        {
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Text = title;
        }

        protected T option<T>(string name) where T : Control, new()
        {
            T control = new T();
            control.Name = control.Text = name;
            panel.Controls.Add(control);
            return control;
        }

        protected frmSearchOption search_options()
        {
            frmSearchOption search = new frmSearchOption();
            search.TopLevel = false;
            search.Dock = DockStyle.Fill;
            Controls.Add(search);
            search.Show();
            search.BringToFront();
            return search;
        }
    }
}
