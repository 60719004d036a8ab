using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	/// <summary>
	/// Information about where to put panels with color buttons
	/// </summary>
	class ColorGroup : SettingsGroup {
		const byte ColorPanelHeightMax = 45;
		const byte ColorPanelHeightMin = 24;
		const int OptionHeight = 100;

		public ColorGroup(Control MainPg, List<VisualSetting> settings, List<Control> previews, Button SaveAll, Button ResetAll) :
			base(MainPg, settings, previews, SaveAll, ResetAll) { }
		override protected void ReplacePreviews(Control preview, bool visible) {
			if(visible) {
				ColorPanels_Reposition(preview);
			} else {
				ColorPanels_PlaceBack();
			}
		}
		void ColorPanels_Reposition(Control sender) {
			VisualSetting setting = (VisualSetting)sender.Tag;
			int SenderIndex = Previews.IndexOf(sender);
			// Only one setting's colour options are open at a time.
			foreach(VisualSetting set in Settings) {
				if(set != setting) {
					set.Hide();
				}
			}
			// Shrinks every preview to 24 px and steps by 25, then leaves a 100 px gap after the
			// selected preview. Example: first preview at Y=10, selected index 2 gives 10, 35, 60,
			// then 185 for index 3.
			for(int counter = 0; counter < Previews.Count; counter++) {  //Dissolving panels
				Previews[counter].Height = ColorPanelHeightMin;
			}
			int NextPanelY = Previews[0].Location.Y;        //Reorder panels up to the selected one
			for(int i = 0; i <= SenderIndex; i++) {
				Previews[i].Location = new Point(Previews[i].Location.X, NextPanelY);
				NextPanelY += ColorPanelHeightMin + 1;
			}
			NextPanelY += OptionHeight;
			for(int i = SenderIndex + 1; i < Previews.Count; i++) {
				Previews[i].Location = new Point(Previews[i].Location.X, NextPanelY);
				NextPanelY += ColorPanelHeightMin + 1;
			}
		}
		/// <summary>
		/// Restores 45 px previews stacked flush from the first one's position. Example: Y=10 gives
		/// 10, 55, 100.
		/// </summary>
		void ColorPanels_PlaceBack() {
			Point TopLeft = Previews[0].Location;
			for(int counter = 0; counter < Previews.Count; counter++) {   //returning regular look
				Previews[counter].Height = ColorPanelHeightMax;
				Previews[counter].Location = TopLeft;
				TopLeft.Y += ColorPanelHeightMax;
			}
		}
	}
}
