using System.ComponentModel;
using System.Windows.Forms;

namespace CCM_v102
{
    /// <summary>
    /// Panel that paints into an off-screen buffer, so the design-rationale tree drawn in its Paint
    /// handler does not flicker while it is dragged, zoomed or refreshed.
    /// </summary>
    public class BufferedPanel : Panel
    {
        private Container components;

        public BufferedPanel()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                // All painting happens in the Paint handler, so the background is not erased
                // separately and the whole client area is drawn through one buffer.
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                // A resize invalidates the whole panel, so the drawing is never left partly stale.
                this.ResizeRedraw = true;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    IContainer container = this.components;
                    if (container != null)
                    {
                        container.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
        }
    }
}
