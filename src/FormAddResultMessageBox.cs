/*
 * Shows a fixed dialog whose rich text box is filled from ResultText when the form loads, so
 * callers set ResultText before showing it.
 */
using System;
using System.Windows.Forms;
using App.Strings;

namespace AudioConverter
{
    public partial class FormAddResultMessageBox : Form
    {
        public string ResultText = StringTable.GetString4();

        public FormAddResultMessageBox() => InitializeComponent();

        private void OnLoad_Form( object sender, EventArgs e ) => _richTextBox.Text = ResultText;
        private void OnClick_Button_Ok( object sender, EventArgs e ) { }
    }
}
