/*
 * Shows a fixed-size window with a rich text box and one button that closes it with an OK result;
 * control names and resource keys come from the string table.
 */
namespace RendaVik
{
    public class FormOnlineRefreshLicenseDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox text;
        private System.Windows.Forms.Button button_ok;
        private bool firstPaint = true;
        public FormOnlineRefreshLicenseDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets OK explicitly, since the button's own DialogResult is set to Cancel in
        /// InitializeComponent.
        /// </summary>
        private void button_ok_click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void FormOnlineRefreshLicenseDialog_Load(object sender, System.EventArgs e)
        {
            firstPaint = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOnlineRefreshLicenseDialog));
            this.text = new System.Windows.Forms.RichTextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.text, App.Strings.StringTable.GetString16());
            this.text.Name = App.Strings.StringTable.GetString16();
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_ok, App.Strings.StringTable.GetString17());
            this.button_ok.Name = App.Strings.StringTable.GetString17();
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_click);
            resources.ApplyResources(this, App.Strings.StringTable.GetString14());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_ok;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = App.Strings.StringTable.GetString18();
            this.Load += new System.EventHandler(this.FormOnlineRefreshLicenseDialog_Load);
            this.ResumeLayout(false);
        }
    }

}
