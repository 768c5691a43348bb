/*
 * Runs the small dialogs through the program's start and checks what each shows and prints, then
 * tests DecimalTextBox's key filter directly. Input controls are found by private field name, so
 * each name must match the form's field. The key-filter cases type through a subclass that calls
 * OnKeyPress as a key press would and inserts only the keys it doesn't mark handled.
 */
using System.Windows.Forms;
using Media;
using Xunit;

namespace AudioConverter.Tests
{
    public class DialogTests
    {
        [Fact]
        public void BitRateShowsTheValueAndPrintsTheTypedOneOnOk()
        {
            string shown = null;
            var script = new UiScript().On<FormCustomAudioBitRate>(f =>
            {
                var box = UiScript.Get<DecimalTextBox>(f, "_numeric_Input");
                shown = box.Text;
                box.Text = "256";
                UiScript.Click(f, "_button_Ok");
            }).Start();
            string output = UiScript.Run("bitrate", "128");
            Assert.True(script.Finished);
            Assert.Equal("128", shown);
            Assert.Equal("256", output.Trim());
        }

        [Fact]
        public void BitRateCancelPrintsNothing()
        {
            var script = new UiScript().On<FormCustomAudioBitRate>(f =>
            {
                UiScript.Get<DecimalTextBox>(f, "_numeric_Input").Text = "256";
                UiScript.Click(f, "_button_Cancel");
            }).Start();
            // Cancel must print nothing, not even a blank line, because Main writes the rate only
            // on OK.
            Assert.Equal("", UiScript.Run("bitrate", "128"));
            Assert.True(script.Finished);
        }

        [Fact]
        public void SampleRateShowsTheValueAndPrintsTheTypedOneOnOk()
        {
            string shown = null;
            var script = new UiScript().On<FormCustomAudioSampleRate>(f =>
            {
                var box = UiScript.Get<DecimalTextBox>(f, "textBoxSampleRate");
                shown = box.Text;
                box.Text = "48000";
                UiScript.Click(f, "buttonOk");
            }).Start();
            string output = UiScript.Run("samplerate", "44100");
            Assert.True(script.Finished);
            Assert.Equal("44100", shown);
            Assert.Equal("48000", output.Trim());
        }

        [Fact]
        public void ResultBoxShowsTheText()
        {
            string shown = null;
            var script = new UiScript().On<FormAddResultMessageBox>(f =>
            {
                shown = UiScript.Get<RichTextBox>(f, "_richTextBox").Text;
                UiScript.Click(f, "_button_Ok");
            }).Start();
            UiScript.Run("result", "3 files added");
            Assert.True(script.Finished);
            Assert.Equal("3 files added", shown);
        }

        [Fact]
        public void LicenceNoticeClosesWithOk()
        {
            RendaVik.FormOnlineRefreshLicenseDialog dialog = null;
            var script = new UiScript().On<RendaVik.FormOnlineRefreshLicenseDialog>(f =>
            {
                dialog = f;
                UiScript.Click(f, "button_ok");
            }).Start();
            UiScript.Run("license");
            Assert.True(script.Finished);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }

        [Fact]
        public void UnknownVerbPrintsTheUsage()
        {
            // An unknown verb that has a value falls through the switch to the usage line.
            Assert.StartsWith("usage:", UiScript.Run("convert", "x"));
        }

        /// <summary>
        /// Calls the protected OnKeyPress for each key and, when the key isn't rejected, inserts it
        /// at the caret through SelectedText.
        /// </summary>
        private sealed class TypedBox : DecimalTextBox
        {
            public string Type(string keys)
            {
                foreach (char c in keys)
                {
                    var e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled)
                        SelectedText = c.ToString();
                }
                return Text;
            }
        }

        /// <summary>
        /// The keys use a dot as separator, so these cases assume the current culture's separator
        /// is a dot. Case by case: a fourth decimal and a letter are dropped; without negatives the
        /// minus and the second separator are dropped; without decimals the separator is dropped;
        /// with one place, a minus after a digit and a second decimal are dropped.
        /// </summary>
        [Theory]
        [InlineData(true, true, 3, "-1.2345a", "-1.234")]
        [InlineData(false, true, 3, "-12.5.6", "12.56")]
        [InlineData(true, false, 3, "4.25", "425")]
        [InlineData(true, true, 1, "7-.55", "7.5")]
        public void DecimalBoxTakesOnlyWhatItAllows(bool negative, bool decimals, int places, string keys, string expected)
        {
            var box = new TypedBox { AllowNegative = negative, AllowDecimal = decimals, DecimalPlaces = places };
            Assert.Equal(expected, box.Type(keys));
            Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.CurrentCulture), box.Value);
            box.Text = "";
            // An empty box reads as 0 rather than failing.
            Assert.Equal(0m, box.Value);
        }
    }
}
