/*
 * Writes small .cs/.txt, PDF, .docx, .rtf and .xlsx files into a fresh folder, then runs a "Word
 * or phrase in file" search through the real main window. Each search runs once with one Configure
 * flag on and again with every flag off. The two files of each pair differ only in holding the
 * term, so the listing shows which content reader matched.
 */
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace SearchInFile.Tests
{
    /// <summary>
    /// "Word or phrase in file" searches over a folder of one file type, with its Configure setting
    /// on and then off.
    /// </summary>
    public class ContentSearchTests
    {
        /// <summary>
        /// Each call writes all four flags to the shared Settings.Default, so a search sees exactly
        /// the flags passed and none left by an earlier test. The form is disposed once the results
        /// text is read.
        /// </summary>
        private static string SearchWith(string folder, string term, bool everythingElse = false, bool pdf = false, bool word = false, bool excel = false)
        {
            App.Settings.EverythingElse = everythingElse;
            App.Settings.PDF = pdf;
            App.Settings.Word = word;
            App.Settings.Excel = excel;
            // Writes a trial begun today, whatever an earlier test left at the trial path:
            // MainWindowTests deletes that file or puts a folder there.
            App.TrialBegan(0);
            using (Form1 form = App.Start())
                return App.Search(form, folder, term, inFiles: true);
        }

        [Fact]
        public void TextFilesAreSearchedIgnoringCaseOnlyWhenAllOtherFilesIsOn()
        {
            string folder = App.NewFolder();
            File.WriteAllText(Path.Combine(folder, "has.cs"), "// Found The Phrase here");
            File.WriteAllText(Path.Combine(folder, "hasnot.txt"), "nothing to see");

            // The term is lower case while the file has "The Phrase", so the test expects case to
            // be ignored and entries to be numbered from "1. ".
            string results = SearchWith(folder, "the phrase", everythingElse: true);
            Assert.Contains("1. " + Path.Combine(folder, "has.cs"), results);
            Assert.DoesNotContain("hasnot.txt", results);
            Assert.DoesNotContain("has.cs", SearchWith(folder, "the phrase"));
        }

        [Fact]
        public void PdfsHoldingThePhraseAreListedOnlyWhenPdfIsOn()
        {
            string folder = App.NewFolder();
            WritePdf(Path.Combine(folder, "has.pdf"), "A page holding the searched phrase today");
            WritePdf(Path.Combine(folder, "hasnot.pdf"), "A page holding nothing of note");

            // The PDF reader joins a page's words with single spaces, so this two-word phrase can
            // match across words; its capitals differ from the page text.
            string results = SearchWith(folder, "Searched Phrase", pdf: true);
            Assert.Contains(Path.Combine(folder, "has.pdf"), results);
            Assert.DoesNotContain("hasnot.pdf", results);
            Assert.DoesNotContain("has.pdf", SearchWith(folder, "Searched Phrase"));
        }

        [Fact]
        public void WordDocumentsHoldingThePhraseAreListedOnlyWhenWordIsOn()
        {
            string folder = App.NewFolder();
            WriteDocx(Path.Combine(folder, "has.docx"), "Minutes of the yearly meeting");
            WriteDocx(Path.Combine(folder, "hasnot.docx"), "Nothing of note");
            // This .rtf has a bold group around "yearly". The RichTextBox keeps only the plain
            // text, so the phrase reads unbroken.
            File.WriteAllText(Path.Combine(folder, "has.rtf"), @"{\rtf1\ansi Notes of the {\b yearly} meeting\par}");

            string results = SearchWith(folder, "YEARLY MEETING", word: true);
            Assert.Contains(Path.Combine(folder, "has.docx"), results);
            Assert.Contains(Path.Combine(folder, "has.rtf"), results);
            Assert.DoesNotContain("hasnot.docx", results);
            // With Word off, nothing else in the folder can match, so the test expects the
            // empty-result message.
            Assert.Contains("No results returned.", SearchWith(folder, "YEARLY MEETING"));
        }

        [Fact]
        public void WorkbooksWithACellHoldingTheTermAreListedOnlyWhenExcelIsOn()
        {
            string folder = App.NewFolder();
            WriteXlsx(Path.Combine(folder, "has.xlsx"), new[] { "Name", "Total" }, new[] { "Widgets", "budget for 2027" });
            // the term stands only in a row whose first cell is empty, which the search passes over
            WriteXlsx(Path.Combine(folder, "hasnot.xlsx"), new[] { "Name", "Total" }, new[] { null, "budget for 2027" });

            // "Budget" against "budget for 2027" in the second cell: part of a cell's text, in a
            // different case, is expected to match.
            string results = SearchWith(folder, "Budget", excel: true);
            Assert.Contains(Path.Combine(folder, "has.xlsx"), results);
            Assert.DoesNotContain("hasnot.xlsx", results);
            Assert.Contains("No results returned.", SearchWith(folder, "Budget"));
        }

        private static void WritePdf(string path, string text)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            // Places one line of 12-point Helvetica at (25, 700) on an A4 page; a standard 14 font
            // needs no font file embedded.
            builder.AddPage(PageSize.A4).AddText(text, 12, new PdfPoint(25, 700), builder.AddStandard14Font(Standard14Font.Helvetica));
            File.WriteAllBytes(path, builder.Build());
        }

        private static void WriteDocx(string path, string text)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                document.AddMainDocumentPart().Document = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text(text)))));
        }

        /// <summary>
        /// Writes one sheet named Sheet1 with a row for each array. A null entry leaves that cell
        /// out, so the row has no cell in that column.
        /// </summary>
        private static void WriteXlsx(string path, params string[][] rows)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = document.AddWorkbookPart();
                WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                for (int row = 0; row < rows.Length; row++)
                {
                    Row cells = new Row { RowIndex = (uint)(row + 1) };
                    for (int column = 0; column < rows[row].Length; column++)
                        if (rows[row][column] != null)
                            cells.Append(new Cell { CellReference = (char)('A' + column) + (row + 1).ToString(), DataType = CellValues.InlineString, InlineString = new InlineString(new Text(rows[row][column])) });
                    data.Append(cells);
                }
                worksheet.Worksheet = new Worksheet(data);
                workbook.Workbook = new Workbook(new Sheets(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = 1, Name = "Sheet1" }));
            }
        }
    }
}
