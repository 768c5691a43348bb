/*
 * A modal dialog for choosing the start and end seconds of a cut from one audio file, with a
 * preview player for finding those points. Load reads the file length, fills the boxes from Result
 * and captures the UI SynchronizationContext. Play hands a PlaybackWorker to the thread pool,
 * which opens a native player handle and stores it in playerHandle; Pause and Stop release that
 * handle through StopPlayer. Player callbacks arrive off the UI thread and are posted back through
 * syncContext before they touch controls. OK checks the range and writes it back to Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using System.Data.Entity.Core.EntityClient;
using App.Strings;
using Media;
using AppContext = Media.AppContext;



namespace AudioConverter
{
	public partial class FormModifyNewCutTask : Form
	{
		/// <summary>
		/// Holds the cut range. Load reads it to fill the start and end boxes, and a passing OK
		/// click overwrites it.
		/// </summary>
		public ConvertResult Result = new ConvertResult();

		/// <summary>
		/// Must be set before the form is shown, because Load reads the file length and name from
		/// it.
		/// </summary>
		public string SourcePath;

		/// <summary>
		/// File length in seconds. It is used to scale track bar percentages and player positions
		/// and to limit the start and end values.
		/// </summary>
		private double durationSeconds;

		/// <summary>
		/// Decides which buttons UpdateControls enables, and whether track bar moves rewrite the
		/// position box.
		/// </summary>
		private CutTaskState playState;

		/// <summary>
		/// Zero when no player is open. Only PlaybackWorker sets it, and only after playback has
		/// started. StopPlayer clears it.
		/// </summary>
		private nint playerHandle = IntPtr.Zero;

		/// <summary>
		/// Captured in Load. Every player callback posts through it, so a callback that runs before
		/// Load would fail.
		/// </summary>
		private SynchronizationContext syncContext;

		/// <summary>
		/// Created once in Load and given to each new player instance by PlaybackWorker.Execute.
		/// </summary>
		private AudioPlayer.ProgressCallback progressCallback;

		private AudioPlayer.CompleteCallback completeCallback;

		private AudioPlayer.PlayCallback playCallback;

		private System.ComponentModel.IContainer components;

		private GroupBox groupBoxFile;

		private Label labelFile1;

		private Label labelFileName;

		private Label labelFile3;

		private Label labelFileLength;

		private GroupBox groupBoxSelection;

		private Label labelSelection1;

		private Label labelSelection2;

		private Label labelSelection3;

		private Label labelSelection4;

		private Button buttonOK;

		private Button buttonCancel;

		private EntityCommand entityCommand;

		private DecimalTextBox textBoxEnd;

		private DecimalTextBox textBoxStart;

		private Label labelSelection5;

		private Label labelSelectionLength;

		private Label labelStartTime;

		private Label labelEndTime;

		private Label labelFile5;

		private DecimalTextBox textBoxPosition;

		private TrackBar trackBarPosition;

		private Button buttonStop;

		private Button buttonPause;

		private Button buttonPlay;

		private Label labelFile6;

		private Label labelPlayState;

		private Label labelFile7;

		private Label labelPositionTime;

		private Button buttonSetStart;

		private Button buttonSetEnd;

		private ImageList imageListPlayerPosition;

		private ImageList imageListPreviewProgress;

		private ImageList imageListPreviewButton;

		public FormModifyNewCutTask()
		{
			InitializeComponent();
			// The DpiChanged handler is attached only when the Mono runtime type is absent.
			if (Type.GetType("Mono.Runtime") == null)
			{
				SubscribeDpiChanged();
			}
		}

		private void SubscribeDpiChanged()
		{
			DpiChanged += FormModifyNewCutTask_DpiChanged;
		}

		private void FormModifyNewCutTask_Load(object sender, EventArgs e)
		{
			syncContext = SynchronizationContext.Current;
			progressCallback = OnPlayerEvent;
			completeCallback = OnPlaybackComplete;
			playCallback = OnPlaybackProgress;
			durationSeconds = AudioInfo.GetFileLength(SourcePath);
			labelFileName.Text = System.IO.Path.GetFileName(SourcePath);
			labelFileLength.Text = FormatTime(durationSeconds);
			textBoxStart.Text = string.Format(StringTable.GetString37(), Result.StartTime);
			textBoxEnd.Text = string.Format(StringTable.GetString37(), Result.EndTime);
			playState = CutTaskState.Stopped;
			UpdateControls();
		}

		/// <summary>
		/// Returns 0 when no player is open. Otherwise it returns the stop result, and the file and
		/// instance are released either way. It runs on the thread pool through StopPlayerAsync and
		/// directly in Dispose.
		/// </summary>
		private int StopPlayer()
		{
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

		private void textBoxPosition_TextChanged(object sender, EventArgs e)
		{
			labelPositionTime.Text = FormatTime(decimal.ToDouble(textBoxPosition.Value));
		}

		private void textBoxStart_TextChanged(object sender, EventArgs e)
		{
			labelStartTime.Text = FormatTime(decimal.ToDouble(textBoxStart.Value));
			// The length is end minus start. FormatTime shows a negative length as zero.
			labelSelectionLength.Text = FormatTime(decimal.ToDouble(textBoxEnd.Value - textBoxStart.Value));
		}

		private void textBoxEnd_TextChanged(object sender, EventArgs e)
		{
			labelEndTime.Text = FormatTime(decimal.ToDouble(textBoxEnd.Value));
			labelSelectionLength.Text = FormatTime(decimal.ToDouble(textBoxEnd.Value - textBoxStart.Value));
		}

		/// <summary>
		/// Negative input is clamped to zero. The hh field shows only the hours part, so whole days
		/// are not shown.
		/// </summary>
		private static string FormatTime(double seconds)
		{
			return TimeSpan.FromSeconds(Math.Max(seconds, 0)).ToString(@"hh\:mm\:ss\.fff");
		}

		private void AdjustLayout()
		{
			PerformLayout();
			Invalidate(true);
		}

		/// <summary>
		/// The position and length arguments are dropped; only the code is posted.
		/// </summary>
		private void OnPlayerEvent(int code, long position, long length)
		{
			syncContext.Post(HandlePlayerEvent, code);
		}

		private void OnPlaybackComplete(int code)
		{
			syncContext.Post(RefreshAfterPlayback, code);
		}

		private void OnPlaybackProgress(long position, long total)
		{
			ProgressInfo info = new ProgressInfo();
			info.Position = position;
			info.Total = total;
			syncContext.Post(UpdateProgress, info);
		}

		private void HandlePlayerEvent(object argument)
		{
		}

		/// <summary>
		/// A code of 0 while Playing releases the player and returns to Stopped. Other codes, or a
		/// complete callback that arrives after Pause or Stop, change nothing.
		/// </summary>
		private async void RefreshAfterPlayback(object argument)
		{
			if ((int)argument == 0 && playState == CutTaskState.Playing)
			{
				if (await StopPlayerAsync() == 0)
				{
					playState = CutTaskState.Stopped;
					UpdateControls();
				}
			}
		}

		/// <summary>
		/// Example: position 50 of total 200 gives 25 percent, and with a 120 second file the box
		/// shows 30 seconds. A zero total is ignored so there is no division by zero. The percent
		/// is capped at 100.
		/// </summary>
		private void UpdateProgress(object argument)
		{
			ProgressInfo info = (ProgressInfo)argument;
			long current = info.Position;
			long total = info.Total;
			if (total != 0L)
			{
				int percent = (int)Math.Round(current * 100d / total);
				if (percent > 100)
				{
					percent = 100;
				}
				// This raises ValueChanged, but that handler skips its work while Playing, so the
				// box gets the exact seconds and not the rounded percent.
				trackBarPosition.Value = percent;
				double seconds = current * durationSeconds / total;
				string text = string.Format(StringTable.GetString37(), seconds);
				textBoxPosition.Text = text;
			}
		}

		private void UpdateControls()
		{
			string stoppedText = AppContext.GetInstance().GetText(StringTable.GetString70());
			string playingText = AppContext.GetInstance().GetText(StringTable.GetString71());
			string pausedText = AppContext.GetInstance().GetText(StringTable.GetString72());
			switch (playState)
			{
			// Setting the track bar to 0 first rewrites the position box through ValueChanged, and
			// then the next line overwrites that text.
			case CutTaskState.Stopped:
				buttonPlay.Enabled = true;
				buttonPause.Enabled = false;
				buttonStop.Enabled = false;
				labelPlayState.Text = stoppedText;
				trackBarPosition.Value = 0;
				textBoxPosition.Text = StringTable.GetString73();
				break;
			case CutTaskState.Playing:
				buttonPlay.Enabled = false;
				buttonPause.Enabled = true;
				buttonStop.Enabled = true;
				labelPlayState.Text = playingText;
				break;
			// Paused keeps the track bar and position box, so the next Play starts from the last
			// reported position.
			case CutTaskState.Paused:
				buttonPlay.Enabled = true;
				buttonPause.Enabled = false;
				buttonStop.Enabled = true;
				labelPlayState.Text = pausedText;
				break;
			}
		}

		private async Task<int> StartPlaybackAsync(string path, double start, double end)
		{
			PlaybackWorker worker = new PlaybackWorker();
			worker.Owner = this;
			worker.FilePath = path;
			worker.Start = start;
			worker.End = end;
			return await Task.Run(worker.Execute);
		}

		private async Task<int> StopPlayerAsync()
		{
			return await Task.Run(StopPlayer);
		}

		private void buttonSetStart_Click(object sender, EventArgs e)
		{
			textBoxStart.Text = textBoxPosition.Text;
		}

		private void buttonSetEnd_Click(object sender, EventArgs e)
		{
			textBoxEnd.Text = textBoxPosition.Text;
		}

		private void trackBarPosition_ValueChanged(object sender, EventArgs e)
		{
			if (playState != CutTaskState.Playing)
			{
				// Example: value 25 of maximum 100 on a 120 second file gives 30 seconds.
				double seconds = trackBarPosition.Value * 1f / trackBarPosition.Maximum * durationSeconds;
				textBoxPosition.Text = string.Format(StringTable.GetString37(), seconds);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// PerformClick runs the async Stop handler, and the checks below go on without waiting
			// for the stop to finish.
			if (playState != CutTaskState.Stopped)
			{
				buttonStop.PerformClick();
			}
			decimal startValue = textBoxStart.Value;
			decimal endValue = textBoxEnd.Value;
			double startSeconds = decimal.ToDouble(startValue);
			double endSeconds = decimal.ToDouble(endValue);
			// Values equal to the file length pass. The checks run in order: start, end, then
			// start before end. Only the first failure is reported.
			if (startSeconds > durationSeconds)
			{
				textBoxStart.Focus();
				string text = AppContext.GetInstance().GetText(StringTable.GetString74());
				AppContext.GetInstance().ShowMessage(text);
				return;
			}
			if (endSeconds > durationSeconds)
			{
				textBoxEnd.Focus();
				string text = AppContext.GetInstance().GetText(StringTable.GetString75());
				AppContext.GetInstance().ShowMessage(text);
				return;
			}
			if (startSeconds >= endSeconds)
			{
				string text = AppContext.GetInstance().GetText(StringTable.GetString76());
				AppContext.GetInstance().ShowMessage(text);
				return;
			}
			// If the program is unregistered and the range is over 300 seconds, the user is
			// offered registration and the dialog stays open with Result unchanged.
			if (!AppContext.GetInstance().IsRegistered() && endSeconds - startSeconds > 300.0)
			{
				string title = AppContext.GetInstance().GetQueryTitle();
				string text = AppContext.GetInstance().GetText(StringTable.GetString77());
				if (MessageBox.Show(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					AppContext.GetInstance().ShowRegistration();
				}
			}
			else
			{
				Result.StartTime = startSeconds;
				Result.EndTime = endSeconds;
				DialogResult = DialogResult.OK;
			}
		}

		private async void buttonPlay_Click(object sender, EventArgs e)
		{
			double start = decimal.ToDouble(textBoxPosition.Value);
			// Disabled during the asynchronous start so a second click cannot open another player.
			// It is enabled again on failure.
			buttonPlay.Enabled = false;
			int result = await StartPlaybackAsync(SourcePath, start, 0.0);
			if (result == 0)
			{
				playState = CutTaskState.Playing;
				UpdateControls();
			}
			else
			{
				buttonPlay.Enabled = true;
				string text = string.Format(AppContext.GetInstance().GetText(StringTable.GetString480()), result);
				AppContext.GetInstance().ShowMessage(text);
			}
		}

		/// <summary>
		/// Pausing releases the player completely. Resuming opens a new instance at the position in
		/// the box.
		/// </summary>
		private async void buttonPause_Click(object sender, EventArgs e)
		{
			int result = await StopPlayerAsync();
			if (result == 0)
			{
				playState = CutTaskState.Paused;
				UpdateControls();
			}
			else
			{
				string text = string.Format(AppContext.GetInstance().GetText(StringTable.GetString479()), result);
				AppContext.GetInstance().ShowMessage(text);
			}
		}

		private async void buttonStop_Click(object sender, EventArgs e)
		{
			int result = await StopPlayerAsync();
			if (result == 0)
			{
				playState = CutTaskState.Stopped;
				UpdateControls();
			}
			else
			{
				string text = string.Format(AppContext.GetInstance().GetText(StringTable.GetString481()), result);
				AppContext.GetInstance().ShowMessage(text);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
		}

		private void FormModifyNewCutTask_DpiChanged(object sender, DpiChangedEventArgs e)
		{
			AdjustLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Releases any open player before the components are disposed.
				StopPlayer();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormModifyNewCutTask));
			groupBoxFile = new GroupBox();
			labelPositionTime = new Label();
			labelFile7 = new Label();
			labelPlayState = new Label();
			labelFile6 = new Label();
			buttonStop = new Button();
			buttonPause = new Button();
			buttonPlay = new Button();
			trackBarPosition = new TrackBar();
			textBoxPosition = new DecimalTextBox();
			labelFile5 = new Label();
			labelFileLength = new Label();
			labelFile3 = new Label();
			labelFile1 = new Label();
			labelFileName = new Label();
			groupBoxSelection = new GroupBox();
			buttonSetEnd = new Button();
			buttonSetStart = new Button();
			labelEndTime = new Label();
			labelStartTime = new Label();
			labelSelection5 = new Label();
			labelSelectionLength = new Label();
			textBoxEnd = new DecimalTextBox();
			textBoxStart = new DecimalTextBox();
			labelSelection4 = new Label();
			labelSelection3 = new Label();
			labelSelection1 = new Label();
			labelSelection2 = new Label();
			buttonOK = new Button();
			buttonCancel = new Button();
			entityCommand = new EntityCommand();
			imageListPlayerPosition = new ImageList(components);
			imageListPreviewProgress = new ImageList(components);
			imageListPreviewButton = new ImageList(components);
			groupBoxFile.SuspendLayout();
			((ISupportInitialize)trackBarPosition).BeginInit();
			groupBoxSelection.SuspendLayout();
			SuspendLayout();
			groupBoxFile.Controls.Add(labelPositionTime);
			groupBoxFile.Controls.Add(labelFile7);
			groupBoxFile.Controls.Add(labelPlayState);
			groupBoxFile.Controls.Add(labelFile6);
			groupBoxFile.Controls.Add(buttonStop);
			groupBoxFile.Controls.Add(buttonPause);
			groupBoxFile.Controls.Add(buttonPlay);
			groupBoxFile.Controls.Add(trackBarPosition);
			groupBoxFile.Controls.Add(textBoxPosition);
			groupBoxFile.Controls.Add(labelFile5);
			groupBoxFile.Controls.Add(labelFileLength);
			groupBoxFile.Controls.Add(labelFile3);
			groupBoxFile.Controls.Add(labelFile1);
			groupBoxFile.Controls.Add(labelFileName);
			resources.ApplyResources(groupBoxFile, StringTable.GetString78());
			groupBoxFile.Name = StringTable.GetString78();
			groupBoxFile.TabStop = false;
			resources.ApplyResources(labelPositionTime, StringTable.GetString79());
			labelPositionTime.ForeColor = Color.DarkGreen;
			labelPositionTime.Name = StringTable.GetString79();
			resources.ApplyResources(labelFile7, StringTable.GetString80());
			labelFile7.Name = StringTable.GetString80();
			resources.ApplyResources(labelPlayState, StringTable.GetString81());
			labelPlayState.Name = StringTable.GetString81();
			resources.ApplyResources(labelFile6, StringTable.GetString82());
			labelFile6.Name = StringTable.GetString82();
			resources.ApplyResources(buttonStop, StringTable.GetString83());
			buttonStop.Name = StringTable.GetString83();
			buttonStop.UseVisualStyleBackColor = true;
			buttonStop.Click += buttonStop_Click;
			resources.ApplyResources(buttonPause, StringTable.GetString84());
			buttonPause.Name = StringTable.GetString84();
			buttonPause.UseVisualStyleBackColor = true;
			buttonPause.Click += buttonPause_Click;
			resources.ApplyResources(buttonPlay, StringTable.GetString85());
			buttonPlay.Name = StringTable.GetString85();
			buttonPlay.UseVisualStyleBackColor = true;
			buttonPlay.Click += buttonPlay_Click;
			resources.ApplyResources(trackBarPosition, StringTable.GetString86());
			trackBarPosition.Maximum = 100;
			trackBarPosition.Name = StringTable.GetString86();
			trackBarPosition.TickStyle = TickStyle.None;
			trackBarPosition.ValueChanged += trackBarPosition_ValueChanged;
			textBoxPosition.DecimalPlaces = 3;
			resources.ApplyResources(textBoxPosition, StringTable.GetString87());
			textBoxPosition.Name = StringTable.GetString87();
			textBoxPosition.TextChanged += textBoxPosition_TextChanged;
			resources.ApplyResources(labelFile5, StringTable.GetString88());
			labelFile5.Name = StringTable.GetString88();
			resources.ApplyResources(labelFileLength, StringTable.GetString89());
			labelFileLength.Name = StringTable.GetString89();
			resources.ApplyResources(labelFile3, StringTable.GetString90());
			labelFile3.Name = StringTable.GetString90();
			resources.ApplyResources(labelFile1, StringTable.GetString91());
			labelFile1.Name = StringTable.GetString91();
			resources.ApplyResources(labelFileName, StringTable.GetString92());
			labelFileName.Name = StringTable.GetString92();
			groupBoxSelection.Controls.Add(buttonSetEnd);
			groupBoxSelection.Controls.Add(buttonSetStart);
			groupBoxSelection.Controls.Add(labelEndTime);
			groupBoxSelection.Controls.Add(labelStartTime);
			groupBoxSelection.Controls.Add(labelSelection5);
			groupBoxSelection.Controls.Add(labelSelectionLength);
			groupBoxSelection.Controls.Add(textBoxEnd);
			groupBoxSelection.Controls.Add(textBoxStart);
			groupBoxSelection.Controls.Add(labelSelection4);
			groupBoxSelection.Controls.Add(labelSelection3);
			groupBoxSelection.Controls.Add(labelSelection1);
			groupBoxSelection.Controls.Add(labelSelection2);
			resources.ApplyResources(groupBoxSelection, StringTable.GetString93());
			groupBoxSelection.Name = StringTable.GetString93();
			groupBoxSelection.TabStop = false;
			resources.ApplyResources(buttonSetEnd, StringTable.GetString94());
			buttonSetEnd.Name = StringTable.GetString94();
			buttonSetEnd.UseVisualStyleBackColor = true;
			buttonSetEnd.Click += buttonSetEnd_Click;
			resources.ApplyResources(buttonSetStart, StringTable.GetString95());
			buttonSetStart.Name = StringTable.GetString95();
			buttonSetStart.UseVisualStyleBackColor = true;
			buttonSetStart.Click += buttonSetStart_Click;
			resources.ApplyResources(labelEndTime, StringTable.GetString96());
			labelEndTime.ForeColor = Color.DarkGreen;
			labelEndTime.Name = StringTable.GetString96();
			resources.ApplyResources(labelStartTime, StringTable.GetString97());
			labelStartTime.ForeColor = Color.DarkGreen;
			labelStartTime.Name = StringTable.GetString97();
			resources.ApplyResources(labelSelection5, StringTable.GetString98());
			labelSelection5.Name = StringTable.GetString98();
			resources.ApplyResources(labelSelectionLength, StringTable.GetString99());
			labelSelectionLength.Name = StringTable.GetString99();
			textBoxEnd.AllowNegative = false;
			textBoxEnd.DecimalPlaces = 3;
			resources.ApplyResources(textBoxEnd, StringTable.GetString100());
			textBoxEnd.Name = StringTable.GetString100();
			textBoxEnd.TextChanged += textBoxEnd_TextChanged;
			textBoxStart.AllowNegative = false;
			textBoxStart.DecimalPlaces = 3;
			resources.ApplyResources(textBoxStart, StringTable.GetString101());
			textBoxStart.Name = StringTable.GetString101();
			textBoxStart.TextChanged += textBoxStart_TextChanged;
			resources.ApplyResources(labelSelection4, StringTable.GetString102());
			labelSelection4.Name = StringTable.GetString102();
			resources.ApplyResources(labelSelection3, StringTable.GetString103());
			labelSelection3.Name = StringTable.GetString103();
			resources.ApplyResources(labelSelection1, StringTable.GetString104());
			labelSelection1.Name = StringTable.GetString104();
			resources.ApplyResources(labelSelection2, StringTable.GetString105());
			labelSelection2.Name = StringTable.GetString105();
			resources.ApplyResources(buttonOK, StringTable.GetString144());
			buttonOK.Name = StringTable.GetString144();
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;
			buttonCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(buttonCancel, StringTable.GetString13());
			buttonCancel.Name = StringTable.GetString13();
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			entityCommand.CommandTimeout = 0;
			entityCommand.CommandTree = null;
			entityCommand.Connection = null;
			entityCommand.EnablePlanCaching = true;
			entityCommand.Transaction = null;
			imageListPlayerPosition.ColorDepth = ColorDepth.Depth8Bit;
			imageListPlayerPosition.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString107());
			imageListPlayerPosition.TransparentColor = Color.Transparent;
			imageListPlayerPosition.Images.SetKeyName(0, StringTable.GetString108());
			imageListPlayerPosition.Images.SetKeyName(1, StringTable.GetString109());
			imageListPlayerPosition.Images.SetKeyName(2, StringTable.GetString110());
			imageListPreviewProgress.ColorDepth = ColorDepth.Depth8Bit;
			imageListPreviewProgress.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString111());
			imageListPreviewProgress.TransparentColor = Color.Transparent;
			imageListPreviewProgress.Images.SetKeyName(0, StringTable.GetString112());
			imageListPreviewProgress.Images.SetKeyName(1, StringTable.GetString113());
			imageListPreviewProgress.Images.SetKeyName(2, StringTable.GetString114());
			imageListPreviewButton.ColorDepth = ColorDepth.Depth8Bit;
			imageListPreviewButton.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString115());
			imageListPreviewButton.TransparentColor = Color.Transparent;
			imageListPreviewButton.Images.SetKeyName(0, StringTable.GetString116());
			imageListPreviewButton.Images.SetKeyName(1, StringTable.GetString117());
			imageListPreviewButton.Images.SetKeyName(2, StringTable.GetString118());
			AcceptButton = buttonOK;
			resources.ApplyResources(this, StringTable.GetString14());
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			Controls.Add(groupBoxSelection);
			Controls.Add(groupBoxFile);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.GetString406();
			Load += FormModifyNewCutTask_Load;
			groupBoxFile.ResumeLayout(false);
			groupBoxFile.PerformLayout();
			((ISupportInitialize)trackBarPosition).EndInit();
			groupBoxSelection.ResumeLayout(false);
			groupBoxSelection.PerformLayout();
			ResumeLayout(false);
		}

		private sealed class PlaybackWorker
		{
			public FormModifyNewCutTask Owner;

			public string FilePath;

			public double Start;

			public double End;

			/// <summary>
			/// Runs on the thread pool. Only the code from the last step reached is returned. When
			/// the open or the start fails, the instance is closed and released here, so Owner
			/// never gets an unusable handle.
			/// </summary>
			internal int Execute()
			{
				int result = 0;
				nint handle = AudioPlayer.CreateInstance();
				result = AudioPlayer.SetProgressCallback(handle, Owner.progressCallback);
				result = AudioPlayer.SetCompleteCallback(handle, Owner.completeCallback);
				result = AudioPlayer.SetPlayCallback(handle, Owner.playCallback);
				result = AudioPlayer.OpenFile(handle, FilePath, FilePath.Length);
				if (result == 0)
				{
					result = AudioPlayer.StartPlayback(handle, Start, End);
					if (result == 0)
					{
						Owner.playerHandle = handle;
					}
				}
				if (result != 0)
				{
					AudioPlayer.CloseFile(handle);
					AudioPlayer.ReleaseInstance(handle);
				}
				return result;
			}
		}
	}
}
