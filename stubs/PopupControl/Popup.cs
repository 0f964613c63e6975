// Stand-in for PopupControl: a small working replacement written from the callers' usage. A Popup
// shows a given control in a drop-down under an area of another control. Animations are not played.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    [Flags]
    public enum PopupAnimations { None = 0, LeftToRight = 1, Slide = 2 }

    public class Popup : ToolStripDropDown
    {
        private readonly Control content;

        public Popup(Control content)
        {
            this.content = content;
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty });
        }

        public bool FocusOnOpen { get; set; } = true;
        public PopupAnimations ShowingAnimation { get; set; }
        public PopupAnimations HidingAnimation { get; set; }

        /// <summary>Shows the popup just below the given area of the control (area in its client coordinates).</summary>
        public void Show(Control control, Rectangle area)
        {
            Show(control, new Point(area.Left, area.Bottom));
        }

        protected override void OnOpened(EventArgs e)
        {
            if (FocusOnOpen)
                content.Focus();
            base.OnOpened(e);
        }
    }
}
