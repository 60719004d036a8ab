/*
 * Base for card-standard settings pages: each subclass handles reading, scanning and writing of
 * one card type, along with its own controls and stored profile. The hosting form wires in
 * callbacks with SetActions and a config store with SetConfigProvider, which loads the named
 * profile at once. All subclasses share one database connection, set through SetDbConn. Enable and
 * edit changes are reported back through the callbacks, and Save and Reset both go through the
 * subclass's Apply.
 */
using ReaderConfigurator.Classes;
using ReaderConfigurator.Database;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    internal abstract class CardStandart
    {
        /// <summary>
        /// Информация о записи (из MainForm)
        /// </summary>
        protected Action<string, string> WriteAction = null;
        public TabPage MainPanel = null;
        /// <summary>
        /// Имя профиля настроек
        /// </summary>
        protected string ConfigName;
        protected IConfigProvider _configProvider = null;
        protected bool _enabled = false;
        /// <summary>
        /// The no-op defaults let Enabled be set and change handlers fire before SetActions has
        /// been called.
        /// </summary>
        protected Action<bool> EnableAction = (x => { });
        protected Action<bool> ToggleAction = (x => { });
        /// <summary>
        /// Setting Enabled first reports the new state, then reports again whether the page has
        /// unsaved edits, so the host refreshes both.
        /// </summary>
        public bool Enabled
        {
            get => enabled;
            set
            {
                enabled = value;
                EnableAction(value);
                ToggleAction(IsEdited);
            }
        }

        /// <summary>
        /// Static, so one connection set by SetDbConn serves every card standard; WriteDb needs it
        /// to be set first.
        /// </summary>
        protected static Database.IDbConnection dbConn;
        protected bool enabled;

        public abstract string ClassName { get; }
        public abstract bool Scan(ref string key);
        public abstract bool Read(ref string data, out Exception Ex);
        public abstract void Write(byte[] data, out Exception Ex);

        public void SetActions(Action<bool> Enable, Action<bool> Toggle, Action<string, string> Write)
        {
            EnableAction = Enable;
            ToggleAction = Toggle;
            WriteAction = Write;
        }

        public void SetConfigProvider(IConfigProvider Provider, string ConfigName = "")
        {
            _configProvider = Provider;
            this.ConfigName = ConfigName;
            if (_configProvider != null)
            {
                LoadConfig(ConfigName);
            }
        }

        protected void ChangeHandler(object Sender, EventArgs a)
        {
            ToggleAction(IsEdited);
        }

        /// <summary>
        /// Cancels validation if any character, after upper-casing, is outside 0-9 and A-F; line
        /// breaks count as invalid here, and empty text passes.
        /// </summary>
        protected void HexFieldHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            char[] hexChars = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            foreach (char c in ((TextBoxBase)sender).Text.ToUpper().ToArray())
            {
                if (!hexChars.Contains(c))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Right-pads with "0" up to MaxLength, e.g. MaxLength 8 turns "12AB" into "12AB0000".
        /// </summary>
        protected void TextboxFill(object sender, EventArgs a)
        {
            TextBox Control = (TextBox)sender;
            while (Control.Text.Length < Control.MaxLength)
            {
                Control.Text += "0";
            }
        }

        protected abstract void LoadConfig(string ProfileName = "");
        public abstract void ImportConfig(string Path, string ProfileName = "");
        public abstract void ExportConfig(string Path, string ProfileName = "");
        public void Save()
        {
            Apply(false);
        }
        public void Reset()
        {
            Apply(true);
        }
        protected abstract void Apply(bool IsReset);
        protected abstract void SetControls();
        public abstract bool IsEdited { get; }
        public abstract void Show();
        public abstract void Hide();
        public static void SetDbConn(IDbConnection db)
        {
            dbConn = db;
        }
        protected void WriteDb(string Card, string Info, string Passwd)
        {
            dbConn.InsertRecord(Card, Info, Passwd);
        }
        public abstract void WriteToReader(out Exception Ex);
        public abstract void Render(ref TextBox ctrl);
        public abstract Type Type { get; }
    }
}
