/*
 * Shows a dialog that downloads DownloadUrl into the temporary folder on the UI thread. Load
 * resets the title and progress and arms a one-shot flag. The first paint of the Cancel button
 * then starts the transfer, after the window has begun drawing. The copy loop pumps window
 * messages between reads so that progress repaints and Cancel clicks are handled. A complete
 * download sets DialogResult to OK.
 */
using System;

namespace RendaVik
{
    public partial class FormDownloadDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the caller before showing the dialog; a null value, or one equal to the
        /// GetString4 table string, skips the download.
        /// </summary>
        public string DownloadUrl;
        private System.Net.HttpWebRequest httpRequest;
        private System.Net.HttpWebResponse httpResponse;
        /// <summary>
        /// Armed in Load and cleared on the first paint, so the download starts once even though
        /// Paint fires repeatedly.
        /// </summary>
        private bool isFirstPaint = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button butCancel;

        public FormDownloadDialog()
        {
            InitializeComponent();
        }
        private void FormDownloadDialog_Load(object sender, EventArgs e)
        {
            labelTitle.Text = App.Strings.StringTable.GetString4();
            progress.Value = 0;

            isFirstPaint = true;
        }
        private void FormDownloadDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // This handler is attached to the Cancel button's Paint event in InitializeComponent,
            // not to the form's.
            if (isFirstPaint)
            {
                isFirstPaint = false;

                if (DownloadUrl != null)
                {
                    if (DownloadUrl.CompareTo(App.Strings.StringTable.GetString4()) != 0)
                    {
                        if (DoDefaultAction(DownloadUrl) == 0)
                        {
                            // On a dialog shown with ShowDialog, setting DialogResult closes it;
                            // on failure the dialog stays open with the error in the status label.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                }

            }
        }
        private void butCancel_Click(object sender, EventArgs e)
        {
            // Releases the response the download loop reads from; the form then closes, and the
            // button's Cancel DialogResult becomes the result.
            if (httpResponse != null)
            {
                httpResponse.Close();
            }
            this.Close();
        }

        /// <summary>
        /// Downloads the URL into the temp folder under its file name, showing the progress; 0 when the whole file is saved.
        /// </summary>
        private int DoDefaultAction(string url)
        {
            try
            {
                string fileName = System.IO.Path.GetFileName(new Uri(url).LocalPath);
                labelTitle.Text = fileName;
                httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                httpResponse = (System.Net.HttpWebResponse)httpRequest.GetResponse();
                // ContentLength is -1 when the server sends no length; the bar then never moves
                // and the length check at the end is skipped.
                long total = httpResponse.ContentLength;
                long received = 0;
                using (System.IO.Stream input = httpResponse.GetResponseStream())
                using (System.IO.FileStream output = System.IO.File.Create(System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName)))
                {
                    byte[] buffer = new byte[65536];
                    int count;
                    while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, count);
                        received += count;
                        labelStatus.Text = string.Format("{0} bytes received", received);
                        if (total > 0)
                        {
                            // Percentage from 64-bit counts, capped at 100: 65536 of 200000 bytes
                            // gives 6553600 / 200000 = 32.
                            progress.Value = (int)System.Math.Min(100, received * 100 / total);
                        }
                        // Lets queued messages run, including the Cancel click, while this handler
                        // still holds the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                httpResponse.Close();
                // A known length that differs from the bytes written counts as failure; for
                // example, 150000 of 200000 bytes returns 1.
                if (total >= 0 && received != total)
                {
                    labelStatus.Text = string.Format("The transfer ended after {0} of {1} bytes.", received, total);
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                labelStatus.Text = ex.Message;
                return 1;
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

        /// <summary>
        /// Each control name from the string table also serves as the key prefix that
        /// ApplyResources uses to load that control's properties, so a name and its resources must
        /// stay in step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadDialog));
            this.labelTitle = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            resources.ApplyResources(this.labelTitle, App.Strings.StringTable.GetString10());
            this.labelTitle.Name = App.Strings.StringTable.GetString10();
            resources.ApplyResources(this.progress, App.Strings.StringTable.GetString11());
            this.progress.Name = App.Strings.StringTable.GetString11();
            resources.ApplyResources(this.labelStatus, App.Strings.StringTable.GetString12());
            this.labelStatus.Name = App.Strings.StringTable.GetString12();
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, App.Strings.StringTable.GetString13());
            this.butCancel.Name = App.Strings.StringTable.GetString13();
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            this.butCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDownloadDialog_Paint);
            resources.ApplyResources(this, App.Strings.StringTable.GetString14());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = App.Strings.StringTable.GetString15();
            this.Load += new System.EventHandler(this.FormDownloadDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
