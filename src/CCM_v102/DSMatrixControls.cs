/*
 * Two Windows Forms controls: a table layout panel with double buffering turned on, and a label
 * that draws its text vertically. Both share one lifecycle pattern. If construction throws, the
 * constructor disposes the half-built control. Dispose(true) releases the components container and
 * then the base control, and the base step runs even if releasing the container throws.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace CCM_v102
{
    /// <summary>
    /// Setting DoubleBuffered makes the panel paint into an off-screen buffer before showing it,
    /// which reduces flicker when many child cells redraw.
    /// </summary>
    public class DBufferedTable : TableLayoutPanel
    {
        private Container components;

        public DBufferedTable()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.DoubleBuffered = true;
                initialized = true;
            }
            finally
            {
                // initialized is still false only when a step above threw, so the control is
                // disposed before the exception leaves the constructor.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // This runs in a finally, so base disposal happens even if releasing the
                    // container throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void DisposeComponents()
        {
            IContainer container = this.components;
            // components may be null, and then there is nothing of its own to release.
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
        }
    }
    public class RotatedLabel : Label
    {
        private Container components;

        public RotatedLabel()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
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

        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// This draws in place of Label's own text rendering, so the text starts at the top-left
        /// corner (0,0) in ForeColor and Font, and TextAlign does not move it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(this.ForeColor))
            using (StringFormat format = new StringFormat
            {
                FormatFlags = StringFormatFlags.DirectionVertical
            })
            {
                e.Graphics.DrawString(base.Text, this.Font, brush, 0f, 0f, format);
            }
        }

        private void InitializeComponent()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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
    }
}
