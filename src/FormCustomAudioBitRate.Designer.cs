namespace AudioConverter
{
    partial class FormCustomAudioBitRate
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomAudioBitRate));
            this._label_Label_Kbps_MinMax = new System.Windows.Forms.Label();
            this._label_Label_Kbps = new System.Windows.Forms.Label();
            this._button_Ok = new System.Windows.Forms.Button();
            this._button_Cancel = new System.Windows.Forms.Button();
            this._numeric_Input = new Media.DecimalTextBox();
            this._label_Label_Bitrate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _label_Label_Kbps_MinMax
            // 
            resources.ApplyResources(this._label_Label_Kbps_MinMax, "_label_Label_Kbps_MinMax");
            this._label_Label_Kbps_MinMax.Name = "_label_Label_Kbps_MinMax";
            // 
            // _label_Label_Kbps
            // 
            resources.ApplyResources(this._label_Label_Kbps, "_label_Label_Kbps");
            this._label_Label_Kbps.Name = "_label_Label_Kbps";
            // 
            // _button_Ok
            // 
            this._button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._button_Ok, "_button_Ok");
            this._button_Ok.Name = "_button_Ok";
            this._button_Ok.UseVisualStyleBackColor = true;
            this._button_Ok.Click += new System.EventHandler(this.OnClick_Button_Ok);
            // 
            // _button_Cancel
            // 
            this._button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._button_Cancel, "_button_Cancel");
            this._button_Cancel.Name = "_button_Cancel";
            this._button_Cancel.UseVisualStyleBackColor = true;
            this._button_Cancel.Click += new System.EventHandler(this.OnClick_Button_Cancel);
            // 
            // _numeric_Input
            // 
            resources.ApplyResources(this._numeric_Input, "_numeric_Input");
            this._numeric_Input.m_FocusClickIsClick = false;
            this._numeric_Input.Name = "_numeric_Input";
            // 
            // _label_Label_Bitrate
            // 
            resources.ApplyResources(this._label_Label_Bitrate, "_label_Label_Bitrate");
            this._label_Label_Bitrate.Name = "_label_Label_Bitrate";
            // 
            // FormCustomAudioBitRate
            // 
            this.AcceptButton = this._button_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._button_Cancel;
            this.Controls.Add(this._label_Label_Bitrate);
            this.Controls.Add(this._numeric_Input);
            this.Controls.Add(this._button_Cancel);
            this.Controls.Add(this._button_Ok);
            this.Controls.Add(this._label_Label_Kbps);
            this.Controls.Add(this._label_Label_Kbps_MinMax);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomAudioBitRate";
            this.Load += new System.EventHandler(this.OnLoad_Form);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _label_Label_Kbps_MinMax;
        private System.Windows.Forms.Label _label_Label_Kbps;
        private System.Windows.Forms.Button _button_Ok;
        private System.Windows.Forms.Button _button_Cancel;
        private Media.DecimalTextBox _numeric_Input;
        private System.Windows.Forms.Label _label_Label_Bitrate;
    }
}
