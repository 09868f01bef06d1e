// Stand-in for Microsoft Word's interop (Microsoft.Office.Interop.Word): Word is a host program that
// can't run here. Only the members Form1.IsInWordDoc calls, in the interop's shapes. It reads the real
// file: .docx through DocumentFormat.OpenXml, .rtf through a Windows Forms RichTextBox; any other format
// (the old binary .doc among them) throws from Open.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        Selection Selection { get; }
        Application Application { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents = new Documents();
        private readonly Selection selection;

        public ApplicationClass()
        {
            selection = new Selection(documents);
        }

        public bool Visible { get; set; }
        public Documents Documents { get { return documents; } }
        public Selection Selection { get { return selection; } }
        public Application Application { get { return this; } }

        /// <summary>
        /// Word's own Quit shuts the application down; here it only drops the document's text, and
        /// every argument is passed on and ignored.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Documents
    {
        // The text of the open document, its paragraphs ended by "\r" as Word gives them.
        internal string Text;

        /// <summary>
        /// In Word's interop, Open returns the opened Document; this stub returns nothing and only
        /// keeps the text, so a later Open replaces the earlier one. Every argument but FileName is
        /// ignored.
        /// </summary>
        public void Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
                         ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
                         ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
                         ref object Format, ref object Encoding, ref object Visible,
                         ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog,
                         ref object XMLTransform)
        {
            string path = (string)FileName;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".docx":
                    using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
                        Text = string.Concat(document.MainDocumentPart.Document.Body
                            .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText + "\r"));
                    break;
                case ".rtf":
                    using (RichTextBox box = new RichTextBox())
                    {
                        box.Rtf = File.ReadAllText(path);
                        Text = box.Text.Replace("\n", "\r");
                    }
                    break;
                default:
                    throw new NotSupportedException("The Word stand-in can't read " + path);
            }
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Text = null;
        }
    }

    public class Selection
    {
        private readonly Documents documents;
        private string text = "";

        internal Selection(Documents documents)
        {
            this.documents = documents;
        }

        public string Text { get { return text; } }

        public void WholeStory()
        {
            text = documents.Text;
        }
    }
}
