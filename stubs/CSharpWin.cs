// Stand-in for CSharpWin, the outside control library of the result list views and the spinning
// loader of the start-up splash (DynamicFlash).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CSharpWin
{
    public class ListViewEx : ListView { }

    public enum LoadingProgressStyle { Stand }

    /// <summary>A ring of SpokeNumber spokes; after Start() a dark spoke runs round it, fading to BaseColor.</summary>
    public class LoadingProgress : Control
    {
        private readonly Timer timer = new Timer();
        private int spokeNumber = 12;
        private int position;

        public LoadingProgress()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BaseColor = Color.LightGray;
            timer.Interval = 80;
            timer.Tick += delegate { position = (position + 1) % spokeNumber; Invalidate(); };
        }

        public Color BaseColor { get; set; }
        public LoadingProgressStyle Style { get; set; }

        public int SpokeNumber
        {
            get { return spokeNumber; }
            set { spokeNumber = Math.Max(1, value); position %= spokeNumber; Invalidate(); }
        }

        public void Start() { timer.Start(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float cx = Width / 2f, cy = Height / 2f;
            float outer = Math.Min(cx, cy) - 2, inner = outer * 0.65f;
            for (int i = 0; i < spokeNumber; i++)
            {
                // The spoke at position is darkest; the ones behind it fade towards BaseColor.
                int behind = (position - i + spokeNumber) % spokeNumber;
                float f = 1f - (float)behind / spokeNumber;
                Color c = Color.FromArgb((int)(BaseColor.R + (64 - BaseColor.R) * f), (int)(BaseColor.G + (64 - BaseColor.G) * f), (int)(BaseColor.B + (64 - BaseColor.B) * f));
                double a = 2 * Math.PI * i / spokeNumber;
                float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
                using (Pen pen = new Pen(c, Math.Max(2f, outer / 12f)))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, cx + inner * cos, cy + inner * sin, cx + outer * cos, cy + outer * sin);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
