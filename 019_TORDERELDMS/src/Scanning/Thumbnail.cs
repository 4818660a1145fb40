/*
 * The thumbnail panel of the document tray: the list of receipts (ThumbnailList, large icons or a
 * plain list), a tool bar whose buttons raise the events the tray handles (previous/next, merge,
 * merge with previous, split, delete, move, export, resize, select all/none, view), the same
 * actions as methods for the tray's keyboard shortcuts, and a count of the receipts. State image
 * 0 of the list marks an indexed receipt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Thumbnail does none of the receipt work itself. Every tool bar button and every public
	/// action method only raises an event, and the subscribing tray does the work; with no
	/// subscriber, a click or call does nothing.
	/// </summary>
	public class Thumbnail : UserControl
	{
		public delegate void SelectThumbnailItemEventHandler(object source, SelectThumbnailItemEventArgs e);
		/// <summary>
		/// The scaling, marking and export events reuse SelectThumbnailItemEventArgs. Direction is
		/// passed as true for export, scaling and select all, and false only for select none.
		/// </summary>
		public delegate void ScalingItemEventHandler(object sender, SelectThumbnailItemEventArgs e);
		public delegate void MarkierungEventHandler(object sender, SelectThumbnailItemEventArgs e);
		public delegate void SelectedThumbnailChangedEventHandler(object source, SelectedThumbnailChangedEventArgs e);
		public delegate void DeleteSelectedItemsEventHandler(object source, DeleteSelectedItemsEventArgs e);
		public delegate void AppendSelectedItemsEventHandler(object source, AppendSelectedItemsEventArgs e);
		public delegate void ExportItemEventHandler(object sender, SelectThumbnailItemEventArgs e);
		public delegate void UnbindSelectedItemsEventHandler(object source, UnbindSelectedItemsEventArgs e);
		public delegate void AblegenEventHandler(object sender, LeaveIndexMaskEventArgs e);

		public event SelectThumbnailItemEventHandler OnSelectThumbnailItemHandler;
		public event ScalingItemEventHandler OnScalingItemEventHandler;
		public event MarkierungEventHandler OnAlleAbwaehlenHandler;
		public event MarkierungEventHandler OnAlleAuswaehlenHandler;
		public event SelectedThumbnailChangedEventHandler OnSelectedThumbnailChangedHandler;
		public event DeleteSelectedItemsEventHandler OnDeleteSelectedItemsHandler;
		public event AppendSelectedItemsEventHandler OnAppendSelectedItemsHandler;
		public event ExportItemEventHandler OnExportItemEventHandler;
		public event UnbindSelectedItemsEventHandler OnUnbindSelectedItemsHandler;
		public event AblegenEventHandler OnAblegenHandler;

		/// <summary>
		/// The list is public because the tray fills its items and image lists from outside. None
		/// of LargeImageList or SmallImageList is set here, which is why DrawItem checks for null.
		/// </summary>
		public ListView ThumbnailList = new ListView();
		private ToolStrip toolBar = new ToolStrip();
		private Label lblAnzahl = new Label();
		/// <summary>
		/// btnUp and btnDown get no click handler and are hidden below, so EnableUp and EnableDown
		/// only change a flag on invisible buttons.
		/// </summary>
		private ToolStripButton btnPrevious, btnNext, btnBind, btnBindWithPrevious, btnUnbind, btnUp, btnDown,
			btnDelete, btnAblegen, btnExport, btnScaling, btnAlleAuswaehlen, btnAlleAbwaehlen, btnListe;

		public Thumbnail()
		{
			ThumbnailList.Dock = DockStyle.Fill;
			ThumbnailList.HideSelection = false;
			ThumbnailList.View = View.LargeIcon;
			// The state image list holds exactly one image, at index 0 (the green tick). Any other
			// StateImageIndex, including -1, fails the Count check in DrawItem and draws no mark.
			ThumbnailList.StateImageList = new ImageList();
			ThumbnailList.StateImageList.Images.Add(IndexedMark());
			// drawn here, since Mono's ListView shows no state image outside check boxes
			ThumbnailList.OwnerDraw = true;
			ThumbnailList.DrawItem += DrawItem;
			ThumbnailList.SelectedIndexChanged += delegate
			{
				if (OnSelectedThumbnailChangedHandler != null)
					OnSelectedThumbnailChangedHandler(this, new SelectedThumbnailChangedEventArgs());
			};
			// The order of these Add calls is the left-to-right order of the tool bar.
			btnPrevious = Add("<", "Vorheriger Beleg", delegate { SelectItem(false); });
			btnNext = Add(">", "Nächster Beleg", delegate { SelectItem(true); });
			btnBind = Add("Heften", "Markierte Belege zusammenheften", delegate { BindThumbnails(); });
			btnBindWithPrevious = Add("+", "An vorherigen Beleg anheften", delegate { BindWithPreviousThumbnail(); });
			btnUnbind = Add("Trennen", "Beleg in Seiten trennen", delegate { UnbindThumbnail(); });
			btnUp = Add("Auf", "Nach oben", null);
			btnDown = Add("Ab", "Nach unten", null);
			btnDelete = Add("Löschen", "Markierte Belege löschen", delegate { DeleteThumbnails(); });
			btnAblegen = Add("Ablegen", "Markierte Belege ablegen", delegate { if (OnAblegenHandler != null) OnAblegenHandler(this, new LeaveIndexMaskEventArgs()); });
			btnExport = Add("Export", "Markierte Belege exportieren", delegate { if (OnExportItemEventHandler != null) OnExportItemEventHandler(this, new SelectThumbnailItemEventArgs(true)); });
			btnScaling = Add("Größe", "Bildgröße anpassen", delegate { if (OnScalingItemEventHandler != null) OnScalingItemEventHandler(this, new SelectThumbnailItemEventArgs(true)); });
			btnAlleAuswaehlen = Add("Alle", "Alle auswählen", delegate { if (OnAlleAuswaehlenHandler != null) OnAlleAuswaehlenHandler(this, new SelectThumbnailItemEventArgs(true)); });
			btnAlleAbwaehlen = Add("Keine", "Alle abwählen", delegate { if (OnAlleAbwaehlenHandler != null) OnAlleAbwaehlenHandler(this, new SelectThumbnailItemEventArgs(false)); });
			// The toggle goes through getListeView, so any view other than List (for example
			// Details set from outside) switches to List, and List switches back to LargeIcon.
			btnListe = Add("Liste", "Liste / Miniaturansicht", delegate { setListeView(!getListeView()); });
			// Hidden buttons stay in toolBar.Items, so SetAllButtons still enables or disables
			// them, but they remain invisible.
			btnUp.Visible = false;
			btnDown.Visible = false;
			lblAnzahl.Dock = DockStyle.Bottom;
			lblAnzahl.Height = 18;
			// The fill control is added first. WinForms docks the last-added control outermost, so
			// the tool bar (a ToolStrip docks at the top by default) and the bottom label take
			// their strips, and the list fills the rest.
			Controls.Add(ThumbnailList);
			Controls.Add(lblAnzahl);
			Controls.Add(toolBar);
		}

		/// <summary>
		/// A null click gives a button with no handler, as for Auf and Ab.
		/// </summary>
		private ToolStripButton Add(string text, string tip, EventHandler click)
		{
			ToolStripButton b = new ToolStripButton(text);
			b.ToolTipText = tip;
			if (click != null)
				b.Click += click;
			toolBar.Items.Add(b);
			return b;
		}

		/// <summary>
		/// Ein Eintrag: Vorschaubild (große Symbole), Name (markiert hinterlegt) und bei
		/// StateImageIndex 0 das Häkchen "verschlagwortet" oben links.
		/// </summary>
		private void DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			ListViewItem item = e.Item;
			Rectangle icon = item.GetBounds(ItemBoundsPortion.Icon);
			// In List view the small images are used; in every other view the large ones are used.
			ImageList bilder = ThumbnailList.View == View.LargeIcon ? ThumbnailList.LargeImageList : ThumbnailList.SmallImageList;
			// An ImageIndex of -1 or past the end of the list skips the picture. The picture is
			// centred horizontally in the icon area and top-aligned: for an icon area 100 wide and
			// 64-wide images, it starts 18 px from its left edge.
			if (bilder != null && item.ImageIndex >= 0 && item.ImageIndex < bilder.Images.Count)
				bilder.Draw(e.Graphics, icon.Left + (icon.Width - bilder.ImageSize.Width) / 2, icon.Top, item.ImageIndex);
			Rectangle text = item.GetBounds(ItemBoundsPortion.Label);
			if (item.Selected)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, text);
			TextRenderer.DrawText(e.Graphics, item.Text, ThumbnailList.Font, text,
				item.Selected ? SystemColors.HighlightText : ThumbnailList.ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
			// The tick is drawn last, at the icon area's top-left corner, so it lies over the
			// picture instead of under it.
			if (item.StateImageIndex >= 0 && item.StateImageIndex < ThumbnailList.StateImageList.Images.Count)
				ThumbnailList.StateImageList.Draw(e.Graphics, icon.Left, icon.Top, item.StateImageIndex);
		}

		/// <summary>
		/// This builds the 16x16 "indexed" mark: one 3 px green polyline from (2,8) down to (6,12)
		/// and up to (14,3). Nothing else is drawn on the bitmap.
		/// </summary>
		private static Bitmap IndexedMark()
		{
			Bitmap bmp = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bmp))
			using (Pen pen = new Pen(Color.Green, 3))
				g.DrawLines(pen, new Point[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
			return bmp;
		}

		/// <summary>
		/// next is passed through unchanged as Direction; what previous and next mean is decided by
		/// the handler.
		/// </summary>
		public void SelectItem(bool next)
		{
			if (OnSelectThumbnailItemHandler != null)
				OnSelectThumbnailItemHandler(this, new SelectThumbnailItemEventArgs(next));
		}

		/// <summary>
		/// Both merge actions raise the same event: false here means merge the marked receipts with
		/// each other.
		/// </summary>
		public void BindThumbnails()
		{
			if (OnAppendSelectedItemsHandler != null)
				OnAppendSelectedItemsHandler(this, new AppendSelectedItemsEventArgs(false));
		}

		/// <summary>
		/// true means attach the marked receipts to the receipt before them.
		/// </summary>
		public void BindWithPreviousThumbnail()
		{
			if (OnAppendSelectedItemsHandler != null)
				OnAppendSelectedItemsHandler(this, new AppendSelectedItemsEventArgs(true));
		}

		public void UnbindThumbnail()
		{
			if (OnUnbindSelectedItemsHandler != null)
				OnUnbindSelectedItemsHandler(this, new UnbindSelectedItemsEventArgs());
		}

		public void DeleteThumbnails()
		{
			if (OnDeleteSelectedItemsHandler != null)
				OnDeleteSelectedItemsHandler(this, new DeleteSelectedItemsEventArgs());
		}

		public void FillNumberOfObjects()
		{
			// For example, 3 items give "3 Beleg(e)". The count is only refreshed when this is
			// called, not when items change.
			lblAnzahl.Text = ThumbnailList.Items.Count + " Beleg(e)";
			// the tray calls this after each refresh: marks set since then get drawn
			ThumbnailList.Invalidate(true);
		}

		public void setListeView(bool liste)
		{
			ThumbnailList.View = liste ? View.List : View.LargeIcon;
		}

		public bool getListeView()
		{
			return ThumbnailList.View == View.List;
		}

		/// <summary>
		/// This covers every tool bar item. Call it before the single Enable methods, since a later
		/// SetAllButtons overwrites what they set.
		/// </summary>
		public void SetAllButtons(bool enable)
		{
			foreach (ToolStripItem b in toolBar.Items)
				b.Enabled = enable;
		}

		/// <summary>
		/// Each Enable method sets one button's Enabled flag and raises no event.
		/// </summary>
		public void EnableScaling(bool enable) { btnScaling.Enabled = enable; }
		public void EnableBind(bool enable) { btnBind.Enabled = enable; }
		public void EnableBindWithPrevious(bool enable) { btnBindWithPrevious.Enabled = enable; }
		public void EnableUnbind(bool enable) { btnUnbind.Enabled = enable; }
		public void EnableUp(bool enable) { btnUp.Enabled = enable; }
		public void EnableDown(bool enable) { btnDown.Enabled = enable; }
		public void EnablePrevious(bool enable) { btnPrevious.Enabled = enable; }
		public void EnableNext(bool enable) { btnNext.Enabled = enable; }
		public void EnableAlleAuswaehlen(bool enable) { btnAlleAuswaehlen.Enabled = enable; }
		public void EnableDelete(bool enable) { btnDelete.Enabled = enable; }
		public void EnableAblegen(bool enable) { btnAblegen.Enabled = enable; }
		public void EnableExport(bool enable) { btnExport.Enabled = enable; }
	}
}
