// Stand-in for BarcodeLib: a small working replacement written from the callers' usage (voucher
// barcodes). ZXing.Net draws the Code 39 bars; the label is drawn below them when IncludeLabel is set.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE { CODE39 }

    public enum LabelPositions { BOTTOMCENTER }

    public class Barcode
    {
        public TYPE EncodedType { get; set; }
        /// <summary>Height of the whole image in pixels, label included.</summary>
        public int Height { get; set; } = 150;
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public bool IncludeLabel { get; set; }
        public Font LabelFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        /// <summary>Text drawn as the label instead of the encoded data, when set.</summary>
        public string AlternateLabel { get; set; }
        public LabelPositions LabelPosition { get; set; }

        public Image Encode(TYPE type, string data)
        {
            EncodedType = type;
            int labelHeight = IncludeLabel ? LabelFont.Height : 0;
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_39,
                Options = new EncodingOptions { Height = System.Math.Max(1, Height - labelHeight), PureBarcode = true },
                Renderer = new BitmapRenderer { Foreground = ForeColor, Background = BackColor }
            };
            Bitmap bars = writer.Write(data);
            if (!IncludeLabel)
                return bars;

            Bitmap image = new Bitmap(bars.Width, bars.Height + labelHeight);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.Clear(BackColor);
                g.DrawImage(bars, 0, 0, bars.Width, bars.Height);
                g.DrawString(AlternateLabel ?? data, LabelFont, brush, new RectangleF(0, bars.Height, image.Width, labelHeight), format);
            }
            bars.Dispose();
            return image;
        }
    }
}
