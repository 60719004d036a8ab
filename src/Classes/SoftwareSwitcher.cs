/*
 * Switches the window between two modes by showing one list of controls and hiding the other. Tab
 * pages among them are also removed from or added to the main TabControl. The constructor records
 * where each unrestricted-mode page sits, so SetMode can reinsert those pages at the same
 * positions. The button caption comes from the main form's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	class SoftwareSwitcher {
		Button btnActivate;
		List<Control> RestrictedModeControls;
		List<Control> UnrestrictedModeControls;
		ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(MainForm));
		List<int> tabs = new List<int>();
		TabControl mainTab;
		bool RestrictedMode;
		public SoftwareSwitcher(Button btnActivate, List<Control> restrictedModeControls, List<Control> unrestrictedModeControls, TabControl MainTab) {
			this.btnActivate = btnActivate;
			btnActivate.MouseClick += BtnPush;
			RestrictedModeControls = restrictedModeControls;
			UnrestrictedModeControls = unrestrictedModeControls;
			foreach(Control control in UnrestrictedModeControls) {
				if(control.GetType() == typeof(TabPage)) {
					// Positions are read once at construction, so these pages must already be in
					// MainTab at that point.
					tabs.Add(MainTab.TabPages.IndexOf((TabPage)control));
				}
			}
			mainTab = MainTab;
		}
		public void SetMode(bool restricted) {
			RestrictedMode = restricted;
			// This copy is consumed from the front, so recorded positions pair with unrestricted
			// tab pages in list order. Restricted pages are simply appended.
			var pendingTabs = new List<int>(tabs);
			foreach(Control ctrl in RestrictedModeControls) {
				ctrl.Visible = RestrictedMode;
				if(!RestrictedMode && ctrl.GetType() == typeof(TabPage)) {
					mainTab.TabPages.Remove((TabPage)ctrl);
				} else if(RestrictedMode && ctrl.GetType() == typeof(TabPage)) {
					mainTab.TabPages.Add((TabPage)ctrl);
				}
			}
			foreach(Control ctrl in UnrestrictedModeControls) {
				ctrl.Visible = !RestrictedMode;
				if(RestrictedMode && ctrl.GetType() == typeof(TabPage)) {
					mainTab.TabPages.Remove((TabPage)ctrl);
				} else if(!RestrictedMode && ctrl.GetType() == typeof(TabPage)) {
					int i = pendingTabs[0];
					mainTab.TabPages.Insert(i, (TabPage)ctrl);
					pendingTabs.RemoveAt(0);
				}
			}
			btnActivate.Text = RestrictedMode ? (string)resourceManager.GetObject("PACS") : (string)resourceManager.GetObject("Z2");
		}
		void BtnPush(object sender, MouseEventArgs A) {

		}
	}
}
