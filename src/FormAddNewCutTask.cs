/*
 * A dialog that previews an audio file and lets the user choose a start and end time to cut.
 * OnFormLoad captures the UI synchronization context, reads the file length and fills the range
 * boxes from Result. Each Play creates a player handle on a background thread in
 * StartPlaybackAsync. StopPlayer releases it, and Dispose calls StopPlayer as well. The player's
 * callbacks are posted through syncContext so that the slider and position text are updated on the
 * UI thread. currentState and RefreshControls together decide which buttons are enabled.
 */
using App.Strings;
using Media;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppContext = Media.AppContext;

namespace AudioConverter
{
    /// <summary>
    /// 添加切割任务窗口类。
    /// </summary>
    public partial class FormAddNewCutTask : Form
    {
        public string SourcePath;               // 源文件路径。
        /// <summary>
        /// Read in OnFormLoad to prefill the range boxes, and overwritten by OnOkClick only when
        /// validation passes.
        /// </summary>
        public ConvertResult Result = new ConvertResult();      // 用户输入的截取参数，是本类的输出结果。
        /// <summary>
        /// Nonzero only while a player is open. StopPlayer resets it to zero, so later calls do
        /// nothing.
        /// </summary>
        private IntPtr playerHandle = IntPtr.Zero; // 播放器句柄。
        /// <summary>
        /// Captured in OnFormLoad so that the player callbacks can Post their work back to the
        /// thread that owns the controls.
        /// </summary>
        private SynchronizationContext syncContext;
        private double audioLength;                   // 音频长度（秒数）。
        private CutTaskState currentState;                // 当前播放状态。

        /// <summary>
        /// Assigned in OnFormLoad and handed to every player that StartPlaybackAsync creates.
        /// </summary>
        AudioPlayer.ProgressCallback progressCallback = null;
        AudioPlayer.CompleteCallback completeCallback = null;
        AudioPlayer.PlayCallback playCallback = null;

        private void OnPlayNotify(int code, long position, long length) { syncContext.Post(OnPlayNotifyPosted, code); }
        private void OnPlayComplete(int code) { syncContext.Post(OnPlayCompleted, code); }
        /// <summary>
        /// Post takes a single state object, so position and total are packed into a ProgressInfo.
        /// </summary>
        private void OnPlayProgress(long position, long total) { ProgressInfo info = new ProgressInfo(); info.Position = position; info.Total = total; syncContext.Post(UpdateProgress, info); }
        private void OnPlayNotifyPosted(object state) { }
        private async void OnPlayCompleted(object state)
        {
            // Only a completion code of 0 that arrives while Playing releases the player and
            // returns to Stopped. A completion that arrives after pause or stop is ignored.
            if ((int)state == 0 && currentState == CutTaskState.Playing)
            {
                int result = await StopPlayerAsync();
                if (result == 0)
                {
                    currentState = CutTaskState.Stopped;
                    RefreshControls();
                }
            }
        }
        private void UpdateProgress(object state)
        {
            ProgressInfo info = (ProgressInfo)state;
            long position = info.Position;
            long total = info.Total;

            // A total of 0 is skipped to avoid dividing by zero. Example: position 3000, total
            // 12000 and audioLength 240 give 25 percent and 60 seconds.
            if (total != 0)
            {
                int percent = (int)Math.Round((position * 100.0) / total);
                // Clamped because the slider's Maximum is 100, and TrackBar throws when Value goes
                // outside its range.
                if (percent > 100) percent = 100;

                positionTrackBar.Value = percent;
                // Scales the player's position units onto audioLength, so the units do not matter
                // as long as total uses the same ones.
                double seconds = (position * audioLength) / total;
                string text = string.Format(StringTable.GetString37(), seconds);
                positionTextBox.Text = text;
            }
        }
        private void RefreshControls()
        {
            string stoppedText = AppContext.GetInstance().GetText(StringTable.GetString70());
            string playingText = AppContext.GetInstance().GetText(StringTable.GetString71());
            string pausedText = AppContext.GetInstance().GetText(StringTable.GetString72());

            if (currentState == CutTaskState.Stopped)
            {
                playButton.Enabled = true;
                pauseButton.Enabled = false;
                stopButton.Enabled = false;
                statusLabel.Text = stoppedText;

                // Resetting the slider raises OnTrackBarValueChanged while the state is Stopped,
                // and that handler rewrites the text. The next line then sets the text directly.
                positionTrackBar.Value = 0;
                positionTextBox.Text = StringTable.GetString73();

                return;
            }
            else if (currentState == CutTaskState.Playing)
            {
                playButton.Enabled = false;
                pauseButton.Enabled = true;
                stopButton.Enabled = true;
                statusLabel.Text = playingText;

                return;
            }
            else if (currentState == CutTaskState.Paused)
            {
                playButton.Enabled = true;
                pauseButton.Enabled = false;
                stopButton.Enabled = true;
                statusLabel.Text = pausedText;

                return;
            }

            return;
        }

