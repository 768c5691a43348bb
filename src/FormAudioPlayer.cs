/*
 * Plays one audio file in a small player window with Run, Pause and Stop buttons and a 0–100 track
 * bar used both as a seek control and as a progress display. Run starts a new player instance on a
 * worker thread at the time picked on the track bar. Pause and Stop both stop and release that
 * instance on a worker thread. The player's callbacks arrive off the UI thread and are posted back
 * through the context captured at load. _playbackStatus and SetButtonState keep the buttons,
 * status label and track bar in step.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Strings;
using Media;
using AppContext = Media.AppContext;

namespace AudioConverter
{
    public partial class FormAudioPlayer : Form
    {
        /// <summary>
        /// Nonzero only while a started player exists; set in HandlePlayAction after a successful
        /// start and reset to 0 by HandleStopAction.
        /// </summary>
        private nint _playerHandle = 0;

        /// <summary>
        /// Must be set before the form loads, because OnLoad_Form reads its length and Run plays
        /// it.
        /// </summary>
        public string FilePath;

        private double _totalTime = 0.0;

        private CutTaskState _playbackStatus;

        /// <summary>
        /// Captured on the UI thread in OnLoad_Form; the callback handlers post through it so
        /// control updates run on that thread.
        /// </summary>
        private SynchronizationContext _context;

        // サウンドシステム関連
        private AudioPlayer.ProgressCallback _progressCallback;
        /// <summary>
        /// The delegates are created once in OnLoad_Form and passed to each new player, and these
        /// fields keep them referenced after HandlePlayAction returns.
        /// </summary>
        private AudioPlayer.CompleteCallback _completeCallback;
        private AudioPlayer.PlayCallback _playCallback;

        // コンストラクタ
        public FormAudioPlayer()
        {
            InitializeComponent();
            // DpiChanged is subscribed only when the Mono runtime type is absent.
            if ( Type.GetType( "Mono.Runtime" ) == null )
                SubscribeDpiChanged();
        }

        private void SubscribeDpiChanged() {
            this.DpiChanged += new System.Windows.Forms.DpiChangedEventHandler(this.OnDpiChanged_Form);
        }

        private void OnLoad_Form( object sender, EventArgs e ) {
            _context = SynchronizationContext.Current;
            _progressCallback = HandleProgress;
            _completeCallback = HandleCompleted;
            _playCallback = HandlePlayProgress;

            // Treated as seconds by FormatTime and by every position calculation below.
            _totalTime = AudioInfo.GetFileLength( FilePath );
            _label_Time_TotalTime.Text = FormatTime( _totalTime );

            _playbackStatus = CutTaskState.Stopped;
            SetButtonState();
        }

        /// <summary>
        /// 停止時はトラックバーの位置の時間を表示
        /// </summary>
        private void OnValueChanged_TrackBar( object sender, EventArgs e ) {
            // While playing, the label is driven by OnPlayProgressChanged instead; here Value 25
            // of 100 on a 200 s file gives 50 s, shown as 00:00:50.
            if ( _playbackStatus != CutTaskState.Playing )
                _label_Time_ProgressBar.Text = FormatTime( _trackBar.Value * 1.0 / _trackBar.Maximum * _totalTime );
        }

        private void OnPlayProgressChanged( object? state ) {
            ProgressInfo info = (ProgressInfo)state!;
            // A zero Total is skipped to avoid dividing by zero; Min keeps rounding from going
            // past the bar's Maximum, e.g. Position 3000 of 12000 gives 25.
            if ( info.Total != 0 ) {
                _trackBar.Value = (int)Math.Min( _trackBar.Maximum, Math.Round( info.Position * (double)_trackBar.Maximum / info.Total ) );
                _label_Time_ProgressBar.Text = FormatTime( info.Position * _totalTime / info.Total );
            }
        }

        /// <summary>
        /// Negative times are shown as zero.
        /// </summary>
        private static string FormatTime( double seconds ) => TimeSpan.FromSeconds( Math.Max( seconds, 0 ) ).ToString( @"hh\:mm\:ss" );

        /// <summary>
        /// 再生を停止してプレイヤーを解放
        /// </summary>
        private int HandleStopAction() {
            // Returns 0 when no player is open; otherwise the StopPlayback result, with closing
            // and releasing done regardless. Dispose also calls this.
            int result = 0;
            if ( _playerHandle != 0 ) {
                result = AudioPlayer.StopPlayback( _playerHandle );
                AudioPlayer.CloseFile( _playerHandle );
                AudioPlayer.ReleaseInstance( _playerHandle );
                _playerHandle = 0;
            }
            return result;
        }

        private void UpdateDpiLayout() {
            PerformLayout();
            Invalidate( true );
        }

        #region スレッド処理
        /// <summary>
        /// These run on the player's thread and only post their data to the UI context.
        /// </summary>
        private void HandleProgress( int progress, long time, long totalTime ) => _context.Post( OnProgressChanged, progress );
        private void HandleCompleted( int result ) => _context.Post( OnWorkCompleted, result );
        private void HandlePlayProgress( long time, long length ) => _context.Post( OnPlayProgressChanged, new ProgressInfo { Position = time, Total = length } );
        private void OnProgressChanged( object? state ) { }

        /// <summary>
        /// A completion result of 0 while Playing means playback reached its end, so the player is
        /// released and the form returns to Stopped.
        /// </summary>
        private async void OnWorkCompleted( object? state ) {
            // Run時
            if ( (int)state! == 0 && _playbackStatus == CutTaskState.Playing ) {
                if ( await HandleStopActionAsync() == 0 ) {
                    // 停止へ
                    _playbackStatus = CutTaskState.Stopped;
                    SetButtonState();
                }
            }
        }
        #endregion

        /// <summary>
        /// ボタンの状態を設定します。
        /// </summary>
        private void SetButtonState() {
            string resStopped = AppContext.GetInstance().GetText( StringTable.GetString70() );
            string resPlaying = AppContext.GetInstance().GetText( StringTable.GetString71() );
            string resPaused = AppContext.GetInstance().GetText( StringTable.GetString72() );

            switch ( _playbackStatus ) {
                // 停止
                case CutTaskState.Stopped:
                    _button_Run.Enabled = true;
                    _button_Pause.Enabled = false;
                    _button_Stop.Enabled = false;
                    _label_Run.Text = resStopped;
                    // Setting Value raises ValueChanged; because callers set _playbackStatus to
                    // Stopped first, that handler updates the label, which the next line then
                    // overwrites.
                    _trackBar.Value = 0;
                    _label_Time_ProgressBar.Text = StringTable.GetString123();
                    break;
                case CutTaskState.Playing:
                    _button_Run.Enabled = false;
                    _button_Pause.Enabled = true;
                    _button_Stop.Enabled = true;
                    _label_Run.Text = resPlaying;
                    break;
                case CutTaskState.Paused:
                    _button_Run.Enabled = true;
                    _button_Pause.Enabled = false;
                    _button_Stop.Enabled = true;
                    _label_Run.Text = resPaused;
                    break;
            }
        }

        /// <summary>
        /// 再生処理をスレッドで実施
        /// </summary>
        private async Task<int> PlayTask( string filePath, double position, double length ) => await Task.Run( () => HandlePlayAction( filePath, position, length ) );

        /// <summary>
        /// 停止処理をスレッドで実施
        /// </summary>
        private async Task<int> HandleStopActionAsync() => await Task.Run( () => HandleStopAction() );

        /// <summary>
        /// トラックバーの位置から再生処理を実施
        /// </summary>
        private async void OnClick_Button_Run( object sender, EventArgs e ) {
            // Maps the bar position to seconds, e.g. 50 of 100 on a 120 s file starts at 60 s; a
            // length of 0.0 is passed to StartPlayback.
            double playbackTime = _trackBar.Value * 1.0f / (_trackBar.Maximum) * _totalTime;

            // Disabled during the start so a second click cannot create another player; re-enabled
            // below on failure.
            _button_Run.Enabled = false;
            int result = await PlayTask( FilePath, playbackTime, 0.0 );

            if ( result == 0 ) {
                _playbackStatus = CutTaskState.Playing;
                SetButtonState();
            } else {
                _button_Run.Enabled = true;
                string message = string.Format( AppContext.GetInstance().GetText( StringTable.GetString480() ), result );
                AppContext.GetInstance().ShowMessage( message );
            }
        }

        /// <summary>
        /// 再生を一時停止
        /// </summary>
        private async void OnClick_Button_Pause( object sender, EventArgs e ) {
            // Pause releases the player like Stop; the difference is that Paused leaves the track
            // bar where it is, so the next Run starts from that position.
            int result = await HandleStopActionAsync();

            if ( result == 0 ) {
                _playbackStatus = CutTaskState.Paused;
                SetButtonState();
            } else {
                string message = string.Format( AppContext.GetInstance().GetText( StringTable.GetString479() ), result );
                AppContext.GetInstance().ShowMessage( message );
            }
        }

        /// <summary>
        /// 再生停止
        /// </summary>
        private async void OnClick_Button_Stop( object sender, EventArgs e ) {
            int result = await HandleStopActionAsync();

            if ( result == 0 ) {
                _playbackStatus = CutTaskState.Stopped;
                SetButtonState();
            } else {
                string message = string.Format( AppContext.GetInstance().GetText( StringTable.GetString481() ), result );
                AppContext.GetInstance().ShowMessage( message );
            }
        }

        private void OnDpiChanged_Form( object sender, DpiChangedEventArgs e ) {
            UpdateDpiLayout();
        }

        #region プレイヤー API
        /// <summary>
        /// 再生処理をスレッドで実施
        /// </summary>
        private int HandlePlayAction( string filePath, double position, double length ) {
            int result = 0;

            // A fresh player is created for every Run.
            nint player = AudioPlayer.CreateInstance();

            result = AudioPlayer.SetProgressCallback( player, _progressCallback );
            result = AudioPlayer.SetCompleteCallback( player, _completeCallback );
            result = AudioPlayer.SetPlayCallback( player, _playCallback );
            // The OpenFile result decides whether playback starts.
            result = AudioPlayer.OpenFile( player, filePath, filePath.Length );

            if ( result == 0 ) {
                result = AudioPlayer.StartPlayback( player, position, length );
                if ( result == 0 ) {
                    // The handle is stored only after a successful start, so a failed attempt
                    // never leaves a handle for HandleStopAction.
                    _playerHandle = player;
                }
            }
            // On any failure the new player is closed and released here.
            if ( result != 0 ) {
                AudioPlayer.CloseFile( player );
                AudioPlayer.ReleaseInstance( player );
            }

            return result;
        }
        #endregion
    }
}
