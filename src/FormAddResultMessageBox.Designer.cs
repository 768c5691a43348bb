namespace AudioConverter
{
    partial class FormAddResultMessageBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddResultMessageBox));
            this._button_Ok = new System.Windows.Forms.Button();
            this._label_Message = new System.Windows.Forms.Label();
            this._richTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // _button_Ok
            // 
            this._button_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._button_Ok, "_button_Ok");
            this._button_Ok.Name = "_button_Ok";
            this._button_Ok.UseVisualStyleBackColor = true;
            this._button_Ok.Click += new System.EventHandler(this.OnClick_Button_Ok);
            // 
            // _label_Message
            // 
            resources.ApplyResources(this._label_Message, "_label_Message");
            this._label_Message.Name = "_label_Message";
            // 
            // _richTextBox
            // 
            resources.ApplyResources(this._richTextBox, "_richTextBox");
            this._richTextBox.Name = "_richTextBox";
            // 
            // FormAddResultMessageBox
            // 
            this.AcceptButton = this._button_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._richTextBox);
            this.Controls.Add(this._label_Message);
            this.Controls.Add(this._button_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddResultMessageBox";
            this.Load += new System.EventHandler(this.OnLoad_Form);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _button_Ok;
        private System.Windows.Forms.Label _label_Message;
        private System.Windows.Forms.RichTextBox _richTextBox;
    }
}
