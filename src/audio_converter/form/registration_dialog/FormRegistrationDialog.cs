/*
 * Collects an e-mail and a licence code in a fixed-size modal dialog and passes them to
 * Media.LicenseVerifier. On success the dialog closes with OK and exposes the result in
 * LicenseType, which AppContext.ShowRegistration copies only on OK. A failed check shows a message
 * and keeps the dialog open.
 */
namespace RendaVik
{
    /// <summary>
    /// Registration: the user's e-mail and licence code, checked by the licence verifier.
    /// </summary>
    public class FormRegistrationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds -1 until TryVerifyLicense writes it through its out argument; callers read it only
        /// after an OK result.
        /// </summary>
        public int LicenseType = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button butCancel;

        public FormRegistrationDialog()
        {
            InitializeComponent();
        }

        private void FormRegistrationDialog_Load(object sender, System.EventArgs e)
        {
            textEmail.Text = App.Strings.StringTable.GetString5();
        }

        private void button_ok_click(object sender, System.EventArgs e)
        {
            // On failure the form stays open, because button_ok has no DialogResult of its own.
            if (Media.LicenseVerifier.TryVerifyLicense(textEmail.Text, textCode.Text, out LicenseType))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                Media.AppContext.GetInstance().ShowMessage("The e-mail or the licence code is not valid.");
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegistrationDialog));
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            resources.ApplyResources(this.textEmail, "textEmail");
            this.textEmail.Name = "textEmail";
            resources.ApplyResources(this.labelCode, "labelCode");
            this.labelCode.Name = "labelCode";
            resources.ApplyResources(this.textCode, "textCode");
            this.textCode.Name = "textCode";
            resources.ApplyResources(this.button_ok, App.Strings.StringTable.GetString17());
            this.button_ok.Name = App.Strings.StringTable.GetString17();
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_click);
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, App.Strings.StringTable.GetString13());
            this.butCancel.Name = App.Strings.StringTable.GetString13();
            this.butCancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, App.Strings.StringTable.GetString14());
            this.AcceptButton = this.button_ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegistrationDialog";
            this.Load += new System.EventHandler(this.FormRegistrationDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
