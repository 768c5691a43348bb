using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Media
{
    /// <summary>
    /// A text box that takes a decimal number only: digits, a leading minus when AllowNegative, and one
    /// decimal separator with at most DecimalPlaces digits after it when AllowDecimal.
    /// </summary>
    public class DecimalTextBox : TextBox
    {
        /// <summary>
        /// When false, a click that focuses the box selects all of its text.
        /// </summary>
        public bool m_FocusClickIsClick = true;

        public int DecimalPlaces { get; set; }

        public bool AllowNegative { get; set; } = true;

        public bool AllowDecimal { get; set; } = true;

        /// <summary>
        /// The number in the box; 0 when it is empty or holds no number.
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal value;
                return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar))
            {
                string text = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
                e.Handled = !IsAllowed(text);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!m_FocusClickIsClick && MouseButtons != MouseButtons.None)
            {
                BeginInvoke((Action)SelectAll);
            }
        }

        private bool IsAllowed(string text)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (AllowNegative && text.StartsWith("-"))
            {
                text = text.Substring(1);
            }
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            if (index >= 0)
            {
                if (!AllowDecimal || text.Length - index - separator.Length > DecimalPlaces)
                {
                    return false;
                }
                text = text.Remove(index, separator.Length);
            }
            return text.All(char.IsDigit);
        }
    }
}
