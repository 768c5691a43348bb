using System.Windows.Forms;

namespace Media
{
    /// <summary>
    /// The program's shared state: its texts, messages and licence.
    /// </summary>
    public class AppContext
    {
        public static int LicenseType1 = 1;
        public static int LicenseType2 = 2;
        public static int LicenseType3 = 3;

        private static AppContext instance;

        private int licenseType = -1;

        public static AppContext GetInstance()
        {
            if (instance == null)
            {
                instance = new AppContext();
            }
            return instance;
        }

        /// <summary>
        /// The text shown for a string of the StringTable (the table holds the texts themselves).
        /// </summary>
        public string GetText(string text)
        {
            return text;
        }

        public string GetQueryTitle()
        {
            return "Audio Converter";
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, GetQueryTitle());
        }

        public bool IsRegistered()
        {
            return licenseType >= 0;
        }

        /// <summary>
        /// Shows the registration dialog; a licence that it accepts registers the program.
        /// </summary>
        public void ShowRegistration()
        {
            using (var form = new RendaVik.FormRegistrationDialog())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    licenseType = form.LicenseType;
                }
            }
        }
    }
}
