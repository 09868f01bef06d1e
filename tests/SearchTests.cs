/*
 * Drives the Form1 window through the App helpers to check the file-name search. A search must
 * list matches as numbered full paths and include sub-folders only when asked. A bad location or
 * term must put an error on the matching text box and return no results, and no Splash form may
 * stay open afterwards. Each test calls App.TrialBegan(0) before App.Start, because TrialTests
 * show that a lapsed trial disables the search inputs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SearchInFile.Tests
{
    public class SearchTests
    {
        [Fact]
        public void FileNameSearchListsNumberedMatchesWithAndWithoutSubFolders()
        {
            // The tree holds two files whose names contain "report", one of them in "sub", and one
            // file whose name does not.
            string folder = App.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "report1.txt"), "");
            File.WriteAllText(Path.Combine(folder, "sub", "report2.txt"), "");
            File.WriteAllText(Path.Combine(folder, "other.txt"), "");
            App.TrialBegan(0);
            using (Form1 form = App.Start())
            {
                // Without the sub-folder option only report1.txt is listed, numbered "1.", while
                // sub/report2.txt is left out.
                string results = App.Search(form, folder, "report");
                Assert.Contains("1. " + Path.Combine(folder, "report1.txt"), results);
                Assert.DoesNotContain("report2.txt", results);

                results = App.Search(form, folder, "report", subFolders: true);
                Assert.Contains("1. " + Path.Combine(folder, "report1.txt"), results);
                // With sub-folders on, the nested match follows as "2.", so numbering runs on
                // across folders.
                Assert.Contains("2. " + Path.Combine(folder, "sub", "report2.txt"), results);
                Assert.DoesNotContain("other.txt", results);

                // A term that matches no file name gives this message rather than empty output.
                Assert.Contains("No results returned.", App.Search(form, folder, "missing", subFolders: true));
            }
        }

        [Theory]
        [InlineData("", "report", "textBoxSearchLocation")]
        [InlineData("missing", "report", "textBoxSearchLocation")]
        [InlineData("folder", "", "textBoxSearchTerm")]
        public void ABadInputSetsAnErrorMarkAndNoSearchRuns(string location, string term, string box)
        {
            App.TrialBegan(0);
            using (Form1 form = App.Start())
            {
                // An empty location becomes an empty path, "missing" becomes a folder that was
                // never created, and "folder" becomes a fresh existing folder.
                string path = location == "" ? "" : location == "missing" ? Path.Combine(App.UserFolder, "missing") : App.NewFolder();
                string results = App.Search(form, path, term);
                Assert.NotEqual("", App.Control<ErrorProvider>(form, "errorProvider1").GetError(App.Control<TextBox>(form, box)));
                // Empty results alongside the error mark show that the search never ran.
                Assert.Equal("", results);
            }
        }

        [Fact]
        public void NoSplashStaysOpenAfterASearch()
        {
            App.TrialBegan(0);
            using (Form1 form = App.Start())
            {
                App.Search(form, App.NewFolder(), "report");
                Assert.Empty(Application.OpenForms.OfType<Splash>());
            }
        }
    }
}
