/*
 * The graph's drawing surface: a Panel that paints double-buffered and repaints when resized.
 */
using System.Windows.Forms;

namespace SDUIElements
{
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }
}
