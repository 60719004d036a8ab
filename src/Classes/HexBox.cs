/*
 * Text box limited to hexadecimal digits. Typed characters are filtered in OnKeyPress, pasted text
 * is cleaned by rewriting the clipboard before the paste runs, and Validating rejects anything
 * else that got in. A full box switches to overwrite, so typing replaces the next digit.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    class HexBox : TextBox
    {
        public HexBox() : base()
        {
            Validating += HexBox_Validation;
        }

        protected override void WndProc(ref Message m)
        {
            // A paste with no text on the clipboard is swallowed, so nothing is inserted.
            if (m.Msg == 0x0302) // WM_PASTE
            {
                if (!Clipboard.ContainsText())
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
        /// <summary>
        /// Replaces the clipboard contents with a filtered copy, dropping blank lines and removing
        /// non-hex characters from each line. Selecting that many characters makes the paste
        /// overwrite existing text instead of inserting it.
        /// </summary>
        private void FilterClipboard()
        {
            string[] clipboardLines = Clipboard.GetText(TextDataFormat.UnicodeText).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < clipboardLines.Count(); i++)
            {
                clipboardLines[i] = Regex.Replace(clipboardLines[i], @"[^a-fA-F0-9]", "");
            }
            Clipboard.SetText(string.Join("\r\n", clipboardLines));
            SelectionLength = Clipboard.GetText().Length;
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var ch = e.KeyChar;
            if (!new char[] {'0', '1', '2', '3', '4', '5', '6', '7', '8',
                             '9', 'A', 'B', 'C', 'D', 'E', 'F', 'a', 'b',
                             'c', 'd', 'e', 'f', (char)Keys.Back, '\u0016' }.Contains(ch))
            {
                // Other keys are dropped, save control keys (copy, cut...) and, in a multiline box,
                // Enter.
                if (!char.IsControl(ch) || (!Multiline && ch == (char)Keys.Return))
                {
                    e.Handled = true;
                }
            }
            // When the box is full and nothing is selected, a hex digit selects one character so
            // that it replaces it. For example, with MaxLength 4 and the caret after "A" in
            // "ABCD", typing 5 gives "A5CD".
            if (Text.Length == MaxLength && string.IsNullOrEmpty(SelectedText) && new char[] {'0', '1', '2', '3', '4', '5', '6', '7', '8',
                             '9', 'A', 'B', 'C', 'D', 'E', 'F', 'a', 'b',
                             'c', 'd', 'e', 'f' }.Contains(ch))
            {
                SelectionLength = 1;
            }
            base.OnKeyPress(e);
        }
        private void HexBox_Validation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // CR and LF are allowed, so multiline content passes.
            char[] hexChars = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'a', 'b', 'c', 'd', 'e', 'f', '\n', '\r' };
            foreach (char c in ((TextBoxBase)sender).Text.ToUpper().ToArray())
            {
                if (!hexChars.Contains(c))
                {
                    e.Cancel = true;
                }
            }
        }

        public byte[] GetByteValue()
        {
            // An odd-length text gets a trailing "0" written into the box itself, since the
            // converter rejects odd lengths.
            if (Text.Length % 2 != 0)
            {
                Text += "0";
            }
            return ByteConverter.StringToByteArrayFastest(Text);
        }
    }
}
