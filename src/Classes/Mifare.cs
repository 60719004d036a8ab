/*
 * Binds a set of WinForms controls (sector list, two block lists, key type list and hex key box)
 * to one Mifare Classic or Mifare Plus configuration, with the family fixed by the flag passed to
 * Init. Two copies of sector, block and key type are kept. The underscore fields hold the applied,
 * saved values, and the plain fields follow the controls, so IsEdited compares them and Apply
 * either commits or resets. CountBlock turns sector and block into an absolute block number, which
 * Scan, Read, Write and WriteToReader pass to the reader API after authenticating with the key
 * parsed from the hex box. Control handlers do nothing until Show sets IsActive.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ReaderConfigurator.Classes
{
	/// <summary>
	/// Implements IPasswd through GetPasswd and SetPasswd, which convert the key box text to and
	/// from bytes.
	/// </summary>
	internal class Mifare : CardStandart, IPasswd
	{
		private ComboBox Blocks;
		/// <summary>
		/// Used for sectors 32 and above. Init fills Blocks with 0..2 and BlocksLong with 0..14, so
		/// a sector's last block, the one KeyBlock addresses, is never offered.
		/// </summary>
		private ComboBox BlocksLong;
		private ComboBox Sectors;
		private ComboBox Keys;
		private HexBox Key;

		/// <summary>
		/// Applied values, written by SaveInner and ExportConfig. block, Sector and IsKeyA below
		/// follow the controls, and IsEdited compares the two sets.
		/// </summary>
		private int _Block;
		private int _Sector;
		private bool _MifarePlus3S;
		private bool _IsKeyA = true;
		private object _checkerUpdating = new object();

		/// <summary>
		/// False until Show and again after Hide. Every control handler returns at once while it is
		/// false, so setting controls from code while inactive leaves block, Sector and IsKeyA
		/// alone.
		/// </summary>
		private bool IsActive = false;
		private int block;
		private int Sector;
		private bool IsKeyA = true;

		public bool Plus { get => _MifarePlus3S; }

		/// <summary>
		/// The getter gives 0 when disabled or for key A, and 1 for key B. The setter treats only
		/// the value 1 as key B.
		/// </summary>
		public byte KeyByte
		{
			get => !Enabled ? (byte)0 : ( _IsKeyA ? (byte)0 : (byte)1);
			set { _IsKeyA = IsKeyA = (value != 1); Keys.SelectedIndex = IsKeyA ? 0 : 1; }
		}
		public override string ClassName
        {
            get
            {
				if (!_MifarePlus3S)
					return "Mifare Classic";
				else
					return "Mifare Plus";
            }
        }

		/// <summary>
		/// Takes an absolute block number. Below 128 it lies in the 4-block sectors, so 13 gives
		/// sector 3, block 1. From 128 on it counts 16-block sectors from sector 32, so 150 gives
		/// 22, then sector 33, block 6. The getter recomputes the number with CountBlock.
		/// </summary>
		public byte Block
        {
			set
            {
				if (value < 128)
				{
					Sector = _Sector  = value >> 2;
					block = _Block = value & 3;
				}
				else
				{
					value -= 128;
					Sector = _Sector = 32 + (value >> 4);
					block = _Block = value & 15;
				}
				Sectors.SelectedIndex = Sector;
				// The saved block: a shown standard's SectorChanged has just reset block to 0.
				(Sector > 31 ? BlocksLong : Blocks).SelectedIndex = _Block;
			}
			get => (byte)CountBlock();
        }

		/// <summary>
		/// Authenticates the current block with the key box text (AES key number for Plus, Crypto1
		/// for Classic) and reads 16 bytes. key is overwritten only on success. No wake call or
		/// empty-block check is made here, unlike Read.
		/// </summary>
		public override bool Scan(ref string key)
        {
			bool success = false;
			byte[] data = new byte[16];
			byte[] PassKey = ByteConverter.StringToByteArrayFastest(Key.Text);

			if (_MifarePlus3S)
            {
				if (ElroliaApiWrapper.MifarePlusAESAuth(ElroliaApiWrapper.MifarePlusKeyNumber(CountBlock(), IsKeyA ? mf_key_type.AES_KEY_A : mf_key_type.AES_KEY_B), PassKey))
					success = ElroliaApiWrapper.MifareReadBlock(CountBlock(), ref data) == 0;
				else
					success = false;
			}
			else
			{
				if (ElroliaApiWrapper.MifareClassicAuth(CountBlock(), IsKeyA ? mf_key_type.KEY_A : mf_key_type.KEY_B, PassKey))
					success = ElroliaApiWrapper.MifareReadBlock(CountBlock(), ref data) == 0;
				else
					success = false;
			}

			// The block read is given back as hex without dashes, as Read gives it.
			if (success)
				key = BitConverter.ToString(data).Replace("-", "");
			return success;
        }

		/// <summary>
		/// A list that already has items is left as it is, so Init on shared controls adds nothing
		/// twice. Sectors 4, 15, 31 and 39 are tagged as the last sector of Mini, 1K, 2K and 4K
		/// cards.
		/// </summary>
		private void SectorFill(ref ComboBox sectors)
		{
			if (sectors.Items.Count > 0)
				return;

			for (int i = 0; i < 40; i++)
			{
				string k = (i).ToString();
				switch(i)
				{
					case 4:
						k += " Mini";
						break;
					case 15:
						k += " 1K";
						break;
					case 31:
						k += " 2K";
						break;
					case 39:
						k += " 4K";
						break;
				}
				sectors.Items.Add(k);
			}
		}

		/// <summary>
		/// Handlers are added on every call, so two instances built on the same controls both
		/// receive their events. IsActive keeps the hidden one from reacting.
		/// </summary>
		private static Mifare Init(ref TabPage options, ref HexBox keyBox, ref ComboBox sectors, ref ComboBox blocks,
			ref ComboBox blocks16, ref ComboBox keys, bool is3S)
		{
			Mifare mifare = new Mifare()
			{
				MainPanel = options,
				Blocks = blocks,
				BlocksLong = blocks16,
				Sectors = sectors,
				_MifarePlus3S = is3S,
				Key = keyBox,
				Keys = keys
			};
			mifare.SectorFill(ref sectors);
			if (blocks.Items.Count == 0)
				for (int i = 0; i < 3; i++)
					blocks.Items.Add(i.ToString());
			if (blocks16.Items.Count == 0)
				for (int i = 0; i < 15; i++)
					blocks16.Items.Add(i.ToString());

			blocks.SelectedIndexChanged += mifare.BlockChanged;
			blocks16.SelectedIndexChanged += mifare.BlockChanged;
			sectors.SelectedIndexChanged += mifare.SectorChanged;
			keys.SelectedIndexChanged += mifare.KeyChanged;
			// Hex digits of the default all-F key: 32 digits make the 16-byte AES key for Plus,
			// and 12 digits make the 6-byte Classic key.
			int len = is3S ? 32 : 12;
			keyBox.MaxLength = len;
			for (byte i = 0; i < len; i++)
			{
				keyBox.Text += "F";
			}
			keyBox.Validating += mifare.HexFieldValidation;
			keyBox.TextChanged += mifare.TextboxFill;

			return mifare;
		}

		/// <summary>
		/// Classic and Plus instances differ only in the flag given to Init.
		/// </summary>
		public static Mifare InitMifare(ref TabPage options, ref HexBox keyBox, ref ComboBox sectors,
			ref ComboBox blocks, ref ComboBox blockslong, ref ComboBox keys)
        {
			return Init(ref options, ref keyBox, ref sectors, ref blocks, ref blockslong, ref keys, false);
        }

		public static Mifare InitMifarePlus(ref TabPage options, ref HexBox keyBox, ref ComboBox sectors,
			ref ComboBox blocks, ref ComboBox blockslong, ref ComboBox keys)
        {
			return Init(ref options, ref keyBox, ref sectors, ref blocks, ref blockslong, ref keys, true);
		}

		/// <summary>
		/// Visualize runs while IsActive is still false, so its SelectedIndex changes raise no
		/// state changes and the block it sets stays as it is.
		/// </summary>
		public override void Show()
        {
			Visualize();
			IsActive = true;
			EnableAction(Enabled);
		}

		public override bool IsEdited
        {
			get => _Sector != Sector || _Block != block || _IsKeyA != IsKeyA;
        }

		/// <summary>
		/// Plus instances report the empty MifarePlus class as their type.
		/// </summary>
		public override Type Type
        {
            get
            {
				if (!_MifarePlus3S)
					return typeof(Mifare);
				else
					return typeof(MifarePlus);
            }
        }

		private void HexFieldValidation(object sender, System.ComponentModel.CancelEventArgs a)
		{
			if (!IsActive)
				return;
			HexFieldHandler(sender, a);
		}

		/// <summary>
		/// Serves both block lists, so the index is read from the sender. Sector 0, block 0 cannot
		/// be chosen: the selection moves to 1, which raises this handler again and records block
		/// 1.
		/// </summary>
		private void BlockChanged(object sender, EventArgs e)
        {
			if (!IsActive)
				return;
			if (Blocks.SelectedIndex == 0 && Sectors.SelectedIndex == 0)
			{
				Blocks.SelectedIndex = 1;
				return;
			}
			block = ((ComboBox)sender).SelectedIndex;
			ToggleAction(IsEdited);
		}

		/// <summary>
		/// Brings forward the block list that fits the new sector: BlocksLong above 31, otherwise
		/// Blocks. The other list is not hidden.
		/// </summary>
		private void SectorChanged(object sender, EventArgs e)
		{
			if (!IsActive)
				return;
			Sector = ((ComboBox)sender).SelectedIndex;
			ComboBox comboBox;
			if (Sector > 31)
				comboBox = BlocksLong;
			else
				comboBox = Blocks;
			comboBox.Visible = true;
			comboBox.BringToFront();
			// Set here too: a list already at 0 raises no BlockChanged.
			block = comboBox.SelectedIndex = 0;
			if (Blocks.SelectedIndex == 0 && Sectors.SelectedIndex == 0)
				Blocks.SelectedIndex = 1;
			ToggleAction(IsEdited);
		}

		/// <summary>
		/// Index 0 is key A, and any other index is key B.
		/// </summary>
		private void KeyChanged(object sender, EventArgs e)
        {
			if (!IsActive)
				return;
			IsKeyA = (((ComboBox)sender).SelectedIndex == 0);
			ToggleAction(IsEdited);
		}

		private void CheckHandler(object sender, ItemCheckedEventArgs a)
        {
			if (!IsActive)
				return;
			lock (_checkerUpdating)
			{
				ToggleAction(IsEdited);
			}
		}

		/// <summary>
		/// IsActive is cleared first, so control changes made after hiding are ignored.
		/// </summary>
		public override void Hide()
        {
			IsActive = false;
			Key.Visible = false;
			MainPanel.Visible = false;
		}

		/// <summary>
		/// Sets both value sets without touching the controls, and Show later copies them to the
		/// controls. An instance built for Plus throws here; SetMifarePlus3S is its counterpart.
		/// </summary>
		public void SetMifare(int Block, int Sector, bool IsKeyA, bool IsMem, uint MemCells)
        {
			if (_MifarePlus3S)
				throw new Exception("Wrong method, needs SetMifarePlus!");
			block = _Block = Block;
			this.Sector = _Sector = Sector;
			this.IsKeyA = _IsKeyA = IsKeyA;
		}

		public void SetMifarePlus3S(int Block, int Sector, bool IsKeyA, bool IsMem, uint MemCells)
        {
			if (!_MifarePlus3S)
				throw new Exception("Wrong method, needs SetMifare!");
			block = _Block = Block;
			this.Sector = _Sector = Sector;
			this.IsKeyA = _IsKeyA = IsKeyA;
		}

		/// <summary>
		/// With IsReset, the current values go back to the applied ones and the controls follow.
		/// Otherwise the current values become the applied ones and are saved.
		/// </summary>
		protected override void Apply(bool IsReset)
        {
			if (IsReset)
			{
				// The sector goes first: its SectorChanged puts the block back to 0.
				Sector = Sectors.SelectedIndex = _Sector;
				block = (Sector > 31 ? BlocksLong : Blocks).SelectedIndex = _Block;
				IsKeyA = _IsKeyA;
				enabled = _enabled;
				SetControls();
				return;
			}
			_Block = block;
			_Sector = Sector;
			_IsKeyA = IsKeyA;
			_enabled = enabled;
			SaveInner();
		}

		protected override void SetControls()
        {
			(Sector > 31 ? BlocksLong : Blocks).SelectedIndex = block;
			Sectors.SelectedIndex = Sector;
			Keys.SelectedIndex = IsKeyA ? 0 : 1;
		}

		private void SaveInner()
		{
			
			// The section name is ClassName without spaces plus ConfigName, as LoadConfig reads it. The
			// key text is not saved here. Only Import and Export carry it, as "Passcode".
			_configProvider.OpenConfig(ClassName.Replace(" ", "") + ConfigName, true);
			_configProvider.WriteField("Enabled", Enabled.ToString());
			_configProvider.WriteField("Block", _Block.ToString());
			_configProvider.WriteField("Sector", _Sector.ToString());
			_configProvider.WriteField("Key", (_IsKeyA ? "A" : "B"));
			_configProvider.SaveConfig();
		}

		/// <summary>
		/// Fills both value sets from the section that SaveInner names. If the section is missing,
		/// the fields keep their values. The controls are not touched; Show puts the values into
		/// them.
		/// </summary>
		protected override void LoadConfig(string ConfigName = "")
		{
			if (!_configProvider.OpenConfig(ClassName.Replace(" ", "") + ConfigName, false))
				return;
			_enabled = enabled = Convert.ToBoolean(_configProvider.ReadField("Enabled"));
			block = _Block = Convert.ToInt32(_configProvider.ReadField("Block"));
			Sector = _Sector = Convert.ToInt32(_configProvider.ReadField("Sector"));
			IsKeyA = _IsKeyA = _configProvider.ReadField("Key") == "A";
		}

		private bool CheckMifareClassicParameters(CardType type)
        {
			
			// Accepts sectors 0..4 for Mini, 0..15 for 1K, and any sector for 4K.
			if ((type == CardType.MIFAREMINI && Sector <= 4)
				| (type == CardType.MIFARE1K && Sector <= 15)
				| (type == CardType.MIFARE1K && Sector <= 4)
				| type == CardType.MIFARE4K)
				return true;
			return false;
		} 

		/// <summary>
		/// Plus parameters are accepted for any sector and block.
		/// </summary>
		private bool CheckMifarePlusParameters(CardType type)
        {
			return true;

		}

		/// <summary>
		/// A type passes only when it belongs to this instance's family (Plus types for Plus,
		/// Mini/1K/4K for Classic) and that family's check passes. Any other type gives false.
		/// </summary>
		public bool CheckMifareParameters(CardType type)
		{
			bool IsCorrect = false;
			switch(type)
            {
				case CardType.MIFAREPLUS:
				case CardType.MIFAREPLUS4K:
				case CardType.MIFAREPLUSS:
					IsCorrect = _MifarePlus3S && CheckMifarePlusParameters(type);
					break;
				case CardType.MIFAREMINI:
				case CardType.MIFARE1K:
				case CardType.MIFARE4K:
					IsCorrect = !_MifarePlus3S && CheckMifareClassicParameters(type);
					break;
            }
			return IsCorrect;
		}

		/// <summary>
		/// The sector list is set before the block list, so the block set here is the one left
		/// selected when handlers are active. MaxLength is set to the key length for the family.
		/// </summary>
		protected void Visualize()
        {

			Sectors.SelectedIndex = Sector;
			ComboBox comboBox;
			if (Sector > 31)
				comboBox = BlocksLong;
			else
				comboBox = Blocks;
			comboBox.SelectedIndex = block;
			comboBox.BringToFront();
			MainPanel.Visible = true;
			Keys.SelectedIndex = IsKeyA ? 0 : 1;
			Key.Visible = true;
			if (_MifarePlus3S)
				Key.MaxLength = 32;
			else
				Key.MaxLength = 12;
		}

		/// <summary>
		/// Sectors 0..31 have 4 blocks and sectors 32..39 have 16. For sector 34, block 2: 32*4 +
		/// 2*16 + 2 = 162. The Block setter is its inverse, and the highest value, sector 39 block
		/// 15, is 255.
		/// </summary>
		private ushort CountBlock()
        {
			ushort blockNumber = 0;
			for (byte i = 0; i < 32 && i < Sector; i++)
				blockNumber += 4;
			for (byte i = 32; i < Sector; i++)
				blockNumber += 16;
			blockNumber = (ushort)(blockNumber + block);
			return blockNumber;
		}

		/// <summary>
		/// Same sector start as CountBlock, plus 3 or 15 to reach the sector's last block. Sector 5
		/// gives 20 + 3 = 23, and sector 33 gives 128 + 16 + 15 = 159.
		/// </summary>
		private ushort KeyBlock()
        {
			ushort trailerBlock = 0;
			for (byte i = 0; i < 32 && i < Sector; i++)
				trailerBlock += 4;
			for (byte i = 32; i < Sector; i++)
				trailerBlock += 16;
			trailerBlock += (ushort)(Sector < 32 ? 3 : 15);
			return trailerBlock;
		}

		public override void Render(ref TextBox ctrl)
        {
			ctrl.Visible = true;
			ctrl.Text = string.Format(ResourceProvider.MainRM.GetString("Render_Mifare"), (_MifarePlus3S ? " Plus" : ""), Sector, block, (IsKeyA ? "A" : "B"), Key.Text);
		}

		/// <summary>
		/// Data shorter than 16 bytes is copied into a zeroed 16-byte block. Longer data is passed
		/// on as it is.
		/// </summary>
		public override void Write(byte[] data, out Exception Ex)
        {
            if (data.Length < 16)
            {
				byte[] NewData = (byte[])data.Clone();
				data = new byte[16];
				NewData.CopyTo(data, 0);
            }
			byte[] PassKey;
			try
			{
				PassKey = ByteConverter.StringToByteArrayFastest(Key.Text);
			}
            catch (Exception ex)
            {
				Ex = ex;
				return;
			}
            if (_MifarePlus3S)
            {
				Ex = null;
				ElroliaApiWrapper.RFIDWake();
				ushort otherKeyNumber, keyNumber;
				keyNumber = ElroliaApiWrapper.MifarePlusKeyNumber(CountBlock(), IsKeyA ? mf_key_type.AES_KEY_A : mf_key_type.AES_KEY_B);
				// A card the API does not report as empty is authenticated with the key before its
				// block is written. The other branch writes key data and sets the card up instead.
				if (!ElroliaApiWrapper.MifarePlusIsEmpty(keyNumber, PassKey))
				{
					if (!ElroliaApiWrapper.MifarePlusAESAuth(keyNumber, PassKey))
					{
						Ex = new Exception(ResourceProvider.MainRM.GetString("WrongKeyOrCardProblem"));
						return;
					}
					if (ElroliaApiWrapper.MifareWriteBlock(CountBlock(), data) != 0)
						Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
				}
				else
				{
					otherKeyNumber = ElroliaApiWrapper.MifarePlusKeyNumber(CountBlock(), IsKeyA ? mf_key_type.AES_KEY_B : mf_key_type.AES_KEY_A);
					ElroliaApiWrapper.MifarePlusWriteKey(otherKeyNumber, PassKey);
					if (!ElroliaApiWrapper.MifarePlusWriteKey(CountBlock(), data))
						Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
					ElroliaApiWrapper.MifarePlusInitiateKey(PassKey);
					ElroliaApiWrapper.RFIDPingHF();
					ElroliaApiWrapper.RFIDWake();
					ElroliaApiWrapper.RFIDSetL4();
					ElroliaApiWrapper.MifarePlusAESAuth(0x9003, PassKey);
				}
			}
            else
            {
				Ex = null;
				// A block the API does not report as empty needs authentication first. An empty
				// block is written directly, and then the key goes into the sector trailer from
				// KeyBlock as key A or B.
				if (!ElroliaApiWrapper.MifareClassicIsEmptyBlock(CountBlock()))
				{
					ElroliaApiWrapper.RFIDWake();
					if (!ElroliaApiWrapper.MifareClassicAuth(CountBlock(), IsKeyA ? mf_key_type.KEY_A : mf_key_type.KEY_B, PassKey))
					{
						Ex = new Exception(ResourceProvider.GetString("WrongKeyOrCardProblem"));
						return;
					}
					if (ElroliaApiWrapper.MifareWriteBlock(CountBlock(), data) != 0)
						Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
				}
				else
				{
					if (ElroliaApiWrapper.MifareWriteBlock(CountBlock(), data) != 0)
						Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
					else
						ElroliaApiWrapper.MifareClassicWriteKey(KeyBlock(), PassKey, IsKeyA ? mf_key_type.KEY_A : mf_key_type.KEY_B);
				}
			}

			// A data write the card refused is not logged.
			if (Ex != null)
				return;
			// The data is logged with dashes, as BitConverter gives it, unlike the hex from Scan
			// and Read.
			WriteAction(BitConverter.ToString(data), Key.Text);
		}

		/// <summary>
		/// The absolute block number is cast to byte; its range ends at 255, so it fits.
		/// </summary>
		public override void WriteToReader(out Exception Ex)
		{
			Ex = null;
			if (_MifarePlus3S)
			{
				ElroliaApiWrapper.ConfigSetKey(crypto_type.CFG_KEY_AES, IsKeyA ? mf_key_type.AES_KEY_A : mf_key_type.AES_KEY_B, (byte)CountBlock(), 16, ByteConverter.StringToByteArrayFastest(Key.Text));
			}
			else
			{
				ElroliaApiWrapper.ConfigSetKey(crypto_type.CFG_KEY_CRYPTO1, IsKeyA ? mf_key_type.KEY_A : mf_key_type.KEY_B, (byte)CountBlock(), 16, ByteConverter.StringToByteArrayFastest(Key.Text));
			}
		}

		/// <summary>
		/// An odd-length key gets a trailing 0 in the box itself, so "ABC" becomes "ABC0", which is
		/// 2 bytes. master must hold offset plus the key length, or Array.Copy throws.
		/// </summary>
		public void WriteKey(byte[] master, int offset)
        {
			if (Key.Text.Length % 2 != 0)
				Key.Text += "0";
			byte[] NewKey = ByteConverter.StringToByteArrayFastest(Key.Text);
			Array.Copy(NewKey, 0, master, offset, NewKey.Length);
        }

		public byte[] GetPasswd()
        {
			return ByteConverter.StringToByteArrayFastest(Key.Text);
        }

		/// <summary>
		/// Stored as hex without dashes: bytes 0x1A, 0x2B give "1A2B".
		/// </summary>
		public void SetPasswd(byte[] Passwd)
        {
			Key.Text = BitConverter.ToString(Passwd).Replace("-", "");
        }

		/// <summary>
		/// Uses the same fields and section naming as LoadConfig, read from the XML file at Path,
		/// and also puts the Passcode field into the key box.
		/// </summary>
		public override void ImportConfig(string Path, string ProfileName = "")
		{
			IConfigProvider provider = new XmlConfigProvider();
			provider.Init(Path);
			if (!provider.OpenConfig(ClassName.Replace(" ", "") + ProfileName, false))
				return;
			_enabled = enabled = Convert.ToBoolean(provider.ReadField("Enabled"));
			block = _Block = Convert.ToInt32(provider.ReadField("Block"));
			Sector = _Sector = Convert.ToInt32(provider.ReadField("Sector"));
			IsKeyA = _IsKeyA = provider.ReadField("Key") == "A";
			Key.Text = provider.ReadField("Passcode");
		}

		/// <summary>
		/// Writes the applied block, sector and key type, not the control values, plus the key text
		/// as it stands in the box.
		/// </summary>
		public override void ExportConfig(string Path, string ProfileName = "")
		{
			IConfigProvider provider = new XmlConfigProvider();
			provider.Init(Path);
			provider.OpenConfig(ClassName.Replace(" ", "") + ProfileName, true);
			provider.WriteField("Enabled", Enabled.ToString());
			provider.WriteField("Block", _Block.ToString());
			provider.WriteField("Sector", _Sector.ToString());
			provider.WriteField("Key", (_IsKeyA ? "A" : "B"));
			provider.WriteField("Passcode", Key.Text);
			provider.SaveConfig();
		}

        /// <summary>
        /// Plus results get a resource-formatted heading before the hex, where Block is the
        /// absolute number from CountBlock. Classic returns bare hex. A Classic block reported as
        /// empty is not read: data gets an empty-card text, the result is false and Ex stays null.
        /// </summary>
        public override bool Read(ref string data, out Exception Ex)
        {
			byte[] PassKey;
			try
			{
				PassKey = ByteConverter.StringToByteArrayFastest(Key.Text);
			}
			catch (Exception ex)
			{
				Ex = ex;
				return false;
			}
			if (_MifarePlus3S)
            {
				Ex = null;
				ElroliaApiWrapper.RFIDWake();
				if (!ElroliaApiWrapper.MifarePlusAESAuth(ElroliaApiWrapper.MifarePlusKeyNumber(CountBlock(), IsKeyA ? mf_key_type.AES_KEY_A : mf_key_type.AES_KEY_B), PassKey))
                {
					Ex = new Exception(ResourceProvider.GetString("WrongKeyOrCardProblem"));
					return false;
                }
                else
                {
					byte[] buff = new byte[16];
					if (ElroliaApiWrapper.MifareReadBlock(CountBlock(), ref buff) == 0)
					{
						data = String.Format(ResourceProvider.GetString("Read_Mifare"), Sector, Block) + BitConverter.ToString(buff).Replace("-", "");
						return true;
					}
                    else
                    {
						Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
						return false;
					}
                }
			}
            else
            {
				Ex = null;
				if (!ElroliaApiWrapper.MifareClassicIsEmptyBlock(CountBlock()))
				{
					if (!ElroliaApiWrapper.MifareClassicAuth(CountBlock(), IsKeyA ? mf_key_type.KEY_A : mf_key_type.KEY_B, PassKey))
					{
						Ex = new Exception(ResourceProvider.GetString("WrongKeyOrCardProblem"));
						return false;
					}
					else
					{
						byte[] buff = new byte[16];
						if (ElroliaApiWrapper.MifareReadBlock(CountBlock(), ref buff) == 0)
						{
							data = BitConverter.ToString(buff).Replace("-", "");
							return true;
						}
						else
						{
							Ex = new Exception(ResourceProvider.GetString("CardNotWorking"));
							return false;
						}
					}
				}
				data = ResourceProvider.GetString("Render_Empty");
				return false;
			}
        }
    }
}
