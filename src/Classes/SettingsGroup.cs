using ReaderConfigurator.Classes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	/// <summary>
	/// A group of settings sharing one save and one reset button. previews[i] is paired with
	/// settings[i] through Tag, so previews needs at least settings.Count entries.
	/// </summary>
	class SettingsGroup {
		protected List<VisualSetting> Settings;
		protected List<Control> Previews;
		protected Button SaveAllBtn, ResetAll;
		protected Control GbMain;

		public SettingsGroup(Control GbMain, List<VisualSetting> settings, List<Control> previews, Button SaveAll, Button ResetAll) {
			Settings = settings;
			Previews = previews;           //Controls for visually representing settings
			SaveAllBtn = SaveAll;          //Pushes Apply() for each setting
			this.ResetAll = ResetAll;      //Pushes Reset() for each setting
			this.GbMain = GbMain;          //Main control in the group - subject to setting Visible
			for(int i = 0; i < settings.Count; i++) {
				previews[i].Tag = settings[i];                     //Links settings and previews
				settings[i].AttachActions(ChangeBtnsActive, ReplacePreviews);           //Gives settings ability to make some overall changes  
			}
			SaveAll.MouseClick += SaveAllClick;
			ResetAll.MouseClick += ResetAllClick;                      
		}
		/// <summary>
		/// Called with visible true when a setting opens its options and false when it closes them.
		/// </summary>
		protected virtual void ReplacePreviews(Control preview, bool visible) { }               //what to do with additional info closer to preview
		/// <summary>
		/// Rechecks every setting, so both buttons stay enabled while any setting in the group is
		/// still edited.
		/// </summary>
		void ChangeBtnsActive() {
			bool edited = false;
			foreach(VisualSetting setting in Settings) {
				edited |= setting.IsEdited;
			}
			SaveAllBtn.Enabled = ResetAll.Enabled = edited;
		}
		public bool IsEdited {
			get {
				return Settings.Exists(t => t.IsEdited);
			}
		}
		/// <summary>
		/// Does not refresh the buttons; SaveAllClick does that afterwards.
		/// </summary>
		public void SaveAll() {
			foreach(VisualSetting setting in Settings) {
				setting.Apply();
			}
		}
		void SaveAllClick(object sender, MouseEventArgs a) {
			SaveAll();
			// Re-evaluated after Apply so the buttons follow each setting's IsEdited after saving.
			ChangeBtnsActive();
		}
		void ResetAllClick(object sender, MouseEventArgs a) {
			foreach(VisualSetting setting in Settings) {
				setting.Reset();
			}
			ChangeBtnsActive();
		}
		public void Show() {
			GbMain.Visible = true;
		}
		public void Hide() {
			GbMain.Visible = false;
		}
	}
}
