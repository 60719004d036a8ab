using System;
using System.Text;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
	/// <summary>
	/// Settings for Mifare Ultralight: a start page from 0 to 15 and a count from 1 to 4.
	/// </summary>
	class MifareUL : CardStandart
	{
		private ComboBox page;
		private ComboBox number;
		private int _page;
		private int _number = 1;

		public override string ClassName { get => "Mifare Ultralight"; }

		public override bool Scan(ref string key)
        {
			// The page index is passed as the page number and the count as index plus one. The
			// library call returns 0 on success.
			if (ElroliaApiWrapper.MifareULPageRead((ushort)page.SelectedIndex, (byte)(number.SelectedIndex + 1), ref key) == 0)
				return true;
			else
				return false;
        }

		public static MifareUL Init(ref TabPage options, ref ComboBox page, ref ComboBox number)
        {
			MifareUL mifareUL = new MifareUL()
			{
				MainPanel = options,
				page = page,
				number = number
			};
			// Page items are 0..15, so the index equals the page. Count items are 1..4, so the
			// count is the index plus one.
			for (int i = 0; i < 16; i++)
				page.Items.Add(i.ToString());
			for (int i = 1; i < 5; i++)
				number.Items.Add(i.ToString());
			// Shows the defaults (page 0, count 1) until a saved configuration replaces them; with no
			// selection Write would index the page buffer with -1.
			mifareUL.SetControls();
			page.SelectedIndexChanged += mifareUL.ChangeHandler;
			number.SelectedIndexChanged += mifareUL.ChangeHandler;

			return mifareUL;
		}

		public override bool IsEdited 
		{ 
			get
            {
				return (enabled != _enabled)
					|| page.SelectedIndex != _page
					|| (number.SelectedIndex + 1 != _number);
            }
		}

		public override Type Type
        {
			get => typeof(MifareUL);
        }

		public override void Show()
        {
			MainPanel.Visible = true;
			EnableAction(Enabled);
		}

		public override void Hide()
        {
			MainPanel.Visible = false;
		}

		/// <summary>
		/// Unlike the Temic setter, this also updates the controls at once.
		/// </summary>
		public void SetMifareUL(int page, int number)
        {
			_page = page;
			_number = number;
			SetControls();
		}

		protected override void Apply(bool IsReset)
        {
            if (IsReset)
            {
				SetControls();
				return;
            }
			_enabled = enabled;
			_number = number.SelectedIndex + 1;
			_page = page.SelectedIndex;
			SaveInner();
        }

		protected override void SetControls()
        {
			enabled = _enabled;
			number.SelectedIndex = _number - 1;
			page.SelectedIndex = _page;
        }

		private void SaveInner()
		{
			// Uses the fixed section name "MifareUL" plus the profile name rather than ClassName,
			// which contains a space.
			_configProvider.OpenConfig("MifareUL" + ConfigName, true);
			_configProvider.WriteField("Enabled", Enabled.ToString());
			_configProvider.WriteField("Page", _page.ToString());
			_configProvider.WriteField("Number", _number.ToString());
			_configProvider.SaveConfig();
		}

		protected override void LoadConfig(string ConfigName = "")
		{
			if (!_configProvider.OpenConfig("MifareUL" + ConfigName, false))
				return;
			_enabled = enabled = Convert.ToBoolean(_configProvider.ReadField("Enabled"));
			_page = Convert.ToInt32(_configProvider.ReadField("Page"));
			_number = Convert.ToInt32(_configProvider.ReadField("Number"));
			SetControls();
		}

        public override void Render(ref TextBox ctrl)
        {
			ctrl.Visible = true;
			ctrl.Text = String.Format(ResourceProvider.GetString("Render_MifareUL"), page.SelectedIndex, (number.SelectedIndex + 1));
		}

        /// <summary>
        /// Writes data into consecutive 4-byte pages from the selected page, starting at byte
        /// offset number.SelectedIndex in the first page and taking at most 10 bytes. For example,
        /// 10 bytes with offset 1 go d0..d2 into slots 1..3 of page P, then d3..d6 into P+1, then
        /// d7..d9 into P+2. Only the last write gets true as its third argument, which restarts
        /// polling. The page buffer is reused between pages. Empty data writes no page.
        /// </summary>
        public override void Write(byte[] data, out Exception Ex)
        {
			Ex = null;
			byte[] pageBuffer = new byte[4];
			int p = 0;
			ushort pageNumber = (ushort)page.SelectedIndex;
			while (p < data.Length && p < 10)
			{
				for (int i = p == 0 ? number.SelectedIndex : 0; i < 4 && p < 10; i++)
				{
					pageBuffer[i] = data[p++];
					if (p >= data.Length)
						break;
				}
				// A refused page is reported; the pages after it are still written, so that the last
				// one restarts polling.
				if (ElroliaApiWrapper.MifareULPageWrite(pageNumber++, pageBuffer, p >= data.Length || p >= 10) != 0)
					Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
			}
			if (Ex != null)
				return;
			// Ultralight has no key here, so an empty key string is logged.
			WriteAction(BitConverter.ToString(data), "");
		}

        public override void WriteToReader(out Exception Ex)
        {
			Ex = null;
		}

        public override void ImportConfig(string Path, string ProfileName = "")
        {
			IConfigProvider provider = new XmlConfigProvider();
			provider.Init(Path);
			if (!provider.OpenConfig("MifareUL" + ProfileName, false))
				return;
			_enabled = enabled = Convert.ToBoolean(provider.ReadField("Enabled"));
			_page = Convert.ToInt32(provider.ReadField("Page"));
			_number = Convert.ToInt32(provider.ReadField("Number"));
			SetControls();
		}

        public override void ExportConfig(string Path, string ProfileName = "")
        {
			IConfigProvider provider = new XmlConfigProvider();
			provider.Init(Path);
			provider.OpenConfig("MifareUL" + ProfileName, true);
			provider.WriteField("Enabled", Enabled.ToString());
			provider.WriteField("Page", _page.ToString());
			provider.WriteField("Number", _number.ToString());
			provider.SaveConfig();
		}

        /// <summary>
        /// Reading is not offered for Ultralight. It returns false with empty text.
        /// </summary>
        public override bool Read(ref string data, out Exception Ex)
        {
			data = "";
			Ex = null;
			return false;
        }
    }
}
