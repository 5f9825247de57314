/*
 * Paints a panel's client area in the system control colour at a fixed alpha, checked once at
 * construction, so whatever lies beneath shows through.
 */
using System.Windows.Forms;

namespace eLibrary
{
    class TransparentPanel : Panel
    {
        int TransparencyLevel = 0;

        public TransparentPanel(int TransparencyLevel)
        {
            // The alpha must fit Color.FromArgb's 0–255 range; 0 paints nothing visible and 255 is
            // fully opaque.
            if (TransparencyLevel < 0 || TransparencyLevel > 255) throw new TransparentPanelInvalidTransparencyLevelExcpetion();
            this.TransparencyLevel = TransparencyLevel;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams x = base.CreateParams;
                x.ExStyle |= 0x20;
                return x;
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(TransparencyLevel, System.Drawing.SystemColors.Control)))
                pe.Graphics.FillRectangle(brush, ClientRectangle);
        }

        /// <summary>
        /// Left empty so no opaque background is drawn before OnPaint's translucent fill.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
