using App.Strings;
using Media;
using System.Windows.Forms;

namespace AudioConverter
{
    partial class FormAddNewCutTask
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopPlayer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddNewCutTask));
            this.playGroupBox = new System.Windows.Forms.GroupBox();
            this.positionTimeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.pauseButton = new System.Windows.Forms.Button();
            this.playButton = new System.Windows.Forms.Button();
            this.positionTrackBar = new System.Windows.Forms.TrackBar();
            this.positionTextBox = new DecimalTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.fileLengthLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.rangeGroupBox = new System.Windows.Forms.GroupBox();
            this.setEndButton = new System.Windows.Forms.Button();
            this.setStartButton = new System.Windows.Forms.Button();
            this.endTimeLabel = new System.Windows.Forms.Label();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.rangeLengthLabel = new System.Windows.Forms.Label();
            this.endTextBox = new DecimalTextBox();
            this.startTextBox = new DecimalTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.entityCommand = new System.Data.Entity.Core.EntityClient.EntityCommand();
            this.playerPositionImageList = new System.Windows.Forms.ImageList(this.components);
            this.previewProgressImageList = new System.Windows.Forms.ImageList(this.components);
            this.previewButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.playGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionTrackBar)).BeginInit();
            this.rangeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // playGroupBox
            // 
            this.playGroupBox.Controls.Add(this.positionTimeLabel);
            this.playGroupBox.Controls.Add(this.label2);
            this.playGroupBox.Controls.Add(this.statusLabel);
            this.playGroupBox.Controls.Add(this.label3);
            this.playGroupBox.Controls.Add(this.stopButton);
            this.playGroupBox.Controls.Add(this.pauseButton);
            this.playGroupBox.Controls.Add(this.playButton);
            this.playGroupBox.Controls.Add(this.positionTrackBar);
            this.playGroupBox.Controls.Add(this.positionTextBox);
            this.playGroupBox.Controls.Add(this.label4);
            this.playGroupBox.Controls.Add(this.fileLengthLabel);
            this.playGroupBox.Controls.Add(this.label6);
            this.playGroupBox.Controls.Add(this.label7);
            this.playGroupBox.Controls.Add(this.fileNameLabel);
            resources.ApplyResources(this.playGroupBox, StringTable.GetString78());
            this.playGroupBox.Name = StringTable.GetString78();
            this.playGroupBox.TabStop = false;
            // 
            // positionTimeLabel
            // 
            resources.ApplyResources(this.positionTimeLabel, StringTable.GetString79());
            this.positionTimeLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.positionTimeLabel.Name = StringTable.GetString79();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringTable.GetString80());
            this.label2.Name = StringTable.GetString80();
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, StringTable.GetString81());
            this.statusLabel.Name = StringTable.GetString81();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, StringTable.GetString82());
            this.label3.Name = StringTable.GetString82();
            // 
            // stopButton
            // 
            resources.ApplyResources(this.stopButton, StringTable.GetString83());
            this.stopButton.Name = StringTable.GetString83();
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.OnStopClick);
            // 
            // pauseButton
            // 
            resources.ApplyResources(this.pauseButton, StringTable.GetString84());
            this.pauseButton.Name = StringTable.GetString84();
            this.pauseButton.UseVisualStyleBackColor = true;
            this.pauseButton.Click += new System.EventHandler(this.OnPauseClick);
            // 
            // playButton
            // 
            resources.ApplyResources(this.playButton, StringTable.GetString85());
            this.playButton.Name = StringTable.GetString85();
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.OnPlayClick);
            // 
            // positionTrackBar
            // 
            resources.ApplyResources(this.positionTrackBar, StringTable.GetString86());
            this.positionTrackBar.Maximum = 100;
            this.positionTrackBar.Name = StringTable.GetString86();
            this.positionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.positionTrackBar.ValueChanged += new System.EventHandler(this.OnTrackBarValueChanged);
            // 
            // positionTextBox
            // 
            this.positionTextBox.DecimalPlaces = 3;
            resources.ApplyResources(this.positionTextBox, StringTable.GetString87());
            this.positionTextBox.Name = StringTable.GetString87();
            this.positionTextBox.TextChanged += new System.EventHandler(this.OnPositionTextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, StringTable.GetString88());
            this.label4.Name = StringTable.GetString88();
            // 
            // fileLengthLabel
            // 
            resources.ApplyResources(this.fileLengthLabel, StringTable.GetString89());
            this.fileLengthLabel.Name = StringTable.GetString89();
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, StringTable.GetString90());
            this.label6.Name = StringTable.GetString90();
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, StringTable.GetString91());
            this.label7.Name = StringTable.GetString91();
            // 
            // fileNameLabel
            // 
            resources.ApplyResources(this.fileNameLabel, StringTable.GetString92());
            this.fileNameLabel.Name = StringTable.GetString92();
            // 
            // rangeGroupBox
            // 
            this.rangeGroupBox.Controls.Add(this.setEndButton);
            this.rangeGroupBox.Controls.Add(this.setStartButton);
            this.rangeGroupBox.Controls.Add(this.endTimeLabel);
            this.rangeGroupBox.Controls.Add(this.startTimeLabel);
            this.rangeGroupBox.Controls.Add(this.label11);
            this.rangeGroupBox.Controls.Add(this.rangeLengthLabel);
            this.rangeGroupBox.Controls.Add(this.endTextBox);
            this.rangeGroupBox.Controls.Add(this.startTextBox);
            this.rangeGroupBox.Controls.Add(this.label13);
            this.rangeGroupBox.Controls.Add(this.label14);
            this.rangeGroupBox.Controls.Add(this.label15);
            this.rangeGroupBox.Controls.Add(this.label16);
            resources.ApplyResources(this.rangeGroupBox, StringTable.GetString93());
            this.rangeGroupBox.Name = StringTable.GetString93();
            this.rangeGroupBox.TabStop = false;
            // 
            // setEndButton
            // 
            resources.ApplyResources(this.setEndButton, StringTable.GetString94());
            this.setEndButton.Name = StringTable.GetString94();
            this.setEndButton.UseVisualStyleBackColor = true;
            this.setEndButton.Click += new System.EventHandler(this.OnSetEndClick);
            // 
            // setStartButton
            // 
            resources.ApplyResources(this.setStartButton, StringTable.GetString95());
            this.setStartButton.Name = StringTable.GetString95();
            this.setStartButton.UseVisualStyleBackColor = true;
            this.setStartButton.Click += new System.EventHandler(this.OnSetStartClick);
            // 
            // endTimeLabel
            // 
            resources.ApplyResources(this.endTimeLabel, StringTable.GetString96());
            this.endTimeLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.endTimeLabel.Name = StringTable.GetString96();
            // 
            // startTimeLabel
            // 
            resources.ApplyResources(this.startTimeLabel, StringTable.GetString97());
            this.startTimeLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.startTimeLabel.Name = StringTable.GetString97();
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, StringTable.GetString98());
            this.label11.Name = StringTable.GetString98();
            // 
            // rangeLengthLabel
            // 
            resources.ApplyResources(this.rangeLengthLabel, StringTable.GetString99());
            this.rangeLengthLabel.Name = StringTable.GetString99();
            // 
            // endTextBox
            // 
            this.endTextBox.AllowNegative = false;
            this.endTextBox.DecimalPlaces = 3;
            resources.ApplyResources(this.endTextBox, StringTable.GetString100());
            this.endTextBox.Name = StringTable.GetString100();
            this.endTextBox.TextChanged += new System.EventHandler(this.OnEndTextChanged);
            // 
            // startTextBox
            // 
            this.startTextBox.AllowNegative = false;
            this.startTextBox.DecimalPlaces = 3;
            resources.ApplyResources(this.startTextBox, StringTable.GetString101());
            this.startTextBox.Name = StringTable.GetString101();
            this.startTextBox.TextChanged += new System.EventHandler(this.OnStartTextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, StringTable.GetString102());
            this.label13.Name = StringTable.GetString102();
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, StringTable.GetString103());
            this.label14.Name = StringTable.GetString103();
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, StringTable.GetString104());
            this.label15.Name = StringTable.GetString104();
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, StringTable.GetString105());
            this.label16.Name = StringTable.GetString105();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, StringTable.GetString106());
            this.okButton.Name = StringTable.GetString106();
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnOkClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, StringTable.GetString13());
            this.cancelButton.Name = StringTable.GetString13();
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // entityCommand
            // 
            this.entityCommand.CommandTimeout = 0;
            this.entityCommand.CommandTree = null;
            this.entityCommand.Connection = null;
            this.entityCommand.EnablePlanCaching = true;
            this.entityCommand.Transaction = null;
            // 
            // playerPositionImageList
            // 
            this.playerPositionImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.playerPositionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString107())));
            this.playerPositionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.playerPositionImageList.Images.SetKeyName(0, StringTable.GetString108());
            this.playerPositionImageList.Images.SetKeyName(1, StringTable.GetString109());
            this.playerPositionImageList.Images.SetKeyName(2, StringTable.GetString110());
            // 
            // previewProgressImageList
            // 
            this.previewProgressImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.previewProgressImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString111())));
            this.previewProgressImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.previewProgressImageList.Images.SetKeyName(0, StringTable.GetString112());
            this.previewProgressImageList.Images.SetKeyName(1, StringTable.GetString113());
            this.previewProgressImageList.Images.SetKeyName(2, StringTable.GetString114());
            // 
            // previewButtonImageList
            // 
            this.previewButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.previewButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString115())));
            this.previewButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.previewButtonImageList.Images.SetKeyName(0, StringTable.GetString116());
            this.previewButtonImageList.Images.SetKeyName(1, StringTable.GetString117());
            this.previewButtonImageList.Images.SetKeyName(2, StringTable.GetString118());
            // 
            // FormAddNewCutTask
            // 
            this.AcceptButton = okButton;
            resources.ApplyResources(this, StringTable.GetString14());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.rangeGroupBox);
            this.Controls.Add(this.playGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString119();
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.playGroupBox.ResumeLayout(false);
            this.playGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionTrackBar)).EndInit();
            this.rangeGroupBox.ResumeLayout(false);
            this.rangeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox playGroupBox;
        private Label positionTimeLabel;
        private Label label2;
        private Label statusLabel;
        private Label label3;
        private Button stopButton;
        private Button pauseButton;
        private Button playButton;
        private TrackBar positionTrackBar;
        private DecimalTextBox positionTextBox;
        private Label label4;
        private Label fileLengthLabel;
        private Label label6;
        private Label label7;
        private Label fileNameLabel;
        private GroupBox rangeGroupBox;
        private Button setEndButton;
        private Button setStartButton;
        private Label endTimeLabel;
        private Label startTimeLabel;
        private Label label11;
        private Label rangeLengthLabel;
        private DecimalTextBox endTextBox;
        private DecimalTextBox startTextBox;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Button okButton;
        private Button cancelButton;
        private System.Data.Entity.Core.EntityClient.EntityCommand entityCommand;
        private ImageList playerPositionImageList;
        private ImageList previewProgressImageList;
        private ImageList previewButtonImageList;
    }
}
