// Replaces PDFBox's .NET build (org.pdfbox), which no registry serves: only the members Form1.IsInPDF
// calls, handing the work to PdfPig. A file PdfPig can't read throws from load.
using System;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;

namespace org.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument Document;

        public static PDDocument load(string fileName)
        {
            // Opened from its bytes, so no handle on the file stays open after the search.
            return new PDDocument { Document = PdfDocument.Open(File.ReadAllBytes(fileName)) };
        }

        public void close()
        {
            Document.Dispose();
        }
    }
}

namespace org.pdfbox.util
{
    public class PDFTextStripper
    {
        /// <summary>
        /// The text of every page, a line a page, its words apart as they read on the page.
        /// </summary>
        public string getText(org.pdfbox.pdmodel.PDDocument doc)
        {
            return string.Join(Environment.NewLine, doc.Document.GetPages().Select(page => string.Join(" ", page.GetWords().Select(word => word.Text))));
        }
    }
}
