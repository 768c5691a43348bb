/*
 * Drives the cut-task windows through UiScript: each test queues steps that act on whichever
 * window is on top, opens a window or runs the program, then checks what the steps recorded and
 * what the form returned. The tests cover adding, changing and deleting tasks in the manager, the
 * range checks in the add dialog, the registration prompt an unregistered program shows for a long
 * selection, refused licences, and the preview player's start, stop and release.
 */
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using Media;
using Xunit;

namespace AudioConverter.Tests
{
    public class CutTaskTests
    {
        /// <summary>
        /// Reads the manager's private list view through reflection, so the name must match the
        /// form's field.
        /// </summary>
        private static ListView List(FormCutTaskManager f) => UiScript.Get<ListView>(f, "listViewCutTasks");

        /// <summary>
        /// Setting Text skips DecimalTextBox's key filter, so the values reach the dialog's own
        /// checks exactly as given.
        /// </summary>
        private static void SetRange(Form f, string startBox, string endBox, string start, string end)
        {
            UiScript.Get<DecimalTextBox>(f, startBox).Text = start;
            UiScript.Get<DecimalTextBox>(f, endBox).Text = end;
        }

        [Fact]
        public void ManagerAddsModifiesAndDeletesTasks()
        {
            string modifyShowed = null;
            string[] rows = null;
            // With nothing selected, Delete and Modify must leave one row and open no dialog, or
            // the next manager step never matches. Once the first row's second column reads 1, the
            // second row is deleted.
            var script = new UiScript()
                .On<FormCutTaskManager>(f => UiScript.Click(f, "buttonAddNewCutTask"))
                .On<FormAddNewCutTask>(f => { SetRange(f, "startTextBox", "endTextBox", "2", "5"); UiScript.Click(f, "okButton"); })
                .On<FormCutTaskManager>(f => { UiScript.Click(f, "buttonDeleteCutTask"); UiScript.Click(f, "buttonModifyNewCutTask"); }, f => List(f).Items.Count == 1)
                .On<FormCutTaskManager>(f => UiScript.Click(f, "buttonAddNewCutTask"), f => List(f).Items.Count == 1)
                .On<FormAddNewCutTask>(f => { SetRange(f, "startTextBox", "endTextBox", "8", "12.5"); UiScript.Click(f, "okButton"); })
                .On<FormCutTaskManager>(f => { List(f).Items[0].Selected = true; UiScript.Click(f, "buttonModifyNewCutTask"); }, f => List(f).Items.Count == 2)
                .On<FormModifyNewCutTask>(f =>
                {
                    modifyShowed = UiScript.Get<DecimalTextBox>(f, "textBoxStart").Text + "-" + UiScript.Get<DecimalTextBox>(f, "textBoxEnd").Text;
                    SetRange(f, "textBoxStart", "textBoxEnd", "1", "6");
                    UiScript.Click(f, "buttonOK");
                })
                .On<FormCutTaskManager>(f => { List(f).Items[1].Selected = true; UiScript.Click(f, "buttonDeleteCutTask"); }, f => List(f).Items[0].SubItems[1].Text == "1")
                .On<FormCutTaskManager>(f =>
                {
                    // Joins each row's columns with spaces; the single remaining row must read "1
                    // 1 6", a first column of 1 followed by the new start and end.
                    rows = List(f).Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                    UiScript.Click(f, "buttonOk");
                }, f => List(f).Items.Count == 1)
                .Start();
            // The cut verb runs on a 20-second tone, and Main prints the stored tasks only after
            // the manager closes, so just the modified 1–6 task appears.
            string output = UiScript.Run("cut", UiScript.Wav(20));
            Assert.True(script.Finished);
            Assert.Equal("2-5", modifyShowed);
            Assert.Equal(new[] { "1 1 6" }, rows);
            Assert.Equal("1 6", output.Trim());
        }

