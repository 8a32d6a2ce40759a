/*
 * Drives Form1 through its controls, found by their designer names, against the site that
 * SiteFixture serves, and checks the text box and result label after each button click.
 */
using System.Windows.Forms;
using Xunit;

namespace LOTO_WinChecker.Tests
{
    [Collection("site")]
    public class Form1Tests
    {
        /// <summary>
        /// Searches nested controls too; a missing name makes the [0] index throw.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ChosenLotteryShowsLatestDrawAndItsNumbers()
        {
            using (var form = new Form1())
            {
                // PerformClick raises Click only on a visible, enabled button, so the form is
                // shown first.
                form.Show();
                Find<ComboBox>(form, "comboBoxLoto").SelectedIndex = 1;
                Find<Button>(form, "buttonLatest").PerformClick();
                Assert.Equal("7", Find<TextBox>(form, "textBoxNumber").Text);

                Find<TextBox>(form, "textBoxNumber").Text = "1";
                Find<Button>(form, "buttonResult").PerformClick();
                Assert.Equal("本数字: 05 06 13 21 26 28 36  ボーナス数字: (18) (35)", Find<Label>(form, "labelResult").Text);
            }
        }

        [Fact]
        public void FailedLookupOrBadBoxShowsMessageAndNoNumbers()
        {
            using (var form = new Form1())
            {
                form.Show();
                var box = Find<TextBox>(form, "textBoxNumber");
                var result = Find<Label>(form, "labelResult");
                box.Text = "8";
                Find<Button>(form, "buttonResult").PerformClick();
                Assert.Equal("本数字: 02 04 17 19 22 26  ボーナス数字: (36)", result.Text);

                box.Text = "10";
                // Draw 10 is past the latest draw; the message comes from the lookup itself, and
                // the label stays cleared.
                Assert.Equal(new[] { "最新回は9です" }, SiteFixture.ClosingMessageBoxes(() => Find<Button>(form, "buttonResult").PerformClick()));
                Assert.Equal("", result.Text);

                box.Text = "";
                // An empty box fails int.TryParse, so the handler stops before any lookup.
                Assert.Equal(new[] { "回号を数字で入力してください" }, SiteFixture.ClosingMessageBoxes(() => Find<Button>(form, "buttonResult").PerformClick()));
            }
        }
    }
}
