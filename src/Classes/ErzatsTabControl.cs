/*
 * Turns parallel lists of labels, underline panels and page panels into a clickable tab strip. The
 * constructor shows the first page, styles its label and underline as selected, greys the rest,
 * and routes every label and underline click to one handler. That handler unstyles and hides the
 * current page, finds the clicked control's index, then shows and styles that page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	/// <summary>
	/// A naive clone of standard TabControl - because it's unestetic
	/// </summary>
	class ErzatsTabControl {
		List<Label> Names;
		List<Panel> Downliners;
		List<Panel> Pages;
		int SelectedPage;
		readonly static Font NonSelected = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
		readonly static Font Selected = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
		readonly static Color NonSelectedColor = Color.DarkGray;
		readonly static Color SelectedColor = Color.FromArgb(47, 127, 237);

		public ErzatsTabControl() {
			Names = new List<Label>();
			Downliners = new List<Panel>();
			Pages = new List<Panel>();
		}

		public ErzatsTabControl(List<Label> names, List<Panel> downliners, List<Panel> pages) {
			// Only labels and pages are compared here, but the underline list is indexed alongside
			// them, so it must be at least as long.
			if(names.Count != pages.Count) {
				throw new Exception("List of labels must be of the same length as list of pages!");
			}
			Names = names;
			Pages = pages;
			Downliners = downliners;

			if(Names.Count > 0) {
				SelectedPage = 0;
				Pages[0].Visible = true;
				Names[0].Font = Selected;
				Names[0].ForeColor = SelectedColor;
				Downliners[0].BackColor = SelectedColor;
				for(int i = 1; i < pages.Count; i++) {
					Pages[i].Visible = false;
					Names[i].Font = NonSelected;
					Names[i].ForeColor = NonSelectedColor;
					Downliners[i].BackColor = NonSelectedColor;
				}
			}
			foreach(Label lbl in names) {
				lbl.MouseClick += LabelClick;
			}
			foreach(Panel pnl in downliners) {
				pnl.MouseClick += LabelClick;
			}	
		}
		/// <summary>
		/// The shared index means a label and the underline below it select the same page.
		/// </summary>
		private void LabelClick(object Sender, MouseEventArgs args) {
			Type SenderType = Sender.GetType();
			Pages[SelectedPage].Visible = false;
			Names[SelectedPage].Font = NonSelected;
			Names[SelectedPage].ForeColor = NonSelectedColor;
			Downliners[SelectedPage].BackColor = NonSelectedColor;
			// The exact runtime type name decides which list is searched for the sender.
			if(SenderType.Name == "Label") {
				Label lbl = (Label)Sender;
				SelectedPage = Names.IndexOf(lbl);
			} else if(SenderType.Name == "Panel") {
				Panel pnl = (Panel)Sender;
				SelectedPage = Downliners.IndexOf(pnl);
			} else {
				return;
			}
			Pages[SelectedPage].Visible = true;
			Names[SelectedPage].Font = Selected;
			Names[SelectedPage].ForeColor = SelectedColor;
			Downliners[SelectedPage].BackColor = SelectedColor;
		}
		public int SelectedIndex { get { return SelectedPage; } }
	}
}
