/*
 * Keeps at most one color selector open: when a setting's preview is shown, every other setting is
 * told to hide.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	class SimpleColorGroup : SettingsGroup {
		public SimpleColorGroup(Control MainPg, List<VisualSetting> settings, List<Control> previews, Button SaveAll, Button ResetAll) :
	base(MainPg, settings, previews, SaveAll, ResetAll) { }
		override protected void ReplacePreviews(Control preview, bool visible) {
			if(!visible) {
				return;    //Doing nothing
			}
			// The base constructor stores each setting in its preview's Tag, so each cast below
			// yields a setting.
			int SenderIndex = Previews.IndexOf(preview);
			for(int i = 0; i < Previews.Count; i++) {
				if(i != SenderIndex) {
					((VisualSetting)Previews[i].Tag).Hide();  //Telling settings to remove color selector
				}
			}
		}
	}
}
