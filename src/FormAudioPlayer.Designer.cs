namespace AudioConverter
{
    partial class FormAudioPlayer
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                HandleStopAction();
            }
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAudioPlayer));
            this._trackBar = new System.Windows.Forms.TrackBar();
            this._label_Time_ProgressBar = new System.Windows.Forms.Label();
            this._label_Time_TotalTime = new System.Windows.Forms.Label();
            this._label_Run = new System.Windows.Forms.Label();
            this._button_Run = new System.Windows.Forms.Button();
            this._button_Pause = new System.Windows.Forms.Button();
            this._button_Stop = new System.Windows.Forms.Button();
            this._label_Label_Total_Time = new System.Windows.Forms.Label();
            this._label_Label_Playback_Time = new System.Windows.Forms.Label();
            this._label_Label_Volume = new System.Windows.Forms.Label();
            this.imageList_Run = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Pause = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Stop = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // _trackBar
            // 
            resources.ApplyResources(this._trackBar, "_trackBar");
            this._trackBar.Maximum = 100;
            this._trackBar.Name = "_trackBar";
            this._trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBar.ValueChanged += new System.EventHandler(this.OnValueChanged_TrackBar);
            // 
            // _label_Time_ProgressBar
            // 
            resources.ApplyResources(this._label_Time_ProgressBar, "_label_Time_ProgressBar");
            this._label_Time_ProgressBar.Name = "_label_Time_ProgressBar";
            // 
            // _label_Time_TotalTime
            // 
            resources.ApplyResources(this._label_Time_TotalTime, "_label_Time_TotalTime");
            this._label_Time_TotalTime.Name = "_label_Time_TotalTime";
            // 
            // _label_Run
            // 
            resources.ApplyResources(this._label_Run, "_label_Run");
            this._label_Run.Name = "_label_Run";
            // 
            // _button_Run
            // 
            resources.ApplyResources(this._button_Run, "_button_Run");
            this._button_Run.Name = "_button_Run";
            this._button_Run.UseVisualStyleBackColor = true;
            this._button_Run.Click += new System.EventHandler(this.OnClick_Button_Run);
            // 
            // _button_Pause
            // 
            resources.ApplyResources(this._button_Pause, "_button_Pause");
            this._button_Pause.Name = "_button_Pause";
            this._button_Pause.UseVisualStyleBackColor = true;
            this._button_Pause.Click += new System.EventHandler(this.OnClick_Button_Pause);
            // 
            // _button_Stop
            // 
            resources.ApplyResources(this._button_Stop, "_button_Stop");
            this._button_Stop.Name = "_button_Stop";
            this._button_Stop.UseVisualStyleBackColor = true;
            this._button_Stop.Click += new System.EventHandler(this.OnClick_Button_Stop);
            // 
            // _label_Label_Total_Time
            // 
            resources.ApplyResources(this._label_Label_Total_Time, "_label_Label_Total_Time");
            this._label_Label_Total_Time.Name = "_label_Label_Total_Time";
            // 
            // _label_Label_Playback_Time
            // 
            resources.ApplyResources(this._label_Label_Playback_Time, "_label_Label_Playback_Time");
            this._label_Label_Playback_Time.Name = "_label_Label_Playback_Time";
            // 
            // _label_Label_Volume
            // 
            resources.ApplyResources(this._label_Label_Volume, "_label_Label_Volume");
            this._label_Label_Volume.Name = "_label_Label_Volume";
            // 
            // imageList_Run
            // 
            this.imageList_Run.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Run.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Run.ImageStream")));
            this.imageList_Run.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Run.Images.SetKeyName(0, "00000049.png");
            this.imageList_Run.Images.SetKeyName(1, "00000050.png");
            this.imageList_Run.Images.SetKeyName(2, "00019984.png");
            // 
            // imageList_Pause
            // 
            this.imageList_Pause.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Pause.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Pause.ImageStream")));
            this.imageList_Pause.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Pause.Images.SetKeyName(0, "00000002.png");
            this.imageList_Pause.Images.SetKeyName(1, "00000016.png");
            this.imageList_Pause.Images.SetKeyName(2, "00000045.png");
            // 
            // imageList_Stop
            // 
            this.imageList_Stop.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Stop.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Stop.ImageStream")));
            this.imageList_Stop.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Stop.Images.SetKeyName(0, "00000051.png");
            this.imageList_Stop.Images.SetKeyName(1, "00000052.png");
            this.imageList_Stop.Images.SetKeyName(2, "00000053.png");
            // 
            // FormAudioPlayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._label_Label_Volume);
            this.Controls.Add(this._label_Label_Playback_Time);
            this.Controls.Add(this._label_Label_Total_Time);
            this.Controls.Add(this._button_Stop);
            this.Controls.Add(this._button_Pause);
            this.Controls.Add(this._button_Run);
            this.Controls.Add(this._label_Run);
            this.Controls.Add(this._label_Time_TotalTime);
            this.Controls.Add(this._label_Time_ProgressBar);
            this.Controls.Add(this._trackBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAudioPlayer";
            this.Load += new System.EventHandler(this.OnLoad_Form);
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar _trackBar;
        private System.Windows.Forms.Label _label_Time_ProgressBar;
        private System.Windows.Forms.Label _label_Time_TotalTime;
        private System.Windows.Forms.Label _label_Run;
        private System.Windows.Forms.Button _button_Run;
        private System.Windows.Forms.Button _button_Pause;
        private System.Windows.Forms.Button _button_Stop;
        private System.Windows.Forms.Label _label_Label_Total_Time;
        private System.Windows.Forms.Label _label_Label_Playback_Time;
        private System.Windows.Forms.Label _label_Label_Volume;
        private System.Windows.Forms.ImageList imageList_Run;
        private System.Windows.Forms.ImageList imageList_Pause;
        private System.Windows.Forms.ImageList imageList_Stop;
    }
}