        /// <summary>
        /// 在后台线程中创建播放器、打开文件并开始播放。
        /// </summary>
        private async Task<int> StartPlaybackAsync(string path, double startSeconds, double endSeconds)
        {
            // A new player is created on each call. If OpenFile or StartPlayback fails, the player
            // is closed and released and playerHandle is left unchanged. Only on success does
            // playerHandle keep it for StopPlayer.
            return await Task.Run(() =>
            {
                int result = 0;
                IntPtr player = AudioPlayer.CreateInstance();
                result = AudioPlayer.SetProgressCallback(player, progressCallback);
                result = AudioPlayer.SetCompleteCallback(player, completeCallback);
                result = AudioPlayer.SetPlayCallback(player, playCallback);
                result = AudioPlayer.OpenFile(player, path, path.Length);
                if (result == 0)
                {
                    result = AudioPlayer.StartPlayback(player, startSeconds, endSeconds);
                    if (result == 0) playerHandle = player;
                }
                if (result != 0)
                {
                    AudioPlayer.CloseFile(player);
                    AudioPlayer.ReleaseInstance(player);
                }
                return result;
            });
        }
        private async Task<int> StopPlayerAsync()
        {
            return await Task.Run(() =>
            {
                return StopPlayer();
            });
        }

        /// <summary>
        /// 停止播放并释放播放器句柄。
        /// </summary>
        private int StopPlayer()
        {
            // Returns 0 when no player is open, so pause or stop with nothing playing still counts
            // as success. Close and release run whatever StopPlayback returns.
            int result = 0;
            if (playerHandle != IntPtr.Zero)
            {
                result = AudioPlayer.StopPlayback(playerHandle);
                AudioPlayer.CloseFile(playerHandle);
                AudioPlayer.ReleaseInstance(playerHandle);
                playerHandle = IntPtr.Zero;
            }
            return result;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Load runs on the UI thread, so Current here is the Windows Forms context.
            syncContext = SynchronizationContext.Current;
            progressCallback = OnPlayNotify;
            completeCallback = OnPlayComplete;
            playCallback = OnPlayProgress;

            // audioLength is used by the slider mapping, the progress scaling and the OK checks.
            audioLength = AudioInfo.GetFileLength(SourcePath);
            fileNameLabel.Text = System.IO.Path.GetFileName(SourcePath);
            fileLengthLabel.Text = FormatTime(audioLength);
            startTextBox.Text = string.Format(StringTable.GetString37(), Result.StartTime);
            endTextBox.Text = string.Format(StringTable.GetString37(), Result.EndTime);

            currentState = CutTaskState.Stopped;
            RefreshControls();
        }
        private void OnPositionTextChanged(object sender, EventArgs e)
        {
            positionTimeLabel.Text = FormatTime(Decimal.ToDouble(positionTextBox.Value));
        }
        private void OnStartTextChanged(object sender, EventArgs e)
        {
            startTimeLabel.Text = FormatTime(Decimal.ToDouble(startTextBox.Value));
            // Subtracted as decimals before converting. A reversed range, such as start 90.5 and
            // end 30, gives -60.5, which FormatTime shows as zero.
            rangeLengthLabel.Text = FormatTime(Decimal.ToDouble(endTextBox.Value - startTextBox.Value));
        }
        private void OnEndTextChanged(object sender, EventArgs e)
        {
            endTimeLabel.Text = FormatTime(Decimal.ToDouble(endTextBox.Value));
            rangeLengthLabel.Text = FormatTime(Decimal.ToDouble(endTextBox.Value - startTextBox.Value));
        }
        private static string FormatTime(double seconds)
        {
            // Negative values become 0. Example: 3725.5 formats as 01:02:05.500. The hh field
            // holds only 0–23, and days are not printed.
            return TimeSpan.FromSeconds(Math.Max(seconds, 0)).ToString(@"hh\:mm\:ss\.fff");
        }
        private void UpdateDpiLayout()
        {
            PerformLayout();
            Invalidate(true);
        }
        private void SubscribeDpiChanged()
        {
            this.DpiChanged += new System.Windows.Forms.DpiChangedEventHandler(this.OnDpiChanged);
        }

        public FormAddNewCutTask()
        {
            InitializeComponent();
            // Mono.Runtime resolves only under Mono, so the DPI handler is attached only on other
            // runtimes.
            if (Type.GetType("Mono.Runtime") == null)
                SubscribeDpiChanged();
        }
    }
}
