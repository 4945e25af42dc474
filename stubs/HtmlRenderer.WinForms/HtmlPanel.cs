// Stand-in for HtmlPanel of the package HtmlRenderer.WinForms (not served by any registry here).
// It renders no HTML: it is a plain Panel that shows its Text, tags included, as plain text.
using System.Drawing;
using System.Windows.Forms;

namespace TheArtOfDev.HtmlRenderer.WinForms
{
    public class HtmlPanel : Panel
    {
        // Kept for the designer; a plain-text panel has no use for a stylesheet.
        public string BaseStylesheet { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