        /// <summary>
        /// Each case types a range for a 20-second file and expects the StringTable message with
        /// the given number: both ends past the end, the end past the end, an equal start and end,
        /// and an empty end, where the last two share a message.
        /// </summary>
        [Theory]
        [InlineData("21", "22", 74)]
        [InlineData("1", "21", 75)]
        [InlineData("5", "5", 76)]
        [InlineData("6", "", 76)]
        public void OkShowsTheMessageOfEachCheckAndKeepsTheDialog(string start, string end, int message)
        {
            string shown = null;
            bool stayedOpen = false;
            using (var form = new FormAddNewCutTask { SourcePath = UiScript.Wav(20) })
            {
                var script = new UiScript()
                    .On<FormAddNewCutTask>(f => { SetRange(f, "startTextBox", "endTextBox", start, end); UiScript.Click(f, "okButton"); })
                    .OnMessage(text => { shown = text; return DialogResult.OK; })
                    .On<FormAddNewCutTask>(f => { stayedOpen = f.Visible; UiScript.Click(f, "cancelButton"); })
                    .Start();
                // After the message the dialog must still be open and end only through Cancel.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.True(script.Finished);
                // A refused range isn't written to Result, so its end stays at the default 0.
                Assert.Equal(0.0, form.Result.EndTime);
            }
            // The message is fetched by calling StringTable.GetString plus the case number through
            // reflection, so each number must name a static method with no parameters.
            Assert.Equal(typeof(StringTable).GetMethod("GetString" + message).Invoke(null, null), shown);
            Assert.True(stayedOpen);
        }

        [Fact]
        public void TrialRefusesLongSelectionAndRegistrationRefusesAnyLicence()
        {
            string prompt = null, refusal = null;
            // Selecting all 400 seconds makes the unregistered dialog ask about registering.
            // Answering Yes opens the registration dialog, whose licence is refused before both
            // dialogs are cancelled.
            using (var form = new FormModifyNewCutTask { SourcePath = UiScript.Wav(400), Result = new ConvertResult { StartTime = 1, EndTime = 2 } })
            {
                var script = new UiScript()
                    .On<FormModifyNewCutTask>(f => { SetRange(f, "textBoxStart", "textBoxEnd", "0", "400"); UiScript.Click(f, "buttonOK"); })
                    .OnMessage(text => { prompt = text; return DialogResult.Yes; })
                    .On<RendaVik.FormRegistrationDialog>(f =>
                    {
                        UiScript.Get<TextBox>(f, "textEmail").Text = "someone@example.com";
                        UiScript.Get<TextBox>(f, "textCode").Text = "ABCD-EFGH-1234";
                        UiScript.Click(f, "button_ok");
                    })
                    .OnMessage(text => { refusal = text; return DialogResult.OK; })
                    .On<RendaVik.FormRegistrationDialog>(f => UiScript.Click(f, "butCancel"))
                    .On<FormModifyNewCutTask>(f => UiScript.Click(f, "buttonCancel"))
                    .Start();
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.True(script.Finished);
                Assert.Equal(2.0, form.Result.EndTime);
            }
            Assert.Equal(StringTable.GetString77(), prompt);
            Assert.Contains("not valid", refusal);
            // A refused licence must leave licenseType negative, so AppContext still reports the
            // program as unregistered.
            Assert.False(AppContext.GetInstance().IsRegistered());
        }

        [Theory]
        [InlineData(null, "code")]
        [InlineData("someone@example.com", "")]
        [InlineData("your@email.com", "code")]
        public void LicenceCheckRefuses(string email, string code)
        {
            // Each pair is refused, including a null email and an empty code, and the out type
            // comes back as -1.
            Assert.False(LicenseVerifier.TryVerifyLicense(email, code, out int type));
            Assert.Equal(-1, type);
        }

