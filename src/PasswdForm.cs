/*
 * A modal dialog that collects the master-card password. The newPasswd flag given at construction
 * decides whether a second box is shown and checked. Ok_Click sets DialogResult only when the
 * checks pass, so a caller reads GetPasswd after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator
{
    /// <summary>
    /// Asks for the master-card password: twice when a master card is written (the two entries
    /// must match and may not be empty), once when one is read.
    /// </summary>
    public class PasswdForm : Form
    {
        /// <summary>
        /// Ok_Click reads this flag to decide whether the empty and mismatch checks apply, so in
        /// read mode an empty password is accepted.
        /// </summary>
        private readonly bool confirm;
        private readonly TextBox tbPasswd = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 32), Width = 260, Name = "tbPasswd" };
        /// <summary>
        /// This box is always created but only added to Controls in confirm mode; in read mode it
        /// is never compared.
        /// </summary>
        private readonly TextBox tbPasswdRepeat = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 82), Width = 260, Name = "tbPasswdRepeat" };

        public PasswdForm(bool newPasswd)
        {
            confirm = newPasswd;
            Text = "Пароль мастер-карты";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Height 150 leaves room for the second label and box at y 62 and 82; one box fits in
            // 100.
            ClientSize = new Size(284, newPasswd ? 150 : 100);
            Controls.Add(new Label { Text = newPasswd ? "Новый пароль:" : "Пароль:", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(tbPasswd);
            if (newPasswd)
            {
                Controls.Add(new Label { Text = "Повторите пароль:", Location = new Point(12, 62), AutoSize = true });
                Controls.Add(tbPasswdRepeat);
            }
            // Buttons sit 34 px above the bottom edge, so they follow the height chosen above: y
            // 116 at 150, y 66 at 100.
            Button ok = new Button { Text = "OK", Name = "btnOK", Location = new Point(116, ClientSize.Height - 34), Width = 75 };
            // Cancel closes the dialog through its DialogResult alone; OK has none, so the form
            // stays open until Ok_Click decides.
            Button cancel = new Button { Text = "Отмена", Name = "btnCancel", Location = new Point(197, ClientSize.Height - 34), Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter goes through the same checks as a click on OK; Esc cancels.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (confirm && tbPasswd.Text.Length == 0)
            {
                MessageBox.Show("Пароль не может быть пустым");
                return;
            }
            if (confirm && tbPasswd.Text != tbPasswdRepeat.Text)
            {
                MessageBox.Show("Пароли не совпадают");
                return;
            }
            // Setting DialogResult on a modal form closes it; the early returns above keep it open
            // for correction.
            DialogResult = DialogResult.OK;
        }

        public string GetPasswd()
        {
            return tbPasswd.Text;
        }
    }
}
