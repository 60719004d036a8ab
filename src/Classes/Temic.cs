/*
 * Binds the Temic option controls (scan parameter text, source list, UID-only check, block and
 * count lists, password check and box, init button) to a configuration kept in underscore fields.
 * Source index 0 means UID and shows the UID panel, and index 1 shows the data panel. IsEdited
 * compares the fields with the controls. Apply either saves the controls into the fields and the
 * config provider or resets the controls from the fields, and LoadConfig reads the fields and then
 * sets the controls. Scan, Write, ImportConfig and ExportConfig throw NotImplementedException, and
 * Read returns a fixed message.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ReaderConfigurator.Classes
{
	class Temic : CardStandart
	{
		private int _Block = 0;
		private int _Number;
		private string _ScanParam;
		private bool _UsePasswd = false;
		private bool _SourceUid;
		private bool _UIDOrAllFile = false;

		private TextBox ScanParameters;
		private ComboBox Source;
		private CheckBox UIDOnly;
		private Panel TemicUID;
		private Panel TemicData;
		private ComboBox TemicBlock;
		private ComboBox TemicNumber;
		private CheckBox TemicPasswdActive;
		private TextBox Passwd;
		private Button TemicInit;

		public override string ClassName { get => "Temic"; }

		public override bool Scan(ref string key)
        {
			throw new NotImplementedException();
        }

		/// <summary>
		/// Fills the block list with 0..7 and the count list with 1..4. Count index i stands for
		/// i+1 in IsEdited, Apply and SetControls.
		/// </summary>
		public static Temic Init(ref TabPage options, ref TextBox Scan, ref ComboBox Source, ref CheckBox UIDOnly, ref Panel UIDP,
			ref Panel DataP, ref ComboBox block, ref ComboBox number, ref CheckBox PassAct, ref TextBox Passwd, ref Button btnInit)
        {
			Temic card = new Temic()
			{
				MainPanel = options,
				ScanParameters = Scan,
				Source = Source,
				UIDOnly = UIDOnly,
				TemicUID = UIDP,
				TemicData = DataP,
				TemicBlock = block,
				TemicNumber = number,
				TemicPasswdActive = PassAct,
				Passwd = Passwd,
				TemicInit = btnInit
			};

			for (byte i = 0; i < 8; i++)
				block.Items.Add(i);
			for (byte i = 1; i < 5; i++)
				number.Items.Add(i);

			card.SetHandlers();

			return card;
		}

		/// <summary>
		/// The password check box gets ChangeHandler and then PasswdChecker, which enables the
		/// password box. Source also switches the panels through PresentationChecker.
		/// </summary>
		private void SetHandlers()
        {
			Source.SelectedIndexChanged += PresentationChecker;
			ScanParameters.TextChanged += ChangeHandler;
			TemicBlock.SelectedIndexChanged += ChangeHandler;
			TemicNumber.SelectedIndexChanged += ChangeHandler;
			UIDOnly.CheckedChanged += ChangeHandler;
			TemicPasswdActive.CheckedChanged += ChangeHandler;
			TemicPasswdActive.CheckedChanged += PasswdChecker;
			TemicInit.MouseClick += InitTemic;
        }

		/// <summary>
		/// _UsePasswd is compared with both the box's Enabled state and the check box, which
		/// PasswdChecker keeps equal.
		/// </summary>
		public override bool IsEdited
        {
			get => (_UsePasswd != Passwd.Enabled)
				|| (ScanParameters.Text != _ScanParam)
				|| (_Block != TemicBlock.SelectedIndex)
				|| (_Number != TemicNumber.SelectedIndex + 1)
				|| (_SourceUid != (Source.SelectedIndex == 0))
				|| (_UIDOrAllFile != UIDOnly.Checked)
				|| (_UsePasswd != TemicPasswdActive.Checked);
        }

		/// <summary>
		/// Calls both checkers directly so the panels and the password box match the current
		/// selections before the enable state is applied.
		/// </summary>
		public override void Show()
        {
			MainPanel.Visible = true;
			PresentationChecker(Source, EventArgs.Empty);
			PasswdChecker(TemicPasswdActive, EventArgs.Empty);
			EnableAction(Enabled);
		}

		public override void Hide()
        {
			MainPanel.Visible = false;
		}

		private void PresentationChecker(object sender, EventArgs e)
        {
			TemicUID.Visible = Source.SelectedIndex == 0;
			TemicData.Visible = Source.SelectedIndex == 1;
        }

		private void PasswdChecker(object sender, EventArgs e)
        {
			Passwd.Enabled = ((CheckBox)sender).Checked;
			ToggleAction(IsEdited);
		}

		private void InitTemic(object sender, MouseEventArgs a)
        {
			MessageBox.Show("TBD");
        }

		public void SetTemic(int block, int number, string ScanParam, bool UsePasswd, bool SourceUID, bool UIDOrAllFile)
        {
			_Block = block;
			_Number = number;
			_ScanParam = ScanParam;
			_UsePasswd = UsePasswd;
			_SourceUid = SourceUID;
			_UIDOrAllFile = UIDOrAllFile;
        }

        /// <summary>
        /// The check box value is assigned to _UsePasswd last, so it is the value kept.
        /// </summary>
        protected override void Apply(bool IsReset)
        {
            if (IsReset)
            {
				SetControls();
				return;
            }
			_enabled = enabled;
			_UsePasswd = Passwd.Enabled;
			_ScanParam = ScanParameters.Text;
			_Block = TemicBlock.SelectedIndex;
			_Number = TemicNumber.SelectedIndex + 1;
			_SourceUid = Source.SelectedIndex == 0;
			_UIDOrAllFile = UIDOnly.Checked;
			_UsePasswd = TemicPasswdActive.Checked;
			SaveInner();
        }

        /// <summary>
        /// These handlers have no active flag, so each control set here raises its handler and
        /// ToggleAction.
        /// </summary>
        protected override void SetControls()
        {
			Enabled = _enabled;
			Passwd.Enabled = _UsePasswd;
			ScanParameters.Text = _ScanParam;
			TemicBlock.SelectedIndex = _Block;
			TemicNumber.SelectedIndex = _Number - 1;
			Source.SelectedIndex = _SourceUid ? 0 : 1;
			UIDOnly.Checked = _UIDOrAllFile;
			TemicPasswdActive.Checked = _UsePasswd;
		}

		/// <summary>
		/// Source is stored as "UID" or "Data", and LoadConfig treats anything but "UID" as data.
		/// Apply calls this without a profile name, so the section is "Temic".
		/// </summary>
		private void SaveInner(string ProfileName = "")
		{

			_configProvider.OpenConfig(ClassName + ProfileName, true);
			_configProvider.WriteField("Enabled", Enabled.ToString());
			_configProvider.WriteField("ScanParameters", _ScanParam);
			_configProvider.WriteField("UsePasswd", _UsePasswd.ToString());
			_configProvider.WriteField("Source", (_SourceUid ? "UID" : "Data"));
			_configProvider.WriteField("Block", _Block.ToString());
			_configProvider.WriteField("Number", _Number.ToString());
			_configProvider.WriteField("OnlyUID", _UIDOrAllFile.ToString());
			_configProvider.SaveConfig();
		}

		protected override void LoadConfig(string ProfileName = "")
		{
			if (!_configProvider.OpenConfig(ClassName, false))
				return;
			_enabled = enabled = Convert.ToBoolean(_configProvider.ReadField("Enabled"));
			_ScanParam = _configProvider.ReadField("ScanParameters");
			_UsePasswd = Convert.ToBoolean(_configProvider.ReadField("UsePasswd"));
			_SourceUid = (_configProvider.ReadField("Source") == "UID");
			_Block = Convert.ToInt32(_configProvider.ReadField("Block"));
			_Number = Convert.ToInt32(_configProvider.ReadField("Number"));
			_UIDOrAllFile = Convert.ToBoolean(_configProvider.ReadField("OnlyUID"));
			SetControls();
		}

        public override void Render(ref TextBox ctrl)
        {
        }

        public override void Write(byte[] data, out Exception Ex)
        {
			throw new NotImplementedException();
        }

        /// <summary>
        /// Reports the missing feature through Ex rather than throwing, unlike Write.
        /// </summary>
        public override void WriteToReader(out Exception Ex)
		{
			Ex = new NotImplementedException();
		}

        public override void ImportConfig(string Path, string ProfileName = "")
        {
			throw new NotImplementedException();
        }

        public override void ExportConfig(string Path, string ProfileName = "")
        {
			throw new NotImplementedException();
        }

        /// <summary>
        /// Returns true with a fixed message in data and no exception.
        /// </summary>
        public override bool Read(ref string data, out Exception Ex)
        {
			data = "Чтение карт Temic не поддерживается";
			Ex = null;
			return true;
        }

        public override Type Type
        {
			get => typeof(Temic);
        }
    }
}
