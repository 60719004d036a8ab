using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReaderConfigurator.LocalizationClasses;
using Xunit;

namespace ReaderConfigurator.Tests
{
    /// <summary>
    /// Starts the program's window as Program.Main does, pumps its messages, and answers its
    /// message boxes and dialogs the way the test says (by default Yes or OK).
    /// </summary>
    public sealed class ProgramWindow : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly MainForm Form;
        /// <summary>The text of every message box shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers to the next message boxes; Yes (or OK) when empty.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>What the next file dialogs get: a path, or null to cancel.</summary>
        public readonly Queue<string> Files = new Queue<string>();
        /// <summary>What the next password dialogs get: the texts of their boxes, or null to cancel.</summary>
        public readonly Queue<string[]> Passwords = new Queue<string[]>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer dialogWatcher = new System.Windows.Forms.Timer { Interval = 50 };

        public ProgramWindow()
        {
            if (Program.CurrentLoc == null)
                Program.CurrentLoc = new Localization();
            dialogWatcher.Tick += (s, e) => AnswerDialogs();
            dialogWatcher.Start();
            Form = new MainForm();
            Form.Show();
            Pump(1500);
        }

        /// <summary>The window past its start screen, in the mode of the button (btnUSB or btnWiegand).</summary>
        public static ProgramWindow InMode(string button)
        {
            var window = new ProgramWindow();
            Assert.True(window.WaitFor(() => window.Get<Panel>("panelStarter").Visible));
            window.Click(button);
            Assert.True(window.Get<Panel>("panelConfigurator").Visible);
            return window;
        }

        public void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>A field of MainForm (controls, Configurator's instance...).</summary>
        public T Get<T>(string name) => (T)typeof(MainForm).GetField(name, Any).GetValue(Form);

        public static object Field(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.Static);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>A mouse click: Click, then MouseClick, as a real click raises them.</summary>
        public void Click(Control control)
        {
            Invoke(control, "OnClick", EventArgs.Empty);
            Invoke(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Pump(100);
        }

        public void Click(string control) => Click(Get<Control>(control));

        /// <summary>A key pressed and let go on a control (with Keys.Control: Ctrl held), as Mono's X11 keyboard hands it on.</summary>
        public void Key(Control control, Keys keys)
        {
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", Any | BindingFlags.Static).GetValue(null);
            byte[] state = (byte[])Field(keyboard, "key_state_table");
            state[(int)Keys.ControlKey] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
            try
            {
                foreach (int message in new[] { 0x100, 0x101 }) // WM_KEYDOWN, WM_KEYUP
                    Invoke(control, "WndProc", Message.Create(control.Handle, message, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero));
            }
            finally { state[(int)Keys.ControlKey] = 0; }
            Pump(100);
        }

        /// <summary>Characters typed into a control, as X11 hands them on after the keys (WM_CHAR).</summary>
        public void Type(Control control, string text)
        {
            foreach (char c in text)
                Invoke(control, "WndProc", Message.Create(control.Handle, 0x102, (IntPtr)c, IntPtr.Zero));
            Pump(100);
        }

        public static void Invoke(object target, string method, params object[] args)
        {
            // A base class's private method (e.g. FileDialog's buttons) is only found on that class.
            MethodInfo found = null;
            for (Type t = target.GetType(); found == null; t = t.BaseType)
                found = t.GetMethods(Any).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            found.Invoke(target, args);
        }

        private void AnswerDialogs()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                if (!answered.Contains(open))
                    Answer(open);
        }

        private void Answer(Form open)
        {
            {
                string type = open.GetType().FullName;
                if (type.EndsWith("MessageBoxForm"))
                {
                    Messages.Add((string)Field(open, "msgbox_text"));
                    DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(open, "msgbox_buttons");
                    if (buttons == MessageBoxButtons.OK)
                        answer = DialogResult.OK;
                    open.DialogResult = answer;
                }
                else if (type.EndsWith("DialogForm") && Field(open, "owner") is FileDialog dialog)
                {
                    string path = Files.Count > 0 ? Files.Dequeue() : null;
                    if (path == null)
                    {
                        Invoke(dialog, "OnClickCancelButton", null, EventArgs.Empty);
                        return;
                    }
                    // The dialog's own folder (remembered by Mono from an earlier run) must exist.
                    Invoke(Field(dialog, "mwfFileView"), "ChangeDirectory", null, System.IO.Path.GetDirectoryName(path));
                    ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                    // Posted, so that a message box the button shows is answered by the next tick;
                    // a dialog that stays open after it is cancelled.
                    answered.Add(open);
                    open.BeginInvoke((Action)(() =>
                    {
                        Invoke(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                        if (open.DialogResult == DialogResult.None)
                            Invoke(dialog, "OnClickCancelButton", null, EventArgs.Empty);
                    }));
                }
                else if (open is PasswdForm)
                {
                    string[] texts = Passwords.Count > 0 ? Passwords.Dequeue() : null;
                    if (texts == null)
                    {
                        open.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    TextBox[] boxes = open.Controls.OfType<TextBox>().ToArray();
                    for (int i = 0; i < boxes.Length && i < texts.Length; i++)
                        boxes[i].Text = texts[i];
                    Button ok = open.Controls.OfType<Button>().First(b => b.Name == "btnOK");
                    answered.Add(open);
                    open.BeginInvoke((Action)(() =>
                    {
                        Invoke(ok, "OnClick", EventArgs.Empty);
                        if (open.DialogResult != DialogResult.OK)
                            open.DialogResult = DialogResult.Cancel;
                    }));
                }
            }
        }

        /// <summary>Closes the window; a question on closing gets No unless the test queued another answer.</summary>
        public void Dispose()
        {
            if (Answers.Count == 0)
                Answers.Enqueue(DialogResult.No);
            Form.Close();
            Pump(200);
            dialogWatcher.Stop();
            // The stand-in USB port is no component of the form, so its watch on the reader would
            // outlive the window and let this window's Configurator react to the next test's reader.
            ((System.Windows.Forms.Timer)Field(Get<object>("usb"), "presenceTimer"))?.Stop();
            Form.Dispose();
            Answers.Clear();
        }
    }
}