        [Fact]
        public void ModifyPreviewStartsOnceAndStopsWhenTheDialogCloses()
        {
            FormModifyNewCutTask modify = null;
            System.DateTime stoppedAt = System.DateTime.MaxValue;
            int afterStop = -1;
            string State(Form f) => UiScript.Get<Label>(f, "labelPlayState").Text;
            var store = new CutTaskStore { CurrentFileName = UiScript.Wav(20) };
            store.CutTasks.Add(new ConvertResult { StartTime = 2, EndTime = 5 });
            var script = new UiScript()
                .On<FormCutTaskManager>(f => { List(f).Items[0].Selected = true; UiScript.Click(f, "buttonModifyNewCutTask"); })
                .On<FormModifyNewCutTask>(f =>
                {
                    modify = f;
                    // Two direct clicks run in the same step, unlike Click, which defers; the
                    // second must not start another preview.
                    UiScript.Get<Button>(f, "buttonPlay").PerformClick();
                    UiScript.Get<Button>(f, "buttonPlay").PerformClick();
                })
                .On<FormModifyNewCutTask>(f => UiScript.Click(f, "buttonStop"), f => State(f) == "Playing")
                .On<FormModifyNewCutTask>(f => stoppedAt = System.DateTime.Now, f => State(f) == "Stopped")
                .On<FormModifyNewCutTask>(f =>
                {
                    // This is read 0.6 seconds after Stopped showed, so a position update arriving
                    // after the stop would leave it above 0.
                    afterStop = UiScript.Get<TrackBar>(f, "trackBarPosition").Value;
                    UiScript.Click(f, "buttonPlay");
                }, f => System.DateTime.Now > stoppedAt.AddSeconds(0.6))
                .On<FormModifyNewCutTask>(f => UiScript.Click(f, "buttonCancel"), f => State(f) == "Playing")
                .On<FormCutTaskManager>(f => UiScript.Click(f, "buttonOk"))
                .Start();
            using (var form = new FormCutTaskManager { TaskStore = store })
                form.ShowDialog();
            Assert.True(script.Finished);
            Assert.Equal(0, afterStop);
            Assert.True(modify.IsDisposed);
            // Cancelling while the preview plays must dispose the dialog and set its player handle
            // back to zero.
            Assert.Equal(System.IntPtr.Zero, UiScript.Get<System.IntPtr>(modify, "playerHandle"));
        }

        [Fact]
        public void PreviewSetsTheRangeFromThePosition()
        {
            string pausedAt = null;
            // Playback runs until the track bar passes 10, then pauses. Once the status reads
            // Paused, the shown position becomes the start, and track bar value 75 must give an
            // end of 1.5 seconds, 75 hundredths of this 2-second file.
            using (var form = new FormAddNewCutTask { SourcePath = UiScript.Wav(2) })
            {
                var script = new UiScript()
                    .On<FormAddNewCutTask>(f => UiScript.Click(f, "playButton"))
                    .On<FormAddNewCutTask>(f => UiScript.Click(f, "pauseButton"), f => UiScript.Get<TrackBar>(f, "positionTrackBar").Value > 10)
                    .On<FormAddNewCutTask>(f =>
                    {
                        pausedAt = UiScript.Get<DecimalTextBox>(f, "positionTextBox").Text;
                        UiScript.Get<Button>(f, "setStartButton").PerformClick();
                        UiScript.Get<TrackBar>(f, "positionTrackBar").Value = 75;
                        UiScript.Get<Button>(f, "setEndButton").PerformClick();
                        UiScript.Click(f, "okButton");
                    }, f => UiScript.Get<Label>(f, "statusLabel").Text == "Paused")
                    .Start();
                Assert.Equal(DialogResult.OK, form.ShowDialog());
                Assert.True(script.Finished);
                // The start must equal the position text parsed in the current culture, and a
                // value above 0.2 seconds shows that playback moved before the pause.
                Assert.Equal(double.Parse(pausedAt), form.Result.StartTime);
                Assert.True(form.Result.StartTime > 0.2);
                Assert.Equal(1.5, form.Result.EndTime);
            }
        }
    }
}
