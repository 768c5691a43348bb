/*
 * Handles the dialog's buttons and slider. The set-start and set-end buttons copy the current
 * playback position into the range boxes, and the slider maps to seconds when nothing is playing.
 * OK checks the range and writes it into Result. Play, pause and stop run the async player
 * helpers, and they change currentState and call RefreshControls only when the helper returns 0;
 * any other return code is shown to the user.
 */
using App.Strings;
using Media;
using System;
using System.Windows.Forms;
using AppContext = Media.AppContext;

namespace AudioConverter
{
    partial class FormAddNewCutTask
    {
        private void OnSetStartClick(object sender, EventArgs e)
        {
            startTextBox.Text = positionTextBox.Text;
        }
        private void OnSetEndClick(object sender, EventArgs e)
        {
            endTextBox.Text = positionTextBox.Text;
        }
        private void OnTrackBarValueChanged(object sender, EventArgs e)
        {
            // While playing, UpdateProgress sets both the slider and the position text itself. The
            // text is worked out from the slider only when playback is not running.
            if (currentState != CutTaskState.Playing)
            {
                // The 1.0f makes the division fractional; with plain int division 25/100 would
                // give 0. Example: Value 25, Maximum 100, audioLength 200 gives 0.25 × 200 = 50
                // seconds.
                double position = positionTrackBar.Value * 1.0f / positionTrackBar.Maximum * audioLength;
                positionTextBox.Text = string.Format(StringTable.GetString37(), position);
            }
        }
        private void OnOkClick(object sender, EventArgs e)
        {
            // PerformClick runs OnStopClick, which stops the player on a background task and sets
            // the Stopped state after that task finishes.
            if (currentState != CutTaskState.Stopped)
                stopButton.PerformClick();

            decimal startValue = startTextBox.Value;
            decimal endValue = endTextBox.Value;
            double start = Decimal.ToDouble(startValue);
            double end = Decimal.ToDouble(endValue);

            // The checks run in order: start past the end of the file, end past the end of the
            // file, then an empty or reversed range. Each one shows a message and returns, so the
            // dialog stays open. Example: start 10, end 10 is rejected by the third check.
            if (start > audioLength)
            {
                startTextBox.Focus();
                string message = AppContext.GetInstance().GetText(StringTable.GetString74());
                AppContext.GetInstance().ShowMessage(message);
                return;
            }
            if (end > audioLength)
            {
                endTextBox.Focus();
                string message = AppContext.GetInstance().GetText(StringTable.GetString75());
                AppContext.GetInstance().ShowMessage(message);
                return;
            }
            if (start >= end)
            {
                string message = AppContext.GetInstance().GetText(StringTable.GetString76());
                AppContext.GetInstance().ShowMessage(message);
                return;
            }
            // Example: for an unregistered copy, a range from 10 to 320 lasts 310 seconds and
            // triggers the prompt. The dialog stays open whether or not the user opens
            // registration.
            if (!AppContext.GetInstance().IsRegistered() && ((end - start) > 300.0)) /* 300秒 = 5分钟 */
            {
                string title = AppContext.GetInstance().GetQueryTitle();
                if (MessageBox.Show(AppContext.GetInstance().GetText(StringTable.GetString77()), title, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    AppContext.GetInstance().ShowRegistration();
                return;
            }

            Result.StartTime = start;
            Result.EndTime = end;
            // Setting DialogResult on a modal form closes it, and the caller then reads Result.
            this.DialogResult = DialogResult.OK; /* 模态返回OK。 */
        }
        private async void OnPlayClick(object sender, EventArgs e)
        {
            // Playback starts from the position box. After a pause the box still holds the last
            // position, so playback resumes there; after a stop RefreshControls has reset it.
            double start = Decimal.ToDouble(positionTextBox.Value);
            // Disabled during the await, so a second click cannot start a second player while the
            // first is still being created.
            playButton.Enabled = false;
            int result = await StartPlaybackAsync(SourcePath, start, 0);
            if (result == 0)
            {
                currentState = CutTaskState.Playing;
                RefreshControls();
            }
            else
            {
                playButton.Enabled = true;
                string message = string.Format(AppContext.GetInstance().GetText(StringTable.GetString480()), result);
                AppContext.GetInstance().ShowMessage(message);
            }
        }
        private async void OnPauseClick(object sender, EventArgs e)
        {
            // Pause releases the player just as stop does. Only the resulting state differs:
            // Paused keeps the position text for the next Play.
            int result = await StopPlayerAsync();
            if (result == 0)
            {
                currentState = CutTaskState.Paused;
                RefreshControls();
            }
            else
            {
                string message = string.Format(AppContext.GetInstance().GetText(StringTable.GetString479()), result);
                AppContext.GetInstance().ShowMessage(message);
            }
        }
        private async void OnStopClick(object sender, EventArgs e)
        {
            int result = await StopPlayerAsync();
            if (result == 0)
            {
                currentState = CutTaskState.Stopped;
                RefreshControls();
            }
            else
            {
                string message = string.Format(AppContext.GetInstance().GetText(StringTable.GetString481()), result);
                AppContext.GetInstance().ShowMessage(message);
            }
        }
        private void OnDpiChanged(object sender, DpiChangedEventArgs e)
        {
            UpdateDpiLayout();
        }
    }
}
