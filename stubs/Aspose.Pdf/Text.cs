// Stand-in for the Aspose.Pdf library, over PdfSharpCore: only the members pdfsm calls.
using System;
using PdfSharpCore.Utils;

namespace Aspose.Pdf.Text
{
    [Flags]
    public enum FontStyles
    {
        Regular = 0,
        Bold = 1,
        Italic = 2
    }

    /// <summary>
    /// A font family found by FontRepository.
    /// </summary>
    public class Font
    {
        internal string familyName;

        internal Font(string familyName)
        {
            this.familyName = familyName;
        }
    }

    public static class FontRepository
    {
        // Drawn with instead when the named family is not installed (Debian package fonts-dejavu-core).
        private const string FallbackFamily = "DejaVu Sans";

        /// <summary>
        /// The named family when PdfSharpCore finds it among the system's fonts, else the fallback.
        /// </summary>
        public static Font FindFont(string name)
        {
            FontResolver probe = new FontResolver();
            probe.NullIfFontNotFound = true;
            if (string.IsNullOrEmpty(name) || probe.ResolveTypeface(name, false, false) == null)
            {
                name = FallbackFamily;
            }
            return new Font(name);
        }
    }

    public class TextState
    {
        public Font Font { get; set; }
        public float FontSize { get; set; }
        public FontStyles FontStyle { get; set; }
        public Aspose.Pdf.Color ForegroundColor { get; set; }

        internal TextState()
        {
            FontSize = 12;
        }
    }

    /// <summary>
    /// A line of text to draw on a page with Page.AddStamp.
    /// </summary>
    public class TextStamp
    {
        internal string text;

        public TextStamp(string text)
        {
            this.text = text ?? "";
            TextState = new TextState();
        }

        public double TopMargin { get; set; }
        public Aspose.Pdf.HorizontalAlignment HorizontalAlignment { get; set; }
        public Aspose.Pdf.VerticalAlignment VerticalAlignment { get; set; }
        public bool Background { get; set; }
        public TextState TextState { get; private set; }
    }
}
