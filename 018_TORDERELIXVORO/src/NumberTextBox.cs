/*
 * TextBox for numbers (adviser and client numbers, wait times, counters): a keystroke is taken
 * only if the text it would give is a valid value of InputType; otherwise the keystroke is dropped
 * and InvalidInput receives the text it would have given.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TORDEREL.IXVORO
{
    public class NumberTextBox : TextBox
    {
        public enum InputTypeEnum { Integer, Double }

        public delegate void InvalidInputHandler(string invalidText);

        public event InvalidInputHandler InvalidInput;

        private InputTypeEnum inputType = InputTypeEnum.Integer;

        public InputTypeEnum InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || Char.IsControl(e.KeyChar))
                return;
            string newText = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            if (!isValid(newText))
            {
                e.Handled = true;
                if (InvalidInput != null)
                    InvalidInput(newText);
            }
        }

        private bool isValid(string text)
        {
            if (inputType == InputTypeEnum.Integer)
            {
                long l;
                return Int64.TryParse(text, NumberStyles.None, CultureInfo.CurrentCulture, out l);
            }
            double d;
            return Double.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out d);
        }
    }
}
