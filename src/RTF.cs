using System.Drawing;
using System.Windows.Forms;

namespace Speech
{
    /// <summary>
    /// A RichTextBox that tells of a double-click on a word, the word left selected
    /// </summary>
    public class RTF : RichTextBox
    {
        public delegate void dblclick(Point p);

        public event dblclick WClick;

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (WClick != null)
                WClick(e.Location);
        }
    }
}
