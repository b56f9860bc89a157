// Stand-in for FormC, an outside library of a round-cornered form (MrcMains_Load creates one and
// sets its corner radius).
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FormC
{
    public class Form1 : Form
    {
        private int roundRadius;

        /// <summary>Corner radius in pixels; the window is cut to a rounded rectangle of that radius.</summary>
        public int _setRoundRadius
        {
            get { return roundRadius; }
            set { roundRadius = value; SetRound(); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetRound();
        }

        private void SetRound()
        {
            if (roundRadius <= 0 || Width <= 0 || Height <= 0) return;
            int d = roundRadius * 2;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                Region = new System.Drawing.Region(path);
            }
        }
    }
}
