/*
 * Lays out a column of one-row DataGridView previews for sound settings. The first preview carries
 * no setting. When a setting opens its options, the other settings close, its own grid hides, and
 * the rest shrink and restack. Closing restores full height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	class SoundGroup : SettingsGroup {
		const byte DataGridHeightMax = 44;
		const byte DataGridHeightMin = 20;
		const int DataGridStartingPosition = 16;
		const int DataGridStartingPositionBelowGB = 136;

		public SoundGroup(GroupBox MainPg, List<VisualSetting> settings, List<Control> previews, Button SaveAll, Button ResetAll) :
			base(MainPg, settings, previews, SaveAll, ResetAll) {
			previews[0].Tag = null;           //PLayback slider shouldn't bring any options when moved
			// The base constructor tagged previews[i] with settings[i]. This shifts every setting
			// one place down, so Previews needs one more item than settings.
			for(int i = 0; i < settings.Count; i++) {
				previews[i + 1].Tag = settings[i];
			}
		}
		override protected void ReplacePreviews(Control preview, bool visible) {
			if(!visible) {
				DataGrids_PlaceBack();
			} else {
				DataGrids_Reposition(preview);
			}
		}

		void DataGrids_PlaceBack() {
			Point TopLeft = new Point(Previews[0].Location.X, DataGridStartingPosition);
			foreach(Control ctrl in Previews) {
				ctrl.Visible = true;
				ctrl.Location = TopLeft;
				ctrl.Height = DataGridHeightMax;
				((DataGridView)ctrl).Rows[0].Height = DataGridHeightMax - 1;
				// Grids step by one less than their height so neighbours overlap by a pixel: a
				// start of 16 gives 16, 59, 102.
				TopLeft.Y += DataGridHeightMax - 1;
			}
		}
		void DataGrids_Reposition(Control sender) {
			Control dgv = sender;
			int SenderIndex = Previews.IndexOf(dgv);
			// Index 1 is the first setting's grid. Opening it starts the stack at 136 instead of
			// 16.
			Point TopLeft = new Point(Previews[0].Location.X, SenderIndex == 1 ? DataGridStartingPositionBelowGB : DataGridStartingPosition);
			for(int counter = 1; counter < Previews.Count; counter++) {   //but no for main track
				if(counter != SenderIndex)
					((VisualSetting)Previews[counter].Tag).Hide();
			}
			// Every preview is cast to DataGridView. Shrunk grids step by the full 20 px with no
			// overlap.
			foreach(DataGridView dg in Previews) {
				if(dg != dgv) {
					dg.Location = TopLeft;
					dg.Height = DataGridHeightMin;
					dg.Rows[0].Height = DataGridHeightMin - 1;
					TopLeft.Y += DataGridHeightMin;
				}
			}
			dgv.Visible = false;
		}
	}
}
