// Stand-in for the Aspose.Pdf library, over PdfSharpCore: only the members pdfsm calls.
using System;
using System.Diagnostics;
using System.Reflection;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Aspose.Pdf.Text;

namespace Aspose.Pdf
{
    /// <summary>
    /// Thrown when a password-protected file is opened without its right password.
    /// </summary>
    public class InvalidPasswordException : Exception
    {
        internal InvalidPasswordException(string message) : base(message)
        {
        }
    }

    public class License
    {
        public void SetLicense(string path)
        {
            // The stand-in has no evaluation mode, so there is nothing to apply: no file is read.
        }
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }

    public class Color
    {
        internal System.Drawing.Color value;

        public static Color FromRgb(System.Drawing.Color c)
        {
            Color color = new Color();
            color.value = c;
            return color;
        }
    }

    public class Document : IDisposable
    {
        internal PdfDocument pdf;
        private PageCollection pages;

        /// <summary>
        /// A new empty document to copy pages into.
        /// </summary>
        public Document()
        {
            pdf = new PdfDocument();
            pages = new PageCollection(this);
        }

        /// <summary>
        /// Opens a file to copy its pages from. A null or empty password opens an unprotected file.
        /// </summary>
        public Document(string file, string password)
        {
            // PdfSharpCore throws a PdfReaderException for a missing or wrong password; with a
            // provider that aborts, Open returns null instead, which tells that case apart.
            bool passwordRejected = false;
            try
            {
                pdf = PdfReader.Open(file, password ?? "", PdfDocumentOpenMode.Import, delegate (PdfPasswordProviderArgs args)
                {
                    passwordRejected = true;
                    args.Abort = true;
                });
            }
            catch (Exception ex)
            {
                // For an AES-256 file PdfSharpCore 1.3.67 fails inside its password check instead
                // (an ArgumentException from a hash), so a failure there counts as a wrong password.
                if (!ThrownByPasswordCheck(ex))
                {
                    throw;
                }
                passwordRejected = true;
            }
            if (pdf == null || passwordRejected)
            {
                throw new InvalidPasswordException("The password is missing or wrong: " + file);
            }
            pages = new PageCollection(this);
        }

        private static bool ThrownByPasswordCheck(Exception ex)
        {
            foreach (StackFrame frame in new StackTrace(ex).GetFrames() ?? new StackFrame[0])
            {
                MethodBase method = frame.GetMethod();
                if (method != null && method.DeclaringType != null && method.DeclaringType.Namespace == "PdfSharpCore.Pdf.Security")
                {
                    return true;
                }
            }
            return false;
        }

        public PageCollection Pages
        {
            get { return pages; }
        }

        public void Save(string path)
        {
            pdf.Save(path);
        }

        public void Dispose()
        {
            pdf.Dispose();
        }
    }

    public class PageCollection
    {
        private readonly Document document;

        internal PageCollection(Document document)
        {
            this.document = document;
        }

        public int Count
        {
            get { return document.pdf.PageCount; }
        }

        /// <summary>
        /// The page by one-based number.
        /// </summary>
        public Page this[int index]
        {
            get { return new Page(document.pdf.Pages[index - 1]); }
        }

        /// <summary>
        /// Copies a page of another document to the end of this one and returns the copy.
        /// </summary>
        public Page Add(Page page)
        {
            return new Page(document.pdf.AddPage(page.pdfPage));
        }
    }

    public class Page
    {
        internal PdfPage pdfPage;

        internal Page(PdfPage pdfPage)
        {
            this.pdfPage = pdfPage;
        }

        /// <summary>
        /// Draws the stamp's text on this page, over the content unless Background is set.
        /// </summary>
        public void AddStamp(TextStamp stamp)
        {
            TextState state = stamp.TextState;
            Aspose.Pdf.Text.Font font = state.Font ?? FontRepository.FindFont("Arial");
            XFontStyle style = XFontStyle.Regular;
            if ((state.FontStyle & FontStyles.Bold) != 0)
            {
                style |= XFontStyle.Bold;
            }
            if ((state.FontStyle & FontStyles.Italic) != 0)
            {
                style |= XFontStyle.Italic;
            }
            System.Drawing.Color c = state.ForegroundColor != null ? state.ForegroundColor.value : System.Drawing.Color.Black;
            XGraphicsPdfPageOptions options = stamp.Background ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append;

            using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage, options))
            {
                XFont xfont = new XFont(font.familyName, state.FontSize, style);
                XSize size = gfx.MeasureString(stamp.text, xfont);
                double x = 0;
                if (stamp.HorizontalAlignment == HorizontalAlignment.Center)
                {
                    x = (gfx.PageSize.Width - size.Width) / 2;
                }
                else if (stamp.HorizontalAlignment == HorizontalAlignment.Right)
                {
                    x = gfx.PageSize.Width - size.Width;
                }
                double y = stamp.TopMargin;
                if (stamp.VerticalAlignment == VerticalAlignment.Center)
                {
                    y = (gfx.PageSize.Height - size.Height) / 2;
                }
                else if (stamp.VerticalAlignment == VerticalAlignment.Bottom)
                {
                    y = gfx.PageSize.Height - size.Height;
                }
                XBrush brush = new XSolidBrush(XColor.FromArgb(c.A, c.R, c.G, c.B));
                gfx.DrawString(stamp.text, xfont, brush, new XRect(x, y, size.Width, size.Height), XStringFormats.TopLeft);
            }
        }
    }

    /// <summary>
    /// Reads and writes a document's info entries.
    /// </summary>
    public class DocumentInfo
    {
        private readonly PdfDocumentInformation info;

        public DocumentInfo(Document document)
        {
            info = document.pdf.Info;
        }

        public string Author
        {
            get { return info.Author; }
            set { info.Author = value ?? ""; }
        }

        public string Keywords
        {
            get { return info.Keywords; }
            set { info.Keywords = value ?? ""; }
        }

        public string Subject
        {
            get { return info.Subject; }
            set { info.Subject = value ?? ""; }
        }

        public string Title
        {
            get { return info.Title; }
            set { info.Title = value ?? ""; }
        }

        public DateTime CreationDate
        {
            get { return info.CreationDate; }
            set { info.CreationDate = value; }
        }

        public DateTime ModDate
        {
            get { return info.ModificationDate; }
            set { info.ModificationDate = value; }
        }
    }
}
