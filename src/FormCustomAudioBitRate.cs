/*
 * Dialog for a custom bit rate: on load the input shows BitRate through a string-table format, and
 * OK writes the entered value back.
 */
using System;
using System.Windows.Forms;
using App.Strings;

namespace AudioConverter
{
    public partial class FormCustomAudioBitRate : Form
    {
        public int BitRate = 0;

        public FormCustomAudioBitRate() => InitializeComponent();

        /// <summary>
        /// Decimal.ToInt32 drops any fractional part, e.g. 128.9 becomes 128.
        /// </summary>
        private void OnClick_Button_Ok( object sender, EventArgs e ) => BitRate = Decimal.ToInt32( _numeric_Input.Value );

        private void OnLoad_Form( object sender, EventArgs e ) => _numeric_Input.Text = string.Format( StringTable.GetString37(), BitRate );

        private void OnClick_Button_Cancel( object sender, EventArgs e ) { }
    }
}
