/*
 * Checks how the trial label and the search inputs react to the trial's start day: green text with
 * every input enabled while days remain, and red text with every input disabled otherwise.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SearchInFile.Tests
{
    public class TrialTests
    {
        /// <summary>
        /// These are the controls that both tests expect to switch on or off together.
        /// </summary>
        private static readonly string[] Inputs = { "buttonSEARCH", "buttonFolderLocation", "comboBoxSearchTerm", "checkBoxSubDir", "textBoxSearchLocation", "textBoxSearchTerm" };

        [Fact]
        public void ATrialBegunThreeDaysAgoHasFourDaysLeftWithEveryInputEnabled()
        {
            App.TrialBegan(3);
            using (Form1 form = App.Start())
            {
                Label label = App.Control<Label>(form, "labelTrial");
                // A start three days back leaves four days, so the expected trial span is seven
                // days.
                Assert.Equal("Trial version, 4 days left.", label.Text);
                Assert.Equal(Color.Green, label.ForeColor);
                foreach (string input in Inputs)
                    Assert.True(App.Control<Control>(form, input).Enabled, input);
            }
        }

        /// <summary>
        /// A start eight days back has expired, and a start two days ahead of today is reported as
        /// a modified trial file.
        /// </summary>
        [Theory]
        [InlineData(8, "Trial expired")]
        [InlineData(-2, "Trial file modified")]
        public void AnExpiredOrFutureDatedTrialDisablesEverySearchInput(int daysAgo, string note)
        {
            App.TrialBegan(daysAgo);
            using (Form1 form = App.Start())
            {
                Label label = App.Control<Label>(form, "labelTrial");
                Assert.StartsWith(note, label.Text);
                Assert.Equal(Color.Red, label.ForeColor);
                foreach (string input in Inputs)
                    Assert.False(App.Control<Control>(form, input).Enabled, input);
            }
        }
    }
}
