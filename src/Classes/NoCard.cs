/*
 * Card standard for the no-card choice: every operation does nothing, reads and scans report
 * failure without an exception, and the page never counts as edited.
 */
using System;
using System.Windows.Forms;


namespace ReaderConfigurator.Classes
{
    class NoCard : CardStandart
    {
        public override string ClassName => ResourceProvider.MainRM.GetString("No");

        public override bool IsEdited => false;

        public override Type Type => typeof(NoCard);

        public override void ExportConfig(string Path, string ProfileName = "")
        {
        }

        public override void Hide()
        {
        }

        public override void ImportConfig(string Path, string ProfileName = "")
        {
        }

        /// <summary>
        /// Returns false with empty data and a null exception, so callers see a failed read rather
        /// than an error.
        /// </summary>
        public override bool Read(ref string data, out Exception Ex)
        {
            data = "";
            Ex = null;
            return false;
        }

        /// <summary>
        /// Sets the prompt text but hides the control, so the text only shows if something else
        /// makes it visible.
        /// </summary>
        public override void Render(ref TextBox ctrl)
        {
            ctrl.Text = ResourceProvider.MainRM.GetString("PleaseINeedCard");
            ctrl.Visible = false;
        }

        public override bool Scan(ref string key)
        {
            return false;
        }

        public override void Show()
        {
        }

        public override void Write(byte[] data, out Exception Ex)
        {
            Ex = null;
        }

        public override void WriteToReader(out Exception Ex)
        {
            Ex = null;
        }

        protected override void Apply(bool IsReset)
        {
        }

        protected override void LoadConfig(string ProfileName = "")
        {
        }

        protected override void SetControls()
        {
        }
    }
}
