/*
 * A text box that accepts only decimal digits. Typed characters are filtered in OnKeyPress. Before
 * a paste, the clipboard text is stripped of non-digits, on WM_PASTE in WndProc or on Ctrl+V in
 * OnKeyDown. Validating cancels leaving the box if anything other than digits and line breaks
 * remains. GetByteValue pads the text to an even length and converts it through ByteConverter.
 */
using System;
using System.Windows.Forms;

using System.Linq;

namespace ReaderConfigurator.Classes
{
    class DecimalBox : TextBox
    {
        public DecimalBox() : base()
        {
            this.Validating += Box_Validation;
        }

        protected override void WndProc(ref Message m)
        {
            // 0x302 is WM_PASTE. A paste with no text on the clipboard is swallowed.
            if(m.Msg == 0x302)
            {
                if (Clipboard.ContainsText() == false)
                    return;
                FilterClipboard();
            }
            base.WndProc(ref m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Mono pastes Ctrl+V itself and sends no WM_PASTE, so the clipboard is filtered here too.
            if (e.KeyData == (Keys.Control | Keys.V) && Clipboard.ContainsText())
                FilterClipboard();
            base.OnKeyDown(e);
        }

        private void FilterClipboard()
        {
            // Lines are split on CRLF and empty lines are dropped before each line is stripped of
            // non-digits.
            string[] clipboardLines = Clipboard.GetText(TextDataFormat.UnicodeText).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < clipboardLines.Count(); i++)
            {
                clipboardLines[i] = System.Text.RegularExpressions.Regex.Replace(clipboardLines[i], @"[^0-9]", "");
            }

            // The stripped text is written back to the clipboard, so it stays stripped after the
            // paste.
            Clipboard.SetText(String.Join("\r\n", clipboardLines));

            // Selects as many characters from the caret as the filtered text has, so the paste
            // overwrites text instead of inserting it.
            SelectionLength = Clipboard.GetText().Length;
        }
            

        protected override void OnKeyPress(KeyPressEventArgs a)
        {
            char c = a.KeyChar;
            if (!new char[]{'0','1','2','3','4','5','6','7','8','9', '\b', '\u0016'}.Contains(c))
            {
                // Other keys are dropped, save control keys (copy, cut...) and, in a multiline box,
                // Enter.
                if (!char.IsControl(c) || (Multiline == false && c == '\r'))
                {
                    a.Handled = true;
                }
            }

            // When the box is full and nothing is selected, a digit selects the next character so
            // the digit overwrites it. For example, with MaxLength 4 and "1234" with the caret
            // after 1, typing 9 gives "1934".
            if(Text.Length == MaxLength && string.IsNullOrEmpty(SelectedText) && new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }.Contains(c))
            {
                SelectionLength = 1;
            }

            // Trigger the default behavior
            base.OnKeyPress(a);
        }

        private void Box_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every character is checked. One that is not a digit or a line break is enough to
            // cancel.
            foreach (char c in ((TextBoxBase)sender).Text.ToUpper().ToArray())
            {
                if (!new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '\n', '\r' }.Contains(c))
                    e.Cancel = true;
            }
        }

        public Byte[] GetByteValue()
        {
            // Odd-length text gets a trailing 0, which also changes the box's visible text. For
            // example, "123" becomes "1230".
            if ((Text.Length % 2) != 0)
                Text += "0";
            return ByteConverter.StringToByteArrayFastest(Text);
        }
    }
}
