/*
 * Lists the slide groups in a grid: a title row for each group, then a row for each slide, where
 * slide rows after a group's first start hidden until the group is expanded. Each row's Tag holds
 * its SlideGroup or MediaSlide, and each object's GridRow points back, so code moves both ways
 * between rows and model. RefreshView rebuilds all rows from SlideGroupList.AllSlideGroups;
 * insert, delete and paste paths change grid, list and group combo together, logging to
 * MainWindow.History. A drag starts on mouse-down, DragOver moves a marker row, and a timer tick
 * after the drop cuts the originals and pastes at the marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using IO = System.IO;

namespace LiveMixApplication
{
	public class ScriptView : UserControl
	{
		/// <summary>
		/// Slides passed to the PreDisplay and PreSelect events, kept so the Display and Select
		/// handlers can also recolor the row of the slide that has just lost the current or next
		/// role.
		/// </summary>
		MediaSlide PreviousNextSlide, PreviousCurrentSlide;
		/// <summary>
		/// True while a mouse-down or a combo selection is being handled; ScrollToFocusedItem
		/// returns at once while it is set, so the grid does not scroll during those handlers.
		/// </summary>
		bool BlockSelectionChanges = false;
		/// <summary>
		/// Yields the Tag of the row holding the grid's current cell, which is a SlideGroup, a
		/// MediaSlide or null; the setter moves the current cell to the first cell of the matching
		/// row, and values of any other type are ignored.
		/// </summary>
		public object FocusedItem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				try
				{
                    if (Grid.CurrentCell != null)
                        return Grid.Rows[Grid.CurrentCell.RowIndex].Tag;
                }
                catch (Exception ex)
				{
					Program.WriteAppException (ex);
				}
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					// Null clears the current cell; a slide whose row is hidden inside a collapsed
					// group sends focus to its group's title row instead.
					if (value == null)
						Grid.CurrentCell = null;
					else if (value is MediaSlide)
					{
						var Slide = (MediaSlide)value;
						var Row = Slide.GridRow;
						if (!Row.Visible)
							Row = Slide.SlideGroup.GridRow;
						Grid.CurrentCell = Row.Cells [0];
					}
					else if (value is SlideGroup)
					{
						var Group = (SlideGroup)value;
						Grid.CurrentCell = Group.GridRow.Cells [0];
					}
				}
				catch (Exception ex)
				{
					Program.WriteAppException(ex);
				}
			}
		}
		/// <summary>
		/// Four-pixel marker row shown during a drag at the drop position; Grid_DragDrop stores the
		/// IDataObject in its Tag, and FixDragDrop_Tick reads it, removes the row and sets this
		/// field back to null.
		/// </summary>
		DataGridViewRow PasteLine = null;
		/// <summary>
		/// Mouse-down point in screen coordinates, made by offsetting the cell-relative mouse
		/// position by the cell's accessibility bounds; Grid_DragOver compares its own screen
		/// coordinates against it.
		/// </summary>
		Point DragStartPoint;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScriptView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Resolves the focused row to a group: a title row gives its own group, a slide row gives
		/// the slide's group, and no focus gives null.
		/// </summary>
		public SlideGroup CurrentSlideGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				try
				{
					object Focused = FocusedItem;
					if (Focused is SlideGroup)
						return (SlideGroup)Focused;
					else if (Focused is MediaSlide)
						return ((MediaSlide)Focused).SlideGroup;
				}
				catch (Exception ex)
				{
					Program.WriteAppException (ex);
				}
				return null;
			}
		}
		/// <summary>
		/// Non-null only when a slide row is focused; with a title row focused it is null, and
		/// InsertSlide then places new rows directly under the title row.
		/// </summary>
		public MediaSlide CurrentSlide
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				try
				{
					object Focused = FocusedItem;
					if (Focused is MediaSlide)
						return (MediaSlide)Focused;
				}
				catch (Exception ex)
				{
					Program.WriteAppException (ex);
				}
				return null;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSelections()
        {
            try
            {
				// Deselects each selected row in turn.
				foreach (DataGridViewRow Row in Grid.SelectedRows)
					Row.Selected = false;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

		public MediaSlide[] SelectedSlides
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Keyed by row index so the array comes out in grid order, whatever order
				// SelectedRows lists them in; title rows are skipped.
				var list = new SortedList<int, MediaSlide>();
				try
				{
					foreach (DataGridViewRow Row in Grid.SelectedRows)
					{
						if (Row.Tag is MediaSlide)
							list.Add(Grid.Rows.IndexOf(Row), (MediaSlide)Row.Tag);
					}
				}
				catch (Exception ex)
				{
					Program.WriteAppException (ex);
				}
				return list.Values.ToArray<MediaSlide> ();
			}
		}
		/// <summary>
		/// A selected title row adds its group. A selected slide row adds its group only when the
		/// group's expand cell shows "◄", as InsertTitleRow and CollapseSlideGroup set it for
		/// collapsed groups: the visible first slide of a collapsed three-slide group stands for
		/// the whole group, while the same slide in an expanded group ("▼") or a one-slide group
		/// ("") adds nothing. Entries are keyed by title-row index, giving grid order, and each
		/// group appears once.
		/// </summary>
		public SlideGroup[] SelectedSlideGroups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				var list = new SortedList<int, SlideGroup>();
				try
				{
					foreach (DataGridViewRow Row in Grid.SelectedRows)
					{
						if (Row.Tag is SlideGroup)
						{
							if (!list.Values.Contains((SlideGroup)Row.Tag))
								list.Add(Grid.Rows.IndexOf(Row), (SlideGroup)Row.Tag);
						}
						else if (Row.Tag is MediaSlide)
						{
							var Group = ((MediaSlide)Row.Tag).SlideGroup;
							if (Group.GridRow.Cells[Column_Expand.Index].Value.ToString() == "◄" && !list.Values.Contains(Group))
								list.Add(Grid.Rows.IndexOf(Group.GridRow), Group);
						}
					}
				}
				catch (Exception ex)
				{
					Program.WriteAppException (ex);
				}
				return list.Values.ToArray<SlideGroup> ();
			}
		}
		/// <summary>
		/// Windows message number for a mouse wheel turn; WndProc routes these to the grid.
		/// </summary>
		public const int WM_MOUSEWHEEL = 0x20A;
		/// <summary>
		/// Win32 call that stops a window from redrawing while it holds the lock; RefreshView locks
		/// this control during the rebuild and passes IntPtr.Zero afterwards to release it.
		/// </summary>
		[DllImport("user32.dll",CharSet = CharSet.Unicode)]
		static extern bool LockWindowUpdate(IntPtr hWndLock);

		/// <summary>
		/// Rebuilds the Insert Slide drop-down and returns it. First come the current group's
		/// slides, one per distinct non-null title in title order (the first slide with a title
		/// wins), each tagged with the slide, and a separator if any were added. Then every
		/// *.livemixslide file in Program.SlideTemplatesPath, sorted by name without extension and
		/// tagged with its full path. mnuInsertSlide_DropDownItemClicked tells the two kinds apart
		/// by Tag type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ToolStripDropDown RefreshTemplateMenu()
		{
			try
			{
				mnuInsertSlide.DropDownItems.Clear ();
				if (CurrentSlideGroup != null)
				{
					var CurrentGroupSlides = new SortedList<string, MediaSlide> ();
					foreach (MediaSlide MediaSlide in CurrentSlideGroup.Slides)
					{
						if (MediaSlide.Title != null && !CurrentGroupSlides.ContainsKey (MediaSlide.Title))
							CurrentGroupSlides.Add (MediaSlide.Title, MediaSlide);
					}
					foreach (string SlideName in CurrentGroupSlides.Keys)
						mnuInsertSlide.DropDownItems.Add (SlideName).Tag = CurrentGroupSlides[SlideName];
					if (CurrentGroupSlides.Keys.Count > 0)
						mnuInsertSlide.DropDownItems.Add (new ToolStripSeparator ());
				}
				var TemplateFileList = new SortedList<string, string> ();
				foreach (string File in IO.Directory.GetFiles (Program.SlideTemplatesPath, "*.livemixslide"))
					TemplateFileList.Add (IO.Path.GetFileNameWithoutExtension (File), File);
				foreach (string File in TemplateFileList.Values)
				{
					var Name = IO.Path.GetFileNameWithoutExtension (File);
					mnuInsertSlide.DropDownItems.Add (Name).Tag = File;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			return mnuInsertSlide.DropDown;
		}

        /// <summary>
        /// Handling DataError replaces the grid's default error dialog with a log entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Program.WriteAppException(e.Exception);
        }

		/// <summary>
		/// Wheel messages reach Grid.WndProcEvent first and then still pass to the base handler, so
		/// the grid and this control both process them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message m)
		{
			try
			{
				if (m.Msg == WM_MOUSEWHEEL)
					Grid.WndProcEvent(ref m);
				base.WndProc (ref m);
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}
		/// <summary>
		/// Public entry that lets other controls push a message through this control's WndProc.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WndProcEvent(ref Message m)
		{
			WndProc (ref m);
		}

		#region RenderView
		/// <summary>
		/// Adds a group's title row at the given grid position and returns it, or null on failure.
		/// The combo item goes in at the group's position in SlideGroupList.AllSlideGroups, so the
		/// group must already be in that list; otherwise IndexOf gives -1, the insert throws and no
		/// row is added. Groups with more than one slide start collapsed ("◄" with an Expand
		/// tooltip), others get an empty expand cell and so no toggle. Row and group are linked
		/// both ways through Tag and GridRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataGridViewRow InsertTitleRow(int Row, SlideGroup SlideGroup)
		{
			try
			{
				SlideGroupCombo.Items.Insert(SlideGroupList.AllSlideGroups.IndexOf(SlideGroup), SlideGroup);
				Grid.Rows.Insert(Row, 1);
				var NewRow = Grid.Rows[Row];
				NewRow.Tag = SlideGroup;
				if (SlideGroup.Count > 1)
				{
					NewRow.Cells[Column_Expand.Index].Value = "◄";
					NewRow.Cells[Column_Expand.Index].ToolTipText = "Expand Group";
				}
				else
					NewRow.Cells[Column_Expand.Index].Value = "";
				NewRow.Cells[ColumnText.Index].ReadOnly = true;
				SlideGroup.GridRow = NewRow;
				return NewRow;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			return null;
		}

		/// <summary>
		/// Adds a slide row at the given position, sized to the thumbnail height and linked both
		/// ways through Tag and GridRow. Every slide after a group's first starts hidden, whatever
		/// the group's expand state, and no thumbnail is set here: Grid_CellPainting renders one
		/// the first time the cell paints with no value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataGridViewRow InsertSlideRow(int Row, MediaSlide Slide)
		{
			try
			{
				Grid.Rows.Insert(Row, 1);
				var NewRow = Grid.Rows[Row];
				NewRow.Height = Properties.Settings.Default.ThumbnailSize.Height;
				NewRow.Tag = Slide;
				if (Slide.Index > 0)
					NewRow.Visible = false;

				NewRow.Cells[ColumnText.Index].Value = Slide.DisplayText;

				Slide.GridRow = NewRow;
				return NewRow;
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
			return null;
		}

		/// <summary>
		/// Rebuilds every row and combo entry from SlideGroupList.AllSlideGroups, showing progress
		/// in the main window. The bar's maximum is 100 per group plus 1, and each group spends its
		/// 100 across its slides: with 3 groups the maximum is 301, and after the second of four
		/// slides in the second group (i = 1, j = 2) the value is 100 + 2 × 100 / 4 = 150.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshView()
		{
			try
			{
				MainWindow.TheMainWindow.ProgressBar.Maximum = SlideGroupList.AllSlideGroups.Count * 100 + 1;
				MainWindow.TheMainWindow.ProgressBar.Value = 0;
				MainWindow.TheMainWindow.ProgressBar.Visible = true;
				LockWindowUpdate(this.Handle);
				// Row height is 25 in compact view and 120 otherwise, and the width follows the
				// screen's aspect ratio in integer math, multiplying before dividing: for a 1920 ×
				// 1080 screen that is 120 × 1920 / 1080 = 213, or 25 × 1920 / 1080 = 44 in compact
				// view.
				if (Properties.Settings.Default.CompactView)
				{
					Properties.Settings.Default.ThumbnailSize = new System.Drawing.Size(25 * Properties.Settings.Default.ScreenPixelSize.Width / Properties.Settings.Default.ScreenPixelSize.Height, 25);
					Grid.Columns[Column_Thumbnail.Index].Width = 50;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.WrapMode = DataGridViewTriState.False;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.Font = new System.Drawing.Font(Grid.Font.Name, Grid.Font.Size * 1.25f);
				}
				else
				{
					Properties.Settings.Default.ThumbnailSize = new System.Drawing.Size(120 * Properties.Settings.Default.ScreenPixelSize.Width / Properties.Settings.Default.ScreenPixelSize.Height, 120);
					Grid.Columns[Column_Thumbnail.Index].Width = 158;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					Grid.Columns[ColumnText.Index].DefaultCellStyle.Font = new System.Drawing.Font(Grid.Font.Name, Grid.Font.Size);
				}
				// The text column takes what is left of the client width after the other two
				// columns and a 20-pixel margin: a 351-pixel client with the 30-pixel expand and
				// 158-pixel thumbnail columns leaves 143.
				Grid.Columns[ColumnText.Index].Width = Grid.ClientSize.Width - Grid.Columns[Column_Expand.Index].Width - Grid.Columns[Column_Thumbnail.Index].Width - 20;
				SlideGroupCombo.Items.Clear ();
				Grid.Rows.Clear ();
				// Groups are appended in list order, so each InsertTitleRow call finds the combo
				// already holding every earlier group and its index-based insert lands at the end.
				var i = 0;
                foreach (var SlideGroup in SlideGroupList.AllSlideGroups)
				{
					InsertTitleRow(Grid.Rows.Count, SlideGroup);
					int j = 0;
					foreach (var Slide in SlideGroup)
					{
						// Each slide receives a new ID on every rebuild.
						Slide.ID = Guid.NewGuid ();
						var Row = InsertSlideRow(Grid.Rows.Count, Slide);
						// Only each group's first slide, the row that stays visible while
						// collapsed, gets its thumbnail rendered here; the cell Tag records when,
						// and Grid_CellPainting compares that time with the background image's
						// timestamp to spot stale thumbnails.
						if (Slide.Index == 0)
						{
							Row.Cells[Column_Thumbnail.Index].Value = Image.FromStream(RenderBlock.GetCompositeThumbnail(Slide.Background, Slide, Properties.Settings.Default.ThumbnailSize.Width, Properties.Settings.Default.ThumbnailSize.Height));
							Row.Cells[Column_Thumbnail.Index].Tag = DateTime.Now;
						}
						j++;
						MainWindow.TheMainWindow.ProgressBar.Value = i * 100 + j * 100 / SlideGroup.Slides.Count;
						// DoEvents lets the progress bar repaint inside the loop; it also runs any
						// other pending window messages while the grid is only partly rebuilt.
						Application.DoEvents ();
					}
					i++;
					MainWindow.TheMainWindow.ProgressBar.Value = i * 100;
                    Application.DoEvents();
                }
				// Releases the redraw lock taken above, then recolors the focused slide and hides
				// the progress bar.
				LockWindowUpdate(IntPtr.Zero);
				SetButtonColor (CurrentSlide);
				MainWindow.TheMainWindow.lblStatus.Text = "";
				MainWindow.TheMainWindow.ProgressBar.Value = 0;
				MainWindow.TheMainWindow.ProgressBar.Visible = false;
            }
            catch (Exception ex)
            {
				Program.WriteAppException (ex);
            }
        }

        /// <summary>
        /// Only acts on the Edit tab: the expand cell of each selected row is shaded with
        /// ButtonShadow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetButtonColors()
        {
            try
            {
                if (MainWindow.TheMainWindow.TabPages.SelectedTab == MainWindow.TheMainWindow.tabEdit)
                    foreach (DataGridViewRow Row in Grid.SelectedRows)
                        ((DataGridViewButtonCell)Row.Cells[0]).Style.BackColor = System.Drawing.SystemColors.ButtonShadow;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }
        /// <summary>
        /// Colors the expand cell of one slide's row. On the Playback tab the on-air slide is
        /// brown, the next slide lime once the viewer has loaded it and pale yellow until then, and
        /// all others ButtonFace; the next-preview panel gets the same lime-or-yellow state. On
        /// other tabs only the next slide is shaded. Callers pass both the new slide and the
        /// previously marked one so both rows update. Cells[0] must be the Column_Expand button
        /// cell for the cast to hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetButtonColor(MediaSlide Slide)
        {
            try
            {
                if (Slide == null || Slide.GridRow == null)
                    return;
                var Cell = ((DataGridViewButtonCell)Slide.GridRow.Cells[0]);
                if (MainWindow.TheMainWindow.TabPages.SelectedTab == MainWindow.TheMainWindow.tabPlayback)
                {
                    if (MainWindow.Viewer.CurrentSlide == Slide)
                        Cell.Style.BackColor = System.Drawing.Color.Brown;
                    else if (MainWindow.Viewer.NextSlide == Slide)
                    {
                        if (MainWindow.Viewer.MediaViewer.NextSlideLoaded)
                            Cell.Style.BackColor = System.Drawing.Color.Lime;
                        else
                            Cell.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
                    }
                    else
                        Cell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;

                    if (MainWindow.Viewer.MediaViewer.NextSlideLoaded)
                        MainWindow.TheMainWindow.pnlNextPreview.BackColor = System.Drawing.Color.Lime;
                    else
                        MainWindow.TheMainWindow.pnlNextPreview.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
                }
                else if (MainWindow.Viewer.NextSlide == Slide)
                    Cell.Style.BackColor = System.Drawing.SystemColors.ButtonShadow;
                else
                    Cell.Style.BackColor = System.Drawing.SystemColors.ButtonFace;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

		/// <summary>
		/// Renders the slide's thumbnail now instead of waiting for a paint, stamps the cell with
		/// the render time for Grid_CellPainting's staleness check, and refreshes the text cell
		/// too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshThumbnail(MediaSlide Slide)
        {
			try
			{
				if (Slide == null || Slide.GridRow == null)
					return;
				((DataGridViewImageCell)Slide.GridRow.Cells[Column_Thumbnail.Index]).Value = Image.FromStream(RenderBlock.GetCompositeThumbnail(Slide.Background, Slide, Properties.Settings.Default.ThumbnailSize.Width, Properties.Settings.Default.ThumbnailSize.Height));
				Slide.GridRow.Cells[Column_Thumbnail.Index].Tag = DateTime.Now;
                Slide.GridRow.Cells[ColumnText.Index].Value = Slide.DisplayText;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
        }

        /// <summary>
        /// Scrolls so the focused slide sits below a set number of visible rows. On the Edit tab
        /// the focused slide is the slide being edited, it becomes the only selected row, and two
        /// visible rows are kept above it; elsewhere it is CurrentSlide with one row above. The
        /// combo is first switched to the slide's group, or to the focused title row's group when
        /// no slide is focused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollToFocusedItem()
        {
			try
			{
				if (BlockSelectionChanges)
					return;
				MediaSlide FocusedSlide;
				int qty = 1;
				if (MainWindow.TheMainWindow.TabPages.SelectedTab == MainWindow.TheMainWindow.tabEdit)
				{
					FocusedSlide = MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide;
					qty = 2;
					Grid.ClearSelection ();
					if (FocusedSlide != null && FocusedSlide.GridRow != null)
						FocusedSlide.GridRow.Selected = true;
				}
				else
					FocusedSlide = CurrentSlide;

				SlideGroup CurrentSlideGroup = null;
				if (FocusedSlide != null)
					CurrentSlideGroup = FocusedSlide.SlideGroup;
				else if (FocusedItem is SlideGroup)
					CurrentSlideGroup = (SlideGroup)FocusedItem;
				if (CurrentSlideGroup != null)
				{
                    if (SlideGroupCombo.Items.Contains(CurrentSlideGroup))
                    {
                        if (SlideGroupCombo.SelectedItem != CurrentSlideGroup)
                            SlideGroupCombo.SelectedItem = CurrentSlideGroup;
                    }
                }
                if (FocusedSlide == null)
                    return;

                var CurrentRow = FocusedSlide.GridRow;
				// The slide row is forced visible even inside a collapsed group; the group's
				// expand marker is left as it was.
				CurrentRow.Visible = true;
				var one_above = CurrentRow.Index;
				// Walks upward counting only visible rows. With two rows wanted and the slide on
				// row 10, where rows 9 and 7 are visible and 8 is hidden, the walk stops at 7 and
				// row 7 becomes the first displayed row. Reaching row 0 before the count runs out
				// returns without scrolling.
				while (qty > 0)
				{
					if (one_above <= 0)
						return;
					one_above--;
					if (Grid.Rows[one_above].Visible)
						qty--;
				}
				if (Grid.Rows [one_above].Visible)
					Grid.FirstDisplayedScrollingRowIndex = one_above;
			} catch (Exception ex) {
				Program.WriteAppException (ex);
			}
        }

		#endregion

		#region events

		/// <summary>
		/// Keeps the sending slide so Slides_DisplayEvent can recolor its row after the switch; a
		/// sender that is not a MediaSlide fails the cast and is only logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Slides_PreDisplayEvent (object sender, EventArgs e)
		{
			try
			{
				PreviousCurrentSlide = (MediaSlide)sender;
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Reacts to a slide going on air: expands its group when its row is hidden, focuses and
		/// scrolls to it, then recolors both it and the slide kept by Slides_PreDisplayEvent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Slides_DisplayEvent(object sender, EventArgs e)
        {
            try
            {
				if (sender == null) return;
				if (!(sender is MediaSlide)) return;
				MediaSlide Slide = (MediaSlide)sender;

				// Cells[0].Visible is false whenever the row is hidden, so this catches slides
				// inside a collapsed group.
				if (!Slide.GridRow.Cells [0].Visible)
					ExpandSlideGroup (Slide.SlideGroup);
                FocusedItem = Slide;

				ScrollToFocusedItem ();
				SetButtonColor (Slide);
				SetButtonColor (PreviousCurrentSlide);
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
        }

		/// <summary>
		/// Keeps the sending slide so Slides_SelectEvent can reset its row color after a new next
		/// slide is chosen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Slides_PreSelectEvent (object sender, EventArgs e)
		{
			try
			{
				PreviousNextSlide = (MediaSlide)sender;
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Reacts to a new next slide: it becomes the editor's current slide, its row and that of
		/// the previous next slide are recolored, and the grid scrolls to it. The order matters on
		/// the Edit tab, where ScrollToFocusedItem reads the editor's current slide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Slides_SelectEvent (object sender, EventArgs e)
		{
			try
			{
				if (sender == null)
					return;
                MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide = (MediaSlide)sender;
                SetButtonColor((MediaSlide)sender);
                SetButtonColor(PreviousNextSlide);
                ScrollToFocusedItem();
            }
			catch (Exception ex)
			{
                Program.WriteAppException(ex);
			}
        }

        /// <summary>
        /// Custom painting for slide rows only. The thumbnail cell is rendered when it has no value
        /// yet, or when the background image reports a timestamp newer than the time stored in the
        /// cell's Tag; both view modes render it and dispose the thumbnail stream afterwards. The
        /// expand cell is drawn by hand instead of as a button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
			try
			{
				DataGridViewRow Row = Grid.Rows [e.RowIndex];
				if (Row.Tag is MediaSlide)
				{
					var Slide = (MediaSlide)Row.Tag;
					if (e.ColumnIndex == Column_Thumbnail.Index)
					{
						var timestamp = Slide.Background.GetImageTimestamp ();
						// A cell that already has a value but no time in its Tag is never
						// re-rendered here.
						if (e.Value == null || (timestamp.HasValue && Row.Cells [e.ColumnIndex].Tag != null && timestamp > (DateTime)Row.Cells [e.ColumnIndex].Tag))
							if (!Properties.Settings.Default.CompactView)
							{
								using (var thumb = RenderBlock.GetCompositeThumbnail(Slide.Background, Slide, Properties.Settings.Default.ThumbnailSize.Width, Properties.Settings.Default.ThumbnailSize.Height))
								{
									if (thumb != null)
									{
										Row.Cells[e.ColumnIndex].Value = Image.FromStream(thumb);
										Row.Cells[e.ColumnIndex].Tag = DateTime.Now;
									}
								}
							}
							else
							{
								var thumb = RenderBlock.GetCompositeThumbnail(Slide.Background, Slide, Properties.Settings.Default.ThumbnailSize.Width, Properties.Settings.Default.ThumbnailSize.Height);
								try
								{
									if (thumb != null)
									{
										Row.Cells[e.ColumnIndex].Value = Image.FromStream(thumb);
										Row.Cells[e.ColumnIndex].Tag = DateTime.Now;
									}
								}
								finally
								{
									if (thumb != null)
										thumb.Dispose ();
								}
							}
					}
					else if (e.ColumnIndex == Column_Expand.Index)
					{
						// Background of the slide number box: on the Edit tab it follows the row's
						// selection, elsewhere it uses the cell style color that SetButtonColor
						// sets.
						if (MainWindow.TheMainWindow.TabPages.SelectedTab.Name == MainWindow.TheMainWindow.tabEdit.Name)
						{
							if (Row.Selected)
								e.Graphics.FillRectangle (System.Drawing.SystemBrushes.ButtonShadow, e.CellBounds);
							else
								e.Graphics.FillRectangle (System.Drawing.SystemBrushes.ButtonFace, e.CellBounds);
						}
						else
							using (var brush = new SolidBrush (e.CellStyle.BackColor))
								e.Graphics.FillRectangle (brush, e.CellBounds);
						// Inflate(-1, -1) moves each edge in by one pixel and the extra -1 keeps
						// DrawRectangle's outline inside the cell: a 30 × 120 cell gives a 27 ×
						// 117 border one pixel in from its corner. The number, 1-based (Index 0
						// shows "1"), is drawn two pixels further in, and Handled stops the
						// default button drawing.
						var brdrRect = e.CellBounds;
						brdrRect.Inflate (-1, -1);
						brdrRect.Width -= 1;
						brdrRect.Height -= 1;
						e.Graphics.DrawRectangle (Pens.Black, brdrRect);
						brdrRect.Inflate (-2, -2);
						e.Graphics.DrawString ((Slide.Index + 1).ToString (), e.CellStyle.Font, Brushes.Black, brdrRect);
						e.Handled = true;
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
        }

        /// <summary>
        /// Row-level painting. The drag marker row is filled solid black. Group title rows are
        /// drawn entirely here: the control's color across the row, then a band as wide as the
        /// three cells plus 2 pixels, highlighted when selected and beige otherwise, with a silver
        /// outline, an inner silver box, the expand marker in bold Arial and the title 15 pixels to
        /// its right in the grid's bold font. Slide rows only get their text refreshed before
        /// default painting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
			try
			{
				DataGridViewRow Row = Grid.Rows [e.RowIndex];
				if (Row == PasteLine)
				{
					e.Graphics.FillRectangle (Brushes.Black, e.RowBounds);
					e.Handled = true;
				}
				else if (Row.Tag is SlideGroup)
				{
					using (var brush = new SolidBrush(this.BackColor))
						e.Graphics.FillRectangle (brush, e.RowBounds);
					var bounds = e.RowBounds;
					bounds.Width = Row.Cells [0].AccessibilityObject.Bounds.Width + Row.Cells [1].AccessibilityObject.Bounds.Width + Row.Cells [2].AccessibilityObject.Bounds.Width + 2;
					if (Row.Selected)
						e.Graphics.FillRectangle (System.Drawing.SystemBrushes.Highlight, bounds);
					else
						e.Graphics.FillRectangle (Brushes.Beige, bounds);
					bounds.Width -= 1;
					bounds.Height -= 1;
					e.Graphics.DrawRectangle (Pens.Silver, bounds);
					var bounds2 = bounds;
					// The inner box is inset on the left by the band height minus 4 and loses
					// twice the height minus 4 in width: for a band 21 pixels high it starts 17
					// pixels in and is 38 pixels narrower.
					bounds2.X += bounds2.Height - 4;
					bounds2.Width -= bounds2.Height * 2 - 4;
					e.Graphics.DrawRectangle (Pens.Silver, bounds2);
					bounds.Offset (3, 4);
					using (var font = new System.Drawing.Font ("Arial", Grid.Font.Size, FontStyle.Bold))
						e.Graphics.DrawString (Row.Cells [Column_Expand.Index].Value.ToString (), font, Brushes.Black, bounds);
					bounds.Offset (15, 0);
					using (var font = new System.Drawing.Font (Grid.Font, FontStyle.Bold))
						e.Graphics.DrawString (((SlideGroup)Row.Tag).Title, font, Brushes.Black, bounds);
					e.Handled=true;
                }
                else if (Row.Tag is MediaSlide)
                {
					if (Properties.Settings.Default.CompactView)
					{
						// Compact view turns each run of spaces, em or en dashes and line breaks
						// into one space and trims the ends, so "Line one\r\n— Line two" shows as
						// "Line one Line two".
						Row.Cells [ColumnText.Index].Value = Regex.Replace (((MediaSlide)Row.Tag).DisplayText, "[ —\r\n–]+", " ").Trim (" ".ToCharArray ());
					}
					else
					{
						Row.Cells [ColumnText.Index].Value = ((MediaSlide)Row.Tag).DisplayText;
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
        }

		/// <summary>
		/// Adds one menu item per Transition.Effects value, tagged with a template transition built
		/// with no direction and zero time, plus a submenu of that effect's available directions,
		/// each tagged with its Directions value. A click on the effect item and a click in its
		/// submenu both end in TransitionMenuDropDownClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BuildTransitionMenu(ToolStripItemCollection DropDownItems)
		{
			try
			{
				foreach (object Effect in Enum.GetValues(typeof(Transition.Effects)))
				{
					var name = Enum.GetName (typeof(Transition.Effects), Effect);
					var mnu = (ToolStripDropDownItem)DropDownItems.Add (name);
					var tag = Transition.GetTransition ((Transition.Effects)Effect, Transition.Directions.None, 0);
					mnu.Tag = tag;
					mnu.DropDownItemClicked += TransitionMenuDropDownClick;
					mnu.Click += TransitionMenuClick;
					foreach (Transition.Directions direction in tag.AvailableDirections)
						((ToolStripDropDownItem)mnu.DropDown.Items.Add (direction.ToString ())).Tag = direction;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Treats a click on the effect item itself as a click on its own drop-down entry;
		/// ClickedItem then carries a Transition tag rather than a direction, so the template's
		/// direction is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TransitionMenuClick (object sender, EventArgs e)
		{
			try
			{
				TransitionMenuDropDownClick (sender, new ToolStripItemClickedEventArgs ((ToolStripDropDownItem)sender));
			}
			catch (Exception ex) {
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Applies the clicked effect, and the direction when one was picked, keeping the existing
		/// transition time, with 0 turned into 500. On the Edit tab it only replaces an existing
		/// transition on the slide being edited, using a copy of the menu's template, and logs the
		/// old and new slide XML. Elsewhere it replaces MainWindow's NextTransition and, when a
		/// next slide exists, updates that slide, the playback controls and the history.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void TransitionMenuDropDownClick (object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				ToolStripMenuItem item = (ToolStripMenuItem)sender;
				if (MainWindow.TheMainWindow.TabPages.SelectedTab == MainWindow.TheMainWindow.tabEdit)
				{
					if (MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition == null)
						return;
					string OldXML = null;
					if (MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition != null)
						OldXML = Program.XML<MediaSlide> (MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide);
					int time = MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition.TransitionTime;
					if (time == 0)
						time = 500;
					// When the sender item carries no tag, the clicked entry's own Tag is taken as
					// the transition.
					if (item.Tag == null)
						MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition = ((Transition)e.ClickedItem.Tag).MakeCopy ();
					else
					{
						MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition = ((Transition)item.Tag).MakeCopy ();
						if (e.ClickedItem.Tag is Transition.Directions)
							MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition.Direction = (Transition.Directions)e.ClickedItem.Tag;
					}
					MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition.TransitionTime = time;
					if (MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Transition != null)
						MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.DoUpdate ("TransitionMenuDropDownClick");
					MainWindow.History.UpdateSlide (OldXML, Program.XML<MediaSlide> (MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide), MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.SlideGroup.Index, MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide.Index);
					MainWindow.History.SetUndoPoint ("Slide Transition Change");
				}
				else
				{
					if (MainWindow.TheMainWindow.NextTransition == null)
						return;
					string OldXML = null;
					if (MainWindow.Viewer.NextSlide != null)
						OldXML = Program.XML<MediaSlide> (MainWindow.Viewer.NextSlide);
					int time = MainWindow.TheMainWindow.NextTransition.TransitionTime;
					if (time == 0)
						time = 500;
					if (item.Tag == null)
						MainWindow.TheMainWindow.NextTransition = (Transition)e.ClickedItem.Tag;
					else
					{
						MainWindow.TheMainWindow.NextTransition = (Transition)item.Tag;
						if (e.ClickedItem.Tag is Transition.Directions)
							MainWindow.TheMainWindow.NextTransition.Direction = (Transition.Directions)e.ClickedItem.Tag;
					}
					MainWindow.TheMainWindow.NextTransition.TransitionTime = time;
					if (MainWindow.Viewer.NextSlide != null)
					{
						MainWindow.Viewer.NextSlide.DoUpdate ("TransitionMenuDropDownClick");
						MainWindow.TheMainWindow.UpdatePlaybackControls ();
						MainWindow.History.UpdateSlide (OldXML, Program.XML<MediaSlide> (MainWindow.Viewer.NextSlide), MainWindow.Viewer.NextSlide.SlideGroup.Index, MainWindow.Viewer.NextSlide.Index);
					}
					MainWindow.History.SetUndoPoint ("Manual Transition Change");
				}
			}
			catch (Exception ex) {
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Shows every slide row after the first and sets the marker to "▼"; the first slide row
		/// stays visible in both states, so expanding and collapsing only touch rows with Index
		/// above 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExpandSlideGroup (SlideGroup SlideGroup)
		{
			try
			{
				var Row = SlideGroup.GridRow;
				Row.Cells [Column_Expand.Index].Value = "▼";
				Row.Cells [Column_Expand.Index].ToolTipText = "Collapse Group";
				foreach (var slide in SlideGroup)
					if (slide.Index > 0)
						slide.GridRow.Visible = true;
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Reverses ExpandSlideGroup: marker back to "◄" and slides after the first hidden.
		/// SelectedSlideGroups and the mouse-down toggle both read this marker text to learn the
		/// group's state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CollapseSlideGroup (SlideGroup SlideGroup)
		{
			try
			{
				var Row = SlideGroup.GridRow;
				Row.Cells [Column_Expand.Index].Value = "◄";
				Row.Cells [Column_Expand.Index].ToolTipText = "Expand Group";
				foreach (var slide in SlideGroup)
					if (slide.Index > 0)
						slide.GridRow.Visible = false;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Handles selection, dragging, group toggling and title editing for a mouse press.
		/// BlockSelectionChanges stays set for the whole handler, including the blocking drag, and
		/// is cleared in finally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				BlockSelectionChanges = true;
				try
				{
					DragStartPoint = new Point(e.X, e.Y);
					DragStartPoint.Offset(Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].AccessibilityObject.Bounds.Location);
				}
				catch (Exception ex)
				{
					Program.WriteAppException(ex);
				}

				var Row = Grid.Rows[e.RowIndex];
				// Pressing an unselected row with no modifier, or with anything other than Shift
				// alone or Control alone, clears the rest of the selection before selecting it;
				// pressing an already selected row keeps the selection so a multi-row drag can
				// start from it.
				if (!Row.Selected)
				{
					switch (Control.ModifierKeys)
					{
						case Keys.Shift:
							break;
						case Keys.Control:
							break;
						default:
							Grid.ClearSelection();
							break;
					}
					Row.Selected=true;
				}

				// Other buttons stop after selection, so a right-click selects the row the context
				// menu will act on.
				if(e.Button!=MouseButtons.Left)
					return;

				var Value=Row.Tag;
				// A left press on a slide row makes it the next slide and starts a drag at once;
				// DoDragDrop blocks until the drag ends. If any group counts as selected, all
				// groups are collapsed and whole groups travel, otherwise the selected slides do;
				// "MULTISLIDE" carries the XML either way and the object array names what to cut
				// on drop.
				if (Value is MediaSlide)
				{
					//Slide Drag
					Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN OnBeginDrag");
					var CopySlide = (MediaSlide)Value;

					MainWindow.Viewer.NextSlide = CopySlide;
					if (CopySlide != null)
					{
						DataObject DD = new DataObject();
						if (SelectedSlideGroups.Length > 0)
						{
							foreach (SlideGroup Group in SlideGroupList.AllSlideGroups)
								CollapseSlideGroup(Group);
							// Because SelectedSlideGroups checks the collapsed marker, reading it
							// again after collapsing every group can list groups that the first
							// check did not.
							DD.SetData("MULTISLIDE", GetSerializedString());
							DD.SetData("MultiSlideGroupObject", SelectedSlideGroups);
						}
						else
						{
							DD.SetData("MULTISLIDE", GetSerializedString());
							DD.SetData("MultiSlideObject", SelectedSlides);
						}
						Grid.DoDragDrop(DD, DragDropEffects.Copy | DragDropEffects.Move);
					}
				}
				else if (Value is SlideGroup)
				{
					MainWindow.TheMainWindow.UpdatePlaybackControls();
					var group = (SlideGroup)Value;
					// e.X is relative to the cell, so a press within one row height of the expand
					// cell's left edge toggles a multi-slide group. Presses in other columns, or
					// in the text column left of its width minus the rename box height, open the
					// title editor: with a 143-pixel text cell and a 20-pixel box, presses up to x
					// = 123 do.
					if (e.X < Row.AccessibilityObject.Bounds.Height && e.ColumnIndex == Column_Expand.Index)
					{
						if (group.Count > 1)
							if (Row.Cells[Column_Expand.Index].Value.ToString() == "▼")
							{
								CollapseSlideGroup(group);
							}
							else if (Row.Cells[Column_Expand.Index].Value.ToString() == "◄")
							{
								ExpandSlideGroup(group);
							}
					}
					else if (e.X <= Row.Cells[ColumnText.Index].AccessibilityObject.Bounds.Width - editTitleBox.Height || e.ColumnIndex != ColumnText.Index)
						EditTitle(Row);
				}

				// On the Playback tab, a press outside the text column moves keyboard focus to the
				// Take button unless the rename box has focus.
				if (e.ColumnIndex != ColumnText.Index)
					if (!editTitleBox.Focused)
						if (MainWindow.TheMainWindow.TabPages.SelectedTab.Name == MainWindow.TheMainWindow.tabPlayback.Name)
							MainWindow.TheMainWindow.ActiveControl = MainWindow.TheMainWindow.btnTake;
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}
			finally
			{
				BlockSelectionChanges = false;
			}
		}

		/// <summary>
		/// Does not paste here: for a move with a marker in place it stores the data on the marker
		/// row and starts the 10 ms FixDragDrop timer, so the cut and paste run on a later tick
		/// instead of inside the drop event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Grid_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				if (e.Effect == DragDropEffects.Move && PasteLine != null)
				{
					PasteLine.Tag = e.Data;
					FixDragDrop.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Grid_DragEnter(object sender, DragEventArgs e)
		{
		}

		/// <summary>
		/// Keeps the drop marker in place while dragging. Pointer moves within 2 pixels of the
		/// press point are ignored. Within 50 pixels of the top or bottom edge the grid scrolls by
		/// one visible row and the marker stays put. Otherwise the hit row decides: slides go
		/// directly above it, groups and files directly above its group's title row, and points
		/// below the last row send the marker to the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Grid_DragOver(object sender, DragEventArgs e)
        {
			try
			{
				e.Effect = DragDropEffects.Move;
				if (Math.Abs(DragStartPoint.X - e.X) <= 2 && Math.Abs(DragStartPoint.Y - e.Y) <= 2)  //Deadzone prevents initiating contextmenu dragdrop
					return;

				DataGridViewRow dropOnRow = null;
				System.Drawing.Point clientPoint = Grid.PointToClient(new System.Drawing.Point(e.X, e.Y));

				if (clientPoint.Y < 50)
				{
					// With first displayed row 5, rows 4 and 3 hidden and row 2 visible, the loop
					// steps to 2 and the grid scrolls there. The loop stops at row 0 even if it is
					// hidden, and the check after it then skips the scroll.
					int i = Grid.FirstDisplayedScrollingRowIndex - 1;
					if (i >= 0)
					{
						while (i > 0 && !Grid.Rows [i].Visible)
							i--;
						if (Grid.Rows [i].Visible)
						{
							Grid.FirstDisplayedScrollingRowIndex = i;
							return;
						}
					}
				}
				else if (clientPoint.Y > Grid.ClientSize.Height - 50)
				{
					int i = Grid.FirstDisplayedScrollingRowIndex + 1;
					if (i < Grid.RowCount)
					{
						while (i < Grid.RowCount && !Grid.Rows [i].Visible)
							i++;
						if (Grid.Rows [i].Visible)
						{
							Grid.FirstDisplayedScrollingRowIndex = i;
							return;
						}
					}
				}

				int dropOnRowIndex = Grid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
				if (dropOnRowIndex < 0)
					dropOnRowIndex = Grid.Rows.Count;
				else
				{
					dropOnRow = Grid.Rows[dropOnRowIndex];
				}
				// The marker is created on first use at the top of the grid, 4 pixels high, and
				// afterwards moved by removing and reinserting the same row.
				if (PasteLine == null)
				{
					Grid.Rows.Insert(0, 1);
					PasteLine = Grid.Rows [0];
					PasteLine.Height = 4;
				}
				PasteLine.Cells[0].Value = Environment.TickCount;
				// The marker already sits directly above the target row, so nothing moves.
				if (Grid.Rows.IndexOf (PasteLine) == dropOnRowIndex - 1)
					return;
				if (dropOnRow == null)
				{
					if (Grid.Rows.IndexOf (PasteLine) >= 0)
						Grid.Rows.Remove (PasteLine);
					Grid.Rows.Insert (Grid.Rows.Count, PasteLine);
				}
				else if (e.Data.GetDataPresent("MultiSlideObject"))
				{
					if (Grid.Rows.IndexOf (PasteLine) >= 0)
						Grid.Rows.Remove (PasteLine);
					// A target at row 0 puts the marker at row 1 instead, below the first title
					// row, because FixDragDrop_Tick inserts after whatever row sits above the
					// marker.
					if (Grid.Rows.IndexOf (dropOnRow) <= 0)
						Grid.Rows.Insert (1, PasteLine);
					else
						Grid.Rows.Insert (Grid.Rows.IndexOf (dropOnRow), PasteLine);
				}
				else if (e.Data.GetDataPresent("MultiSlideGroupObject") || e.Data.GetDataPresent("OPERATOROBJECT"))
				{
					SlideGroup group = null;
					if (dropOnRow.Tag is SlideGroup)
						group = (SlideGroup)dropOnRow.Tag;
					else if (dropOnRow.Tag is MediaSlide)
						group = ((MediaSlide)dropOnRow.Tag).SlideGroup;
					if (group != null)
						if (group.GridRow != null)
							if (Grid.Rows.IndexOf (PasteLine) != Grid.Rows.IndexOf (group.GridRow) - 1)
							{
								if (Grid.Rows.IndexOf (PasteLine) >= 0)
									Grid.Rows.Remove (PasteLine);
								Grid.Rows.Insert (Grid.Rows.IndexOf (group.GridRow), PasteLine);
							}
				}
				else
					Program.WriteAppLog (1, "DragOver: unsupported drag data format");
			}
			catch (Exception ex) {
				Program.WriteAppException (ex);
			}
        }

		/// <summary>
		/// Finishes a drop on the next timer tick. The timer is stopped first so it fires once. The
		/// originals named in the data are removed from the grid, the model and the combo, with
		/// each deletion logged; the row above the marker then becomes the focus so the pasted XML
		/// lands after it; finally an undo point is set and the marker is removed. Removal comes
		/// before the focus lookup, so the lookup sees the marker's position after the rows above
		/// it have shifted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FixDragDrop_Tick(object sender, EventArgs e)
		{
			try
			{
				FixDragDrop.Enabled = false;
				string DroppedXML = "";
				if (PasteLine != null && PasteLine.Visible && PasteLine.Tag is IDataObject)
				{
					IDataObject DD = (IDataObject)PasteLine.Tag;
					if (DD.GetDataPresent("MultiSlideGroupObject"))
					{
						try
						{
							foreach (SlideGroup groupToCut in (SlideGroup[])DD.GetData("MultiSlideGroupObject"))
							{
								MainWindow.History.DeleteSlideGroup(Program.XML<SlideGroup>(groupToCut), groupToCut.Index);
								if (SlideGroupCombo.Items.Contains(groupToCut))
									SlideGroupCombo.Items.Remove(groupToCut);
								foreach (var slide in groupToCut.Slides)
									Grid.Rows.Remove(slide.GridRow);
								Grid.Rows.Remove(groupToCut.GridRow);
								SlideGroupList.AllSlideGroups.Remove(groupToCut);
							}
						}
						catch (Exception ex)
						{
							Program.WriteAppException(ex);
						}
						DroppedXML = DD.GetData("MULTISLIDE").ToString();
						// A marker at row 0 clears the focus, so InsertSlideGroup puts the groups
						// first in the list.
						if (Grid.Rows.IndexOf(PasteLine) == 0)
						{
							FocusedItem = null;
						}
						else
						{
							var prevGroup = Grid.Rows [Grid.Rows.IndexOf (PasteLine) - 1].Tag;
							SlideGroup groupdropTarget;
							if (prevGroup is SlideGroup)
								groupdropTarget = (SlideGroup)prevGroup;
							else
								groupdropTarget = ((MediaSlide)prevGroup).SlideGroup;
							FocusedItem = groupdropTarget;
						}
						PasteSlideGroups(DroppedXML);
						MainWindow.History.SetUndoPoint("Slide Drag/Drop");
					}
					else if (DD.GetDataPresent("MultiSlideObject"))
					{
						try
						{
							foreach (MediaSlide slideToCut in (MediaSlide[])DD.GetData("MultiSlideObject"))
							{
								MainWindow.History.DeleteSlide(Program.XML<MediaSlide>(slideToCut), slideToCut.SlideGroup.Index, slideToCut.Index);
								Grid.Rows.Remove(slideToCut.GridRow);
								if (slideToCut.SlideGroup != null)
									slideToCut.SlideGroup.Slides.Remove(slideToCut);
							}
						}
						catch (Exception ex)
						{
							Program.WriteAppException(ex);
						}

						DroppedXML = DD.GetData("MULTISLIDE").ToString();
						// Focus on a slide makes InsertSlide add after that slide; focus on a
						// title row adds directly under it.
						if (Grid.Rows.IndexOf (PasteLine) > 0)
							FocusedItem = Grid.Rows [Grid.Rows.IndexOf (PasteLine) - 1].Tag;
						else
							FocusedItem = Grid.Rows [0].Tag;
						PasteSlides (DroppedXML);
						MainWindow.History.SetUndoPoint("Slide Drag/Drop");
					}
					else if (DD.GetDataPresent ("OPERATOROBJECT"))
					{
						// Dropped file paths become a new group after the focused group, or at the
						// top when the marker is at row 0 and focus is null.
						if (Grid.Rows.IndexOf (PasteLine) == 0)
						{
							FocusedItem = null;
						}
						else
						{
							var prevGroup = Grid.Rows [Grid.Rows.IndexOf (PasteLine) - 1].Tag;
                            SlideGroup groupdropTarget;
                            if (prevGroup is SlideGroup)
                                groupdropTarget = (SlideGroup)prevGroup;
                            else
                                groupdropTarget = ((MediaSlide)prevGroup).SlideGroup;
							FocusedItem = groupdropTarget;
						}
						PasteSlideObject ((string[])DD.GetData("OPERATOROBJECT"), (SlideGroup)FocusedItem);
						MainWindow.History.SetUndoPoint("Slide image Drag/Drop");
					}
					PasteLine.Tag = null;
					if (PasteLine.Index >= 0)
						Grid.Rows.Remove (PasteLine);
					PasteLine = null;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Opens the inline rename box over a group's title row. The box takes the row's screen
		/// bounds, converted to this control's coordinates, and is trimmed by its own height h:
		/// width minus 2h, left edge moved right by h − 1, then width minus h again. For a
		/// 300-pixel row and h = 20 that gives a 240-pixel box starting 19 pixels in. The text is
		/// selected and focused; the rename is stored when the box loses focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EditTitle (DataGridViewRow Row)
		{
			try
			{
				MainWindow.TheMainWindow.SlideEditor.tabProperties.SelectedTab = MainWindow.TheMainWindow.SlideEditor.tabInfo;
				editTitleBox.Bounds = Row.AccessibilityObject.Bounds;
				editTitleBox.Width -= editTitleBox.Height*2;
				editTitleBox.Location = this.PointToClient (editTitleBox.Location);
				editTitleBox.Left += editTitleBox.Height - 1;
				editTitleBox.Width -= editTitleBox.Height;
				editTitleBox.Visible = true;
				editTitleBox.Tag = Row.Tag;
				editTitleBox.Text = ((SlideGroup)Row.Tag).Title;
				editTitleBox.SelectAll ();
				Application.DoEvents ();
				editTitleBox.Focus ();
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Inserts a copy of SlideToCopy, or of the focused slide when none is given, into the
		/// focused group; its row goes right after the focused slide's row, or right under the
		/// title row when that is focused. Render blocks are copied without text and then given the
		/// source's RTF. The new slide becomes the next slide and the focus, so repeated calls, as
		/// in PasteSlides, chain one after another. With no focused group, a new group holding the
		/// copy is added at the top instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaSlide InsertSlide (MediaSlide SlideToCopy)
		{
			try
			{
				if (CurrentSlideGroup != null)
				{
					if (SlideToCopy == null)
						SlideToCopy = CurrentSlide;
					if (SlideToCopy == null)
						return null;
					var ret = CurrentSlideGroup.InsertAfter(CurrentSlide, SlideToCopy);
					foreach (var block in SlideToCopy.RenderBlocks)
					{
						var newblock = block.MakeCopyWithoutText();
						newblock.RTF=block.RTF;
						ret.RenderBlocks.Add(newblock);
						newblock.ParentSlide = ret;
					}

					//Add the entry in the grid to the screen
					if (CurrentSlide == null)
						InsertSlideRow(CurrentSlideGroup.GridRow.Index + 1, ret);
					else
						InsertSlideRow(CurrentSlide.GridRow.Index + 1, ret);
					Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.InsertSlide");
					MainWindow.Viewer.NextSlide = ret;
                    FocusedItem = ret;
					return ret;
                }
                else
                {
                    var group = AddSlideGroup(SlideToCopy, null);
					if (group != null)
						return group.Slides [0];
                }
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			return null;
		}

		/// <summary>
		/// Creates a group titled "New Slide Group", optionally holding a full copy of slide. When
		/// sGroup is given, the group goes right after it in AllSlideGroups, and its title row goes
		/// before the next group's title row, or at the end of the grid. Without sGroup, the group and
		/// its title row both go at the top.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SlideGroup AddSlideGroup(MediaSlide slide, SlideGroup sGroup)
        {
			try
            {
				var NewSlideGroup = new SlideGroup();
				NewSlideGroup.Title = "New Slide Group";
				NewSlideGroup.License = Properties.Settings.Default.DefaultLicense;
                MediaSlide firstSlide = null;
                if (slide != null)
                {
                    // The copy is built from the source without text plus copies of each block
                    // carrying the source's RTF, so the source slide itself is never added to the
                    // new group.
                    firstSlide = slide.MakeCopyWithoutText();
                    foreach (var block in slide.RenderBlocks)
                    {
                        var newblock = block.MakeCopyWithoutText();
                        newblock.RTF = block.RTF;
                        firstSlide.RenderBlocks.Add(newblock);
                        newblock.ParentSlide = firstSlide;
                    }
					firstSlide.SlideGroup=NewSlideGroup;
					NewSlideGroup.Add(firstSlide);
                }
                if (sGroup != null)
                {
                    var parentIndex = SlideGroupList.AllSlideGroups.IndexOf(sGroup);
                    SlideGroup nextGroup = null;
                    if (SlideGroupList.AllSlideGroups.Count > parentIndex + 1)
                        nextGroup = SlideGroupList.AllSlideGroups[parentIndex + 1];
                    SlideGroupList.AllSlideGroups.Insert(parentIndex + 1, NewSlideGroup);
                    int newIndex = Grid.Rows.Count;
                    if (nextGroup != null)
                        newIndex = nextGroup.GridRow.Index;
                    InsertTitleRow(newIndex, NewSlideGroup);
					if (firstSlide != null)
						InsertSlideRow(newIndex + 1, firstSlide);
                }
                else
                {
                    SlideGroupList.AllSlideGroups.Insert(0, NewSlideGroup);
                    InsertTitleRow(0, NewSlideGroup);
					if (firstSlide != null)
						InsertSlideRow(1, firstSlide);
                }
                // A new first slide becomes the next slide and the focus; an empty group is
                // focused through its title row.
                if (firstSlide != null)
                {
                    Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.AddSlideGroup.firstSlide");
                    MainWindow.Viewer.NextSlide = firstSlide;
                    FocusedItem = firstSlide;
                }
                else if (NewSlideGroup != null)
                    FocusedItem =NewSlideGroup;
				return NewSlideGroup;
            }
            catch (Exception ex)
            {
				Program.WriteAppException (ex);
            }
			return null;
        }

		/// <summary>
		/// Adds a group after the focused group, or at the top, holding a copy of a new placeholder
		/// slide, and logs the whole group's XML for undo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuAddSlideGroup_Click (object sender, EventArgs e)
		{
			try
			{
				var NewSlide = new MediaSlide (null, "Enter text here or import media");
				var newgroup = AddSlideGroup (NewSlide, CurrentSlideGroup);
				MainWindow.History.InsertSlideGroup (Program.XML<SlideGroup> (newgroup), newgroup.Index);
				MainWindow.History.SetUndoPoint ("Insert Slide Group");
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Re-renders only the next slide's thumbnail and stamps it; does nothing when there is no
		/// next slide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshThumbnail ()
		{
			try
			{
				if (MainWindow.Viewer.NextSlide != null)
				{
					var Row = MainWindow.Viewer.NextSlide.GridRow;
					Row.Cells [Column_Thumbnail.Index].Value = Image.FromStream (RenderBlock.GetCompositeThumbnail (MainWindow.Viewer.NextSlide.Background, MainWindow.Viewer.NextSlide, Properties.Settings.Default.ThumbnailSize.Width, Properties.Settings.Default.ThumbnailSize.Height));
					Row.Cells [Column_Thumbnail.Index].Tag = DateTime.Now;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void thumbnailToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				RefreshThumbnail ();
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Lets the user pick several media files; the folder of the first pick is remembered in
		/// settings, and all picks go to PasteSlideObject for the focused group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuImportGraphics_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "Media Files|" + Program.VideoFileTypes + Program.ImageFileTpyes + "|Video Files|" + Program.VideoFileTypes + "|Image Files|" + Program.ImageFileTpyes + "|All Files (*.*)|*.*";
				dlg.Title = "Import Images and Video";
				dlg.Multiselect = true;
				dlg.InitialDirectory = Program.DecodeFilePath(Properties.Settings.Default.LastImageLocation);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					Properties.Settings.Default.LastImageLocation = Program.EncodeFilePath(IO.Path.GetDirectoryName(dlg.FileNames[0]));
					PasteSlideObject(dlg.FileNames, CurrentSlideGroup);
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Turns each image or video file among Files into one slide of a single new group, created
		/// at the first usable file and placed after ParentGroup or at the top. A lone file names
		/// the group after itself; several files name it after the folder holding the file, so two
		/// files from a folder named Easter give a group titled Easter. Each slide gets its file as
		/// background with uniform stretch, no loop and no auto-advance. Other files are skipped,
		/// and with none usable nothing is recorded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PasteSlideObject(string[] Files, SlideGroup ParentGroup)
		{
			try
			{
				SlideGroup NewGroup = null;
				int RowIndex = 0;
				if (MainWindow.Viewer.NextSlide != null && MainWindow.Viewer.NextSlide.GridRow != null)
					RowIndex = MainWindow.Viewer.NextSlide.GridRow.Index + 1;
				foreach (string File in Files)
				{
					if (RenderBlock.IsImageFile(File) || RenderBlock.IsVideoFile(File))
					{
						MediaSlide NewSlide = null;
						if (NewGroup == null)
						{
							NewGroup = AddSlideGroup(null, ParentGroup);
							if (NewGroup == null)
								break;
							if (Files.Length == 1)
								NewGroup.Title = IO.Path.GetFileNameWithoutExtension(File);
							else
								NewGroup.Title = IO.Path.GetFileName(IO.Path.GetDirectoryName(File));
						}
						MediaSlide LastSlide = null;
						if (NewGroup.Slides.Count > 0)
							LastSlide = NewGroup.Slides[NewGroup.Slides.Count - 1];
						NewSlide = NewGroup.InsertAfter(LastSlide, LastSlide);
						InsertSlideRow(RowIndex, NewSlide);
						RowIndex++;
						if (NewSlide == null)
							break;
						NewSlide.Background = new RenderBlock(NewSlide, NewSlide.Background.Bounds, File);
						NewSlide.Title = IO.Path.GetFileNameWithoutExtension(File);
						NewSlide.LoopBackground = false;
						NewSlide.AdvanceAtEnd = false;
						NewSlide.StretchMode = System.Windows.Media.Stretch.Uniform;
					}
				}
				if (NewGroup == null)
					return;
				MainWindow.History.InsertSlideGroup(Program.XML<SlideGroup>(NewGroup), NewGroup.Index);
				MainWindow.History.SetUndoPoint("Import Media Files");
				// RefreshView rebuilds the whole grid from the model, replacing the rows inserted
				// during the loop.
				MainWindow.TheMainWindow.ScriptView.RefreshView();
				if (NewGroup.Slides.Count > 0)
				{
					Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.PasteSlideObject");
					MainWindow.Viewer.NextSlide = NewGroup.Slides[0];
					ScrollToFocusedItem();
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Inserts a copy of the focused slide after it, logs the insert and sets the undo point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuNewSlide_Click(object sender, EventArgs e)
		{
			try
			{
				var NewSlide = InsertSlide(null);
				MainWindow.History.InsertSlide(Program.XML<MediaSlide>(NewSlide), NewSlide.SlideGroup.Index, NewSlide.Index);
				MainWindow.History.SetUndoPoint("Insert New Slide");
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Copies a slide into its own group, only when that group is the next slide's group, and
		/// keeps its SpliitSeq. When the source is marked 'a', it then walks forward through the
		/// group by Index + 1 from the source, copying each slide marked above 'a' and stopping at
		/// the first one marked 'a' or lower or at the group's end. Each copy is logged separately;
		/// the caller sets the undo point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertCopyOfSlide(MediaSlide SlideToCopy)
		{
			try
			{
				if (MainWindow.Viewer.NextSlide == null || MainWindow.Viewer.NextSlide.SlideGroup == null)
					return;
				if (SlideToCopy.SlideGroup != MainWindow.Viewer.NextSlide.SlideGroup)
					return;
				var NewSlide = MainWindow.TheMainWindow.ScriptView.InsertSlide(SlideToCopy);
				NewSlide.SpliitSeq = SlideToCopy.SpliitSeq;
				NewSlide.DoUpdate("InsertCopyOfSlide");
				MainWindow.History.InsertSlide(Program.XML<MediaSlide>(NewSlide), NewSlide.SlideGroup.Index, NewSlide.Index);
				if (SlideToCopy.SpliitSeq == 'a')
				{
					while (SlideToCopy.Index + 1 < SlideToCopy.SlideGroup.Slides.Count)
					{
						SlideToCopy = SlideToCopy.SlideGroup.Slides[SlideToCopy.Index + 1];
						if (SlideToCopy.SpliitSeq <= 'a')
							break;
						NewSlide = MainWindow.TheMainWindow.ScriptView.InsertSlide(SlideToCopy);
						NewSlide.SpliitSeq = SlideToCopy.SpliitSeq;
						NewSlide.DoUpdate("InsertCopyOfSlide SpliitSeq");
						MainWindow.History.InsertSlide(Program.XML<MediaSlide>(NewSlide), NewSlide.SlideGroup.Index, NewSlide.Index);
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Reads a slide template file, with DTDs ignored and no resolver, and inserts a copy
		/// through InsertSlide. If a next slide existed beforehand, the new slide takes over its
		/// background file, stretch mode, loop and advance flags and background color, with the
		/// background sized to the group's full slide size. The new slide then gets a fresh ID,
		/// becomes the next slide and is logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertSlideFromTemplate(string File)
		{
			try
			{
				if (File != null)
				{
					XmlSerializer SlideSerializer = new XmlSerializer (typeof(MediaSlide));
					using (IO.StreamReader reader = new IO.StreamReader (File))
					using (XmlTextReader xmlReader = new XmlTextReader (reader) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null, DtdProcessing = DtdProcessing.Ignore })
					{
						MediaSlide TemplateSlide = (MediaSlide)SlideSerializer.Deserialize (xmlReader);
						MediaSlide PreviousSlide = MainWindow.Viewer.NextSlide;
						MediaSlide NewSlide = InsertSlide (TemplateSlide);
						if (PreviousSlide != null)
						{
							NewSlide.Background = new RenderBlock (NewSlide, new System.Windows.Rect (0, 0, NewSlide.SlideGroup.SlideSize.Width, NewSlide.SlideGroup.SlideSize.Height), PreviousSlide.Background.OriginalImageFileName);
							NewSlide.Background.StretchMode = PreviousSlide.Background.StretchMode;
							NewSlide.LoopBackground = PreviousSlide.LoopBackground;
							NewSlide.AdvanceAtEnd = PreviousSlide.AdvanceAtEnd;
							NewSlide.Background.BackgroundColor = PreviousSlide.Background.BackgroundColor;
						}
						NewSlide.ID = Guid.NewGuid ();
						Program.WriteAppLog (1, "BEGIN ScriptView.InsertSlideFromTemplate");
						MainWindow.Viewer.NextSlide = NewSlide;
						NewSlide.DoUpdate ("InsertSlideFromTemplate");
						MainWindow.History.InsertSlide (Program.XML<MediaSlide> (NewSlide), NewSlide.SlideGroup.Index, NewSlide.Index);
						MainWindow.TheMainWindow.SlideEditor.UpdatePropertyTabs ();
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// String tags are template paths and slide tags are slides of the current group, as
		/// RefreshTemplateMenu sets them; either way one undo point is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuInsertSlide_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				if (e.ClickedItem.Tag is string)
					InsertSlideFromTemplate (e.ClickedItem.Tag.ToString ());
				else if (e.ClickedItem.Tag is MediaSlide)
					InsertCopyOfSlide ((MediaSlide)e.ClickedItem.Tag);
				MainWindow.History.SetUndoPoint ("New \"" + e.ClickedItem.Text);
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuSaveSlideGroupAs_Click (object sender, EventArgs e)
		{
			MainWindow.TheMainWindow.SlideEditor.mnuSaveSlideGroupAs_Click (sender, e);
		}

		/// <summary>
		/// Adds an existing group object after the focused group, or at the top when nothing is
		/// focused, and returns false on failure. The title row goes before the next group's title
		/// row, or at the grid's end when there is none, and the slide rows follow it in order.
		/// Each slide's SlideGroup and each block's ParentSlide are set to their owners. The first
		/// slide, if any, becomes next slide and focus, and the title row ends up as the only
		/// selected row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool InsertSlideGroup(SlideGroup NewSlideGroup)
		{
			try 
			{
				var NewSlideGroupLoc=Grid.Rows.Count;
				if (CurrentSlideGroup != null)
				{
					var parentIndex = SlideGroupList.AllSlideGroups.IndexOf(CurrentSlideGroup);
                    SlideGroup nextSlideGroup = null;
                    if (SlideGroupList.AllSlideGroups.Count > parentIndex + 1)
                        nextSlideGroup = SlideGroupList.AllSlideGroups[parentIndex + 1];
                    SlideGroupList.AllSlideGroups.Insert(parentIndex+1,NewSlideGroup);
                    if (nextSlideGroup != null)
                        NewSlideGroupLoc = nextSlideGroup.GridRow.Index;
				}
				else
				{
					SlideGroupList.AllSlideGroups.Insert(0,NewSlideGroup);
					NewSlideGroupLoc = 0;
				}
                InsertTitleRow(NewSlideGroupLoc,NewSlideGroup);
				foreach (var Slide in NewSlideGroup.Slides)
				{
					Slide.SlideGroup = NewSlideGroup;
					foreach (RenderBlock block in Slide.RenderBlocks)
						block.ParentSlide = Slide;
					NewSlideGroupLoc++;
					InsertSlideRow (NewSlideGroupLoc, Slide);
				}
                if (NewSlideGroup.Slides.Count > 0)
                {
                    Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.AddSlideGroup.firstSlide");
                    MainWindow.Viewer.NextSlide = NewSlideGroup.Slides[0];
                    FocusedItem = NewSlideGroup.Slides[0];
                }
                Grid.ClearSelection ();
				NewSlideGroup.GridRow.Selected = true;
				return true;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			return false;
		}

		/// <summary>
		/// Loads a .livemix group script from the slide group folder, inserts it after the focused
		/// group, logs it and scrolls to the new focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuImportScript_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog openScript = new OpenFileDialog();
				openScript.Filter = "LiveMix Slide Group Scripts (*.livemix)|*.livemix";
				openScript.Title = "Import Slide Group";
				openScript.InitialDirectory = Program.SlideGroupPath;
				if (openScript.ShowDialog(this) == DialogResult.OK)
				{
					XmlSerializer GroupSerializer = new XmlSerializer (typeof(SlideGroup));
					using (IO.StreamReader reader = new IO.StreamReader (openScript.FileName))
					using (XmlTextReader xmlreader = new XmlTextReader (reader) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null, DtdProcessing = DtdProcessing.Ignore })
					{
						SlideGroup NewGroup = (SlideGroup)GroupSerializer.Deserialize (xmlreader);
						InsertSlideGroup (NewGroup);
						MainWindow.History.InsertSlideGroup (Program.XML<SlideGroup> (NewGroup), NewGroup.Index);
						MainWindow.History.SetUndoPoint ("Import Script File \"" + IO.Path.GetFileNameWithoutExtension (openScript.FileName));
						ScrollToFocusedItem ();
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}
		/// <summary>
		/// Stores the rename when the box loses focus, then hides it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void editTitleBox_Leave(object sender, EventArgs e)
		{
			try 
			{
				UpdateSlideTitle ();
				editTitleBox.Visible = false;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Applies the rename box text to the group when it changed, and records it for undo.
		/// Slides whose text holds the "{title}" token get a new ID and an update, so their
		/// text shows the new title.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSlideTitle ()
		{
			try
			{
				if (editTitleBox.Tag is SlideGroup)
				{
					var group = (SlideGroup)editTitleBox.Tag;
					if (group.Title == editTitleBox.Text)
						return;
					var oldRecord = Program.XML<SlideGroup> (group);
					group.Title = editTitleBox.Text;
					// Title rows are painted entirely by Grid_RowPrePaint, so the row is
					// invalidated to show the new title.
					MainWindow.TheMainWindow.ScriptView.Grid.InvalidateRow (group.GridRow.Index);
                    //Update text tokens
                    foreach (var slide in group.Slides)
					{
						if (slide.Text.Contains ("{title}"))
						{
							slide.ID = Guid.NewGuid ();
							slide.DoUpdate ("Update Slide Synched Text");
						}
					}
					MainWindow.History.UpdateSlideGroup (oldRecord, Program.XML<SlideGroup> (group), group.Index);
					if (group.Slides.Count == 0)
						MainWindow.History.SetUndoPoint ("Rename Slide Group");
					else
						MainWindow.History.SetUndoPoint ("Rename Slide Group (New title will be added to synched text)");
					MainWindow.TheMainWindow.SlideEditor.UpdatePropertyTabs ();
					// The combo entry at the group's index is removed and reinserted so the list
					// shows the new title.
					SlideGroupCombo.Items.RemoveAt (group.Index);
					SlideGroupCombo.Items.Insert (group.Index, group);
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Enter only hides the box; the rename is stored through the Leave handler. Escape first
		/// copies the group's current title back into the box, so UpdateSlideTitle finds no change
		/// and records nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void editTitleBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				switch (e.KeyChar)
				{
					case '\r':
						editTitleBox.Visible = false;
						e.Handled = true;
						break;
					case '\x1b':
						if (editTitleBox.Tag is SlideGroup)
							editTitleBox.Text = ((SlideGroup)editTitleBox.Tag).Title;
						editTitleBox.Visible = false;
						e.Handled = true;
						break;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		#endregion

		/// <summary>
		/// Deletes the selected slide rows, ignoring title rows. Rows are sorted by index first, so
		/// slides are handled in grid order: selected rows 7 and 3 are removed as 3 then 7. Each
		/// slide's row is removed, and when it belongs to a group its XML and current index are
		/// logged before it leaves the group. Callers set the undo point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSelectedSlides()
		{
			try
			{
				var SelectedRowsAsList = new SortedList<int, DataGridViewRow>();
				foreach (DataGridViewRow row in Grid.SelectedRows)
				{
					SelectedRowsAsList.Add(row.Index, row);
				}
				var SelectedSlides = new List<MediaSlide>();
				foreach (DataGridViewRow row in SelectedRowsAsList.Values)
				{
					if (row.Tag is MediaSlide)
						SelectedSlides.Add((MediaSlide)row.Tag);
				}
				foreach (MediaSlide slide in SelectedSlides)
				{
					Grid.Rows.Remove(slide.GridRow);
					if (slide.SlideGroup != null)
					{
						MainWindow.History.DeleteSlide(Program.XML<MediaSlide>(slide), slide.SlideGroup.Index, slide.Index);
						slide.SlideGroup.Slides.Remove(slide);
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuDeleteSlide_Click(object sender, EventArgs e)
		{
			DeleteSelectedSlides();
			MainWindow.History.SetUndoPoint("Delete Slides");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuDeleteSlideGroup_Click(object sender, EventArgs e)
		{
			DeleteSelectedSlideGroups();
			MainWindow.History.SetUndoPoint("Delete Slide Groups");
		}

		/// <summary>
		/// Deletes every group in SelectedSlideGroups with its rows and combo entry, logging each,
		/// then picks a new next slide near the old one. Nothing happens unless a next slide with a
		/// group exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DeleteSelectedSlideGroups()
		{
			try
			{
				if ((MainWindow.Viewer.NextSlide == null) || (MainWindow.Viewer.NextSlide.SlideGroup == null))
					return;
				var SelIndex = SlideGroupList.AllSlideGroups.IndexOf(MainWindow.Viewer.NextSlide.SlideGroup);
				foreach (var SlideGroup in SelectedSlideGroups)
				{
					if (SlideGroupCombo.Items.Contains(SlideGroup)) 
						SlideGroupCombo.Items.Remove(SlideGroup);
					foreach (var slide in SlideGroup.Slides)
						Grid.Rows.Remove(slide.GridRow);
					Grid.Rows.Remove(SlideGroup.GridRow);
					MainWindow.History.DeleteSlideGroup(Program.XML<SlideGroup>(SlideGroup), SlideGroup.Index);
					SlideGroupList.AllSlideGroups.Remove(SlideGroup);
				}
				// The old next slide's group position is clamped to the last remaining group and
				// then walked back to a group with slides. For groups A, B, C with the next slide
				// in C (position 2), deleting C clamps to 1 and picks B's first slide, or A's if B
				// is empty; with no group holding slides the next slide is left unchanged.
				if (SelIndex >= SlideGroupList.AllSlideGroups.Count)
					SelIndex = SlideGroupList.AllSlideGroups.Count - 1;
				while (SelIndex >= 0)
				{
					if (SlideGroupList.AllSlideGroups[SelIndex].Slides.Count > 0)
						break;
					SelIndex--;
				}
				Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.DeleteSelectedSlideGroups");
				if (SelIndex >= 0)
					MainWindow.Viewer.NextSlide = SlideGroupList.AllSlideGroups[SelIndex].Slides[0];
				SlideGroupList.AllSlideGroups.DoUpdate("DeleteSelectedSlideGroups");
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Serializes the selection for a drag by the same rule the drag uses: selected groups when
		/// SelectedSlideGroups is not empty, else selected slides; the XML comes back as UTF-8
		/// text, or "" on failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSerializedString()
		{
			try
			{
				if (SelectedSlideGroups.Length > 0)
				{
					var MultiSlideGroupSerializer = new XmlSerializer(typeof(SlideGroup[]));
					using (System.IO.MemoryStream writer = new System.IO.MemoryStream ())
					{
						MultiSlideGroupSerializer.Serialize (writer, SelectedSlideGroups.ToArray<SlideGroup> ());
						return System.Text.Encoding.UTF8.GetString(writer.ToArray());
					}
				}
				else
				{
					var MultiSlideSerializer = new XmlSerializer (typeof(MediaSlide[]));
					using (System.IO.MemoryStream writer = new System.IO.MemoryStream ())
					{
						MultiSlideSerializer.Serialize (writer, SelectedSlides.ToArray<MediaSlide> ());
						return System.Text.Encoding.UTF8.GetString(writer.ToArray());
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			return "";
		}

		/// <summary>
		/// Puts the selection on the clipboard as XML text under the custom format "SlideGroups" or
		/// "Slides", by the same group-first rule; mnuPaste_Click and mnuContext_Opening look for
		/// these names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuCopy_Click(object sender, EventArgs e)
		{
			try
			{
				if (SelectedSlideGroups.Length > 0)
				{
					var MultiSlideGroupSerializer = new XmlSerializer (typeof(SlideGroup[]));
					using (System.IO.MemoryStream writer = new System.IO.MemoryStream ())
					{
						MultiSlideGroupSerializer.Serialize (writer, SelectedSlideGroups.ToArray<SlideGroup> ());
						System.Windows.Forms.Clipboard.Clear ();
						System.Windows.Forms.Clipboard.SetData ("SlideGroups", System.Text.Encoding.UTF8.GetString(writer.ToArray()));
					}
				}
				else
				{
					var MultiSlideSerializer = new XmlSerializer (typeof(MediaSlide[]));
					using (System.IO.MemoryStream writer = new System.IO.MemoryStream ())
					{
						MultiSlideSerializer.Serialize (writer, SelectedSlides.ToArray<MediaSlide> ());
						System.Windows.Forms.Clipboard.Clear ();
						System.Windows.Forms.Clipboard.SetData ("Slides", System.Text.Encoding.UTF8.GetString(writer.ToArray()));
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Deserializes an array of groups and inserts each one through InsertSlideGroup, running
		/// its update and logging it. Since InsertSlideGroup focuses a group's first slide, a later
		/// group follows an earlier one that has slides. The last group's first slide then becomes
		/// next slide and focus, or the group itself when empty, and all pasted title and slide
		/// rows are selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PasteSlideGroups (string SlideGroupXML)
		{
			try
			{
				using (System.IO.MemoryStream m = new System.IO.MemoryStream (System.Text.Encoding.UTF8.GetBytes (SlideGroupXML)))
				using (XmlTextReader xmlReader = new XmlTextReader (m) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null, DtdProcessing = DtdProcessing.Ignore })
				{
					SlideGroup group = null;
					XmlSerializer MultiSlideGroupSerializer = new XmlSerializer (typeof(SlideGroup[]));
					SlideGroup[] NewGroups = (SlideGroup[])MultiSlideGroupSerializer.Deserialize (xmlReader);
					var MultiSlideGroupsToHighlight = new List<DataGridViewRow> ();
					foreach (SlideGroup SlideGroupToDisplay in NewGroups)
					{
						InsertSlideGroup (SlideGroupToDisplay);
						group = SlideGroupToDisplay;
						group.DoUpdate ("PasteSlideGroups");
						MultiSlideGroupsToHighlight.Add (SlideGroupToDisplay.GridRow);
						foreach (MediaSlide slide in SlideGroupToDisplay.Slides)
							MultiSlideGroupsToHighlight.Add (slide.GridRow);
						MainWindow.History.InsertSlideGroup (Program.XML<SlideGroup> (SlideGroupToDisplay), SlideGroupToDisplay.Index);
					}
					if (NewGroups.Length > 0)
						if (group.GridRow != null)
					{
						Grid.ClearSelection ();
						if (group.Slides.Count > 0)
						{
							Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.PasteSlideGroups.group.Slides");
							MainWindow.Viewer.NextSlide = group.Slides[0];
							FocusedItem = group.Slides[0];
						}
						else
							FocusedItem = group;
					}
					foreach (DataGridViewRow row in MultiSlideGroupsToHighlight)
						row.Selected = true;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Deserializes an array of slides and inserts each through InsertSlide, which puts it
		/// after the focused slide and focuses it, so they keep their order. The last one becomes
		/// the next slide, and the pasted rows are added to the selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void PasteSlides(string SlideXML)
		{
			try
			{
				using (System.IO.MemoryStream m = new System.IO.MemoryStream (System.Text.Encoding.UTF8.GetBytes (SlideXML)))
				using (XmlTextReader xmlReader = new XmlTextReader (m) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null, DtdProcessing = DtdProcessing.Ignore })
				{
					MediaSlide slide = null;
					XmlSerializer MultiSlideSerializer = new XmlSerializer (typeof(MediaSlide[]));
					MediaSlide[] NewSlides = (MediaSlide[])MultiSlideSerializer.Deserialize (xmlReader);
					// When the first pasted slide is marked past 'a', the leading run is relabeled
					// from 'a', stopping at a slide marked lower than the next letter due: b, c, d
					// become a, b, c, while b then a become a then a, the second left as it was.
					if ((NewSlides.Length > 0) && (NewSlides[0].SpliitSeq > 'a'))
					{
						char i = 'a';
						foreach (var ns in NewSlides)
						{
							if (ns.SpliitSeq < i)
								break;
							ns.SpliitSeq = i;
							i++;
						}
					}

					var MultiSlidesToHighlight = new List<DataGridViewRow>();
					foreach (MediaSlide SlideToDisplay in NewSlides)
					{
						slide = InsertSlide(SlideToDisplay);
						slide.DoUpdate("PasteSlides");
						MultiSlidesToHighlight.Add(slide.GridRow);
						MainWindow.History.InsertSlide(Program.XML<MediaSlide>(slide), slide.SlideGroup.Index, slide.Index);
					}
					Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.PasteSlides");
					if (NewSlides.Length > 0)
						MainWindow.Viewer.NextSlide = slide;
					foreach (DataGridViewRow row in MultiSlidesToHighlight)
						row.Selected = true;
				}
			}
			catch (Exception ex) 
			{
				Program.WriteAppException (ex);
			}
		}

		#region Slide Clipboard
		/// <summary>
		/// Group data wins when the clipboard holds both formats.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuPaste_Click(object sender, EventArgs e)
		{
			try
			{
				if (Clipboard.ContainsData("SlideGroups"))
				{
					PasteSlideGroups(Clipboard.GetData("SlideGroups").ToString());
                    MainWindow.History.SetUndoPoint("Paste Slide Groups");
				}
                else if (Clipboard.ContainsData("Slides"))
                {
                    PasteSlides(Clipboard.GetData("Slides").ToString());
                    MainWindow.History.SetUndoPoint("Paste Slides");
                }
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Copies, then deletes by the same group-or-slide rule, and sets one undo point for the
		/// cut.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuCut_Click(object sender, EventArgs e)
		{
			try
			{
				mnuCopy_Click(sender, e);
				if (SelectedSlideGroups.Length > 0)
				{
					DeleteSelectedSlideGroups();
                    MainWindow.History.SetUndoPoint("Cut Slide Groups");
				}
				else
                {
					DeleteSelectedSlides();
                    MainWindow.History.SetUndoPoint("Cut Slides");
                }
			}
			catch (Exception ex) {
				Program.WriteAppException (ex);
			}
		}
		#endregion

		/// <summary>
		/// Imports a PowerPoint file as a PPTSlideGroup titled after the file name, inserts it
		/// after the focused group and makes its first slide the next slide; the chosen folder is
		/// remembered in settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuImportPPT_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "Powerpoints|*.ppt;*.pptx|All files|*.*";
				dlg.Title = "Import Powerpoint";
				dlg.InitialDirectory = Program.DecodeFilePath(Properties.Settings.Default.LastPPTLocation);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					Properties.Settings.Default.LastPPTLocation = Program.EncodeFilePath(IO.Path.GetDirectoryName(dlg.FileName));
					var newGroup = new PPTSlideGroup ();
					newGroup.Title = SlideGroupList.XMLUnescape(IO.Path.GetFileNameWithoutExtension (dlg.FileName));
					newGroup.Open (dlg.FileName);
					InsertSlideGroup (newGroup);
					MainWindow.History.InsertSlideGroup (Program.XML<SlideGroup> (newGroup), newGroup.Index);
					MainWindow.History.SetUndoPoint ("Import Powerpoint");
					if (newGroup != null && newGroup.Slides.Count > 0)
					{
						Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.importPowerPointToolStripMenuItem_Click");
						MainWindow.Viewer.NextSlide = newGroup.Slides [0];
						ScrollToFocusedItem ();
					}
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Adds an empty group after the focused group, retitles it, logs it and opens the rename
		/// box on its title row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void insertSlideGroupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				var NewSlideGroup =AddSlideGroup(null, CurrentSlideGroup);
				NewSlideGroup.Title = "Blank Slide Group";
				MainWindow.History.InsertSlideGroup (Program.XML<SlideGroup> (NewSlideGroup), NewSlideGroup.Index);
				MainWindow.History.SetUndoPoint ("Insert Slide Group");
				EditTitle(NewSlideGroup.GridRow);
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Sets which context menu items show from the selection counts. A slide row of a collapsed
		/// multi-slide group counts toward both counts, since SelectedSlideGroups treats it as its
		/// group. With nothing selected the slide, insert and import items and both separators are
		/// hidden; Paste shows only when the clipboard holds one of the formats mnuCopy_Click
		/// writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				int qtySelSlides = SelectedSlides.Length;
				int qtySelGroups = SelectedSlideGroups.Length;

				{
					// The Insert Slide drop-down is rebuilt on each opening, so it reflects the
					// focused group and the template folder at that moment.
					mnuInsertSlide.DropDown = RefreshTemplateMenu();
					if (qtySelGroups == 0)
						mnuDeleteSlideGroup.Visible = false;
					else if (qtySelGroups == 1)
					{
						mnuDeleteSlideGroup.Text = "&Delete Group";
						mnuDeleteSlideGroup.Visible = true;
					}
					else
					{
						mnuDeleteSlideGroup.Text = "&Delete Group(s) (" + qtySelGroups + ")";
						mnuDeleteSlideGroup.Visible = true;
					}
					mnuCutPasteSep.Visible = true;
					mnuContextSep1.Visible = true;
					if (qtySelSlides == 0)
					{
						if (qtySelGroups == 0)
						{
							mnuDeleteSlide.Text = "&Delete Slide";
							mnuDeleteSlide.Visible = false;
							mnuCopySlides.Text = "&Copy Slide";
							mnuCopySlides.Visible = false;
							mnuInsertSlide.Visible = false;
							mnuImportGraphics.Visible = false;
							mnuCutPasteSep.Visible = false;
							mnuContextSep1.Visible = false;
						}
						else if (qtySelGroups == 1)
						{
							mnuDeleteSlide.Text = "&Delete Slide";
							mnuDeleteSlide.Visible = true;
							mnuCopySlides.Text = "&Copy Slide...";
							mnuCopySlides.Visible = true;
							mnuInsertSlide.Visible = true;
							mnuImportGraphics.Visible = false;
						}
						else
						{
							mnuDeleteSlide.Text = "&Delete Slide(s) (" + qtySelGroups + ")";
							mnuDeleteSlide.Visible = true;
							mnuCopySlides.Text = "&Copy " + qtySelGroups + " Slide(s)";
							mnuCopySlides.Visible = true;
							mnuInsertSlide.Visible = true;
							mnuImportGraphics.Visible = false;
						}
					}
					else if (qtySelSlides == 1)
					{
						mnuDeleteSlide.Text = "&Delete Slide";
						mnuDeleteSlide.Visible = true;
						mnuCopySlides.Text = "&Copy Slide";
						mnuCopySlides.Visible = true;
						mnuInsertSlide.Visible = true;
						mnuImportGraphics.Text = "Import Graphics to Current Slide";
						mnuImportGraphics.Visible = true;
					}
					else
					{
						mnuDeleteSlide.Text = "&Delete Slide(s) (" + qtySelSlides + ")";
						mnuDeleteSlide.Visible = true;
						mnuCopySlides.Text = "&Copy " + qtySelSlides + " Slide(s)";
						mnuCopySlides.Visible = true;
						mnuInsertSlide.Visible = false;
						mnuImportGraphics.Text = "Import Graphics to " + qtySelSlides + " Slides";
						mnuImportGraphics.Visible = true;
					}
				}

				if (Clipboard.ContainsData ("SlideGroups"))
				{
					mnuPaste.Text = "&Paste Slide Group(s)";
					mnuPaste.Visible = true;
				}
				else if (Clipboard.ContainsData ("Slides"))
				{
					mnuPaste.Text = "&Paste Slide(s)";
					mnuPaste.Visible = true;
				}
				else
				{
					mnuPaste.Text = "&Paste";
					mnuPaste.Visible = false;
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}

		}

		/// <summary>
		/// Jumps to the group picked in the combo: its first slide becomes the editor slide, next
		/// slide and focus, or its title row is focused when it has no slides.
		/// BlockSelectionChanges is held meanwhile, so ScrollToFocusedItem returns early until
		/// finally clears it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SlideGroupCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
			try
			{
				BlockSelectionChanges = true;
				SlideGroup group = (SlideGroup)SlideGroupCombo.SelectedItem;
				if (group == null || group.GridRow == null)
					return;
                if(group.Slides.Count > 0)
                {
                    Program.WriteAppLog(LogLevelNumber.Minor, "BEGIN ScriptView.SlideGroupCombo_SelectionChangeCommitted.group.Slides");
                    MainWindow.TheMainWindow.SlideEditor.CurrentEditSlide = group.Slides[0];
                    MainWindow.Viewer.NextSlide = group.Slides[0];
                    FocusedItem = group.Slides[0];
                }
                else
                    FocusedItem = group;
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
			finally
			{
				BlockSelectionChanges = false;
			}
        }

		/// <summary>
		/// Opens the PasteSpecial dialog modally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void mnuPasteSpecial_Click(object sender, EventArgs e)
		{
			try
			{
				PasteSpecial pasteSpecial = new PasteSpecial();
				pasteSpecial.ShowDialog();
			}
			catch (Exception ex)
			{
				Program.WriteAppException (ex);
			}
		}

		/// <summary>
		/// Releases the designer components, which include the context menu and the drag timer,
		/// before the base disposal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: the grid has three columns in the order expand, thumbnail, text,
		/// full-row selection and no headers, and carries the drag events; the FixDragDrop timer
		/// ticks every 10 ms once enabled, and the rename box starts hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle textCellStyle = new DataGridViewCellStyle();
			this.mnuContext = new ContextMenuStrip(this.components);
			this.thumbnailToolStripMenuItem = new ToolStripMenuItem();
			this.mnuContextSep0 = new ToolStripSeparator();
			this.mnuInsertSlide = new ToolStripMenuItem();
			this.menuAddSlideGroup = new ToolStripMenuItem();
			this.mnuImportScript = new ToolStripMenuItem();
			this.mnuImportMedia = new ToolStripMenuItem();
			this.mnuImportPPT = new ToolStripMenuItem();
			this.insertSlideGroupToolStripMenuItem = new ToolStripMenuItem();
			this.mnuCutPasteSep = new ToolStripSeparator();
			this.mnuCopySlides = new ToolStripMenuItem();
			this.mnuDeleteSlide = new ToolStripMenuItem();
			this.mnuPaste = new ToolStripMenuItem();
			this.mnuPasteSpecial = new ToolStripMenuItem();
			this.mnuContextSep1 = new ToolStripSeparator();
			this.mnuImportGraphics = new ToolStripMenuItem();
			this.mnuDeleteSlideGroup = new ToolStripMenuItem();
			this.editTitleBox = new TextBox();
			this.SlideGroupCombo = new ComboBox();
			this.FixDragDrop = new Timer(this.components);
			this.Grid = new LiveMixGrid();
			this.Column_Expand = new DataGridViewButtonColumn();
			this.Column_Thumbnail = new DataGridViewImageColumn();
			this.ColumnText = new DataGridViewTextBoxColumn();
			this.mnuContext.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.SuspendLayout();
			// 
			// mnuContext
			// 
			this.mnuContext.Items.AddRange(new ToolStripItem[] {
				this.thumbnailToolStripMenuItem,
				this.mnuContextSep0,
				this.mnuInsertSlide,
				this.menuAddSlideGroup,
				this.mnuImportScript,
				this.mnuImportMedia,
				this.mnuImportPPT,
				this.insertSlideGroupToolStripMenuItem,
				this.mnuCutPasteSep,
				this.mnuCopySlides,
				this.mnuDeleteSlide,
				this.mnuPaste,
				this.mnuPasteSpecial,
				this.mnuContextSep1,
				this.mnuImportGraphics,
				this.mnuDeleteSlideGroup});
			this.mnuContext.Name = "mnuContext";
			this.mnuContext.Size = new System.Drawing.Size(202, 330);
			this.mnuContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContext_Opening);
			// 
			// thumbnailToolStripMenuItem
			// 
			this.thumbnailToolStripMenuItem.Name = "thumbnailToolStripMenuItem";
			this.thumbnailToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.thumbnailToolStripMenuItem.Text = "Refresh Thumbnail";
			this.thumbnailToolStripMenuItem.Click += new System.EventHandler(this.thumbnailToolStripMenuItem_Click);
			// 
			// mnuContextSep0
			// 
			this.mnuContextSep0.Name = "mnuContextSep0";
			this.mnuContextSep0.Size = new System.Drawing.Size(198, 6);
			// 
			// mnuInsertSlide
			// 
			this.mnuInsertSlide.Name = "mnuInsertSlide";
			this.mnuInsertSlide.Size = new System.Drawing.Size(201, 22);
			this.mnuInsertSlide.Text = "Insert Slide";
			this.mnuInsertSlide.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.mnuInsertSlide_DropDownItemClicked);
			// 
			// menuAddSlideGroup
			// 
			this.menuAddSlideGroup.Name = "menuAddSlideGroup";
			this.menuAddSlideGroup.Size = new System.Drawing.Size(201, 22);
			this.menuAddSlideGroup.Text = "Add Slide Group";
			this.menuAddSlideGroup.Click += new System.EventHandler(this.menuAddSlideGroup_Click);
			// 
			// mnuImportScript
			// 
			this.mnuImportScript.Name = "mnuImportScript";
			this.mnuImportScript.Size = new System.Drawing.Size(201, 22);
			this.mnuImportScript.Text = "Import Script";
			this.mnuImportScript.Click += new System.EventHandler(this.mnuImportScript_Click);
			// 
			// mnuImportMedia
			// 
			this.mnuImportMedia.Name = "mnuImportMedia";
			this.mnuImportMedia.Size = new System.Drawing.Size(201, 22);
			this.mnuImportMedia.Text = "Import Images and Video";
			this.mnuImportMedia.Click += new System.EventHandler(this.mnuImportGraphics_Click);
			// 
			// mnuImportPPT
			// 
			this.mnuImportPPT.Name = "mnuImportPPT";
			this.mnuImportPPT.Size = new System.Drawing.Size(201, 22);
			this.mnuImportPPT.Text = "Import Powerpoint";
			this.mnuImportPPT.Click += new System.EventHandler(this.mnuImportPPT_Click);
			// 
			// insertSlideGroupToolStripMenuItem
			// 
			this.insertSlideGroupToolStripMenuItem.Name = "insertSlideGroupToolStripMenuItem";
			this.insertSlideGroupToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.insertSlideGroupToolStripMenuItem.Text = "Insert Blank Group";
			this.insertSlideGroupToolStripMenuItem.Click += new System.EventHandler(this.insertSlideGroupToolStripMenuItem_Click);
			// 
			// mnuCutPasteSep
			// 
			this.mnuCutPasteSep.Name = "mnuCutPasteSep";
			this.mnuCutPasteSep.Size = new System.Drawing.Size(198, 6);
			// 
			// mnuCopySlides
			// 
			this.mnuCopySlides.Name = "mnuCopySlides";
			this.mnuCopySlides.Size = new System.Drawing.Size(201, 22);
			this.mnuCopySlides.Text = "&Copy Slide";
			this.mnuCopySlides.Click += new System.EventHandler(this.mnuCopy_Click);
			// 
			// mnuDeleteSlide
			// 
			this.mnuDeleteSlide.Name = "mnuDeleteSlide";
			this.mnuDeleteSlide.Size = new System.Drawing.Size(201, 22);
			this.mnuDeleteSlide.Text = "&Delete Slide";
			this.mnuDeleteSlide.Click += new System.EventHandler(this.mnuDeleteSlide_Click);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.Size = new System.Drawing.Size(201, 22);
			this.mnuPaste.Text = "&Paste";
			this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
			// 
			// mnuPasteSpecial
			// 
			this.mnuPasteSpecial.Name = "mnuPasteSpecial";
			this.mnuPasteSpecial.Size = new System.Drawing.Size(201, 22);
			this.mnuPasteSpecial.Text = "Paste Special...";
			this.mnuPasteSpecial.Click += new System.EventHandler(this.mnuPasteSpecial_Click);
			// 
			// mnuContextSep1
			// 
			this.mnuContextSep1.Name = "mnuContextSep1";
			this.mnuContextSep1.Size = new System.Drawing.Size(198, 6);
			// 
			// mnuImportGraphics
			// 
			this.mnuImportGraphics.Name = "mnuImportGraphics";
			this.mnuImportGraphics.Size = new System.Drawing.Size(201, 22);
			this.mnuImportGraphics.Text = "Import Graphics";
			this.mnuImportGraphics.Click += new System.EventHandler(this.mnuImportGraphics_Click);
			// 
			// mnuDeleteSlideGroup
			// 
			this.mnuDeleteSlideGroup.Name = "mnuDeleteSlideGroup";
			this.mnuDeleteSlideGroup.Size = new System.Drawing.Size(201, 22);
			this.mnuDeleteSlideGroup.Text = "&Delete Group";
			this.mnuDeleteSlideGroup.Click += new System.EventHandler(this.mnuDeleteSlideGroup_Click);
			// 
			// editTitleBox
			// 
			this.editTitleBox.Location = new System.Drawing.Point(53, 38);
			this.editTitleBox.Name = "editTitleBox";
			this.editTitleBox.Size = new System.Drawing.Size(100, 20);
			this.editTitleBox.TabIndex = 1;
			this.editTitleBox.Visible = false;
			this.editTitleBox.KeyPress += new KeyPressEventHandler(this.editTitleBox_KeyPress);
			this.editTitleBox.Leave += new System.EventHandler(this.editTitleBox_Leave);
			// 
			// SlideGroupCombo
			// 
			this.SlideGroupCombo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.SlideGroupCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.SlideGroupCombo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SlideGroupCombo.FormattingEnabled = true;
			this.SlideGroupCombo.Location = new System.Drawing.Point(0, 0);
			this.SlideGroupCombo.MaxDropDownItems = 20;
			this.SlideGroupCombo.Name = "SlideGroupCombo";
			this.SlideGroupCombo.Size = new System.Drawing.Size(351, 23);
			this.SlideGroupCombo.TabIndex = 2;
			this.SlideGroupCombo.SelectionChangeCommitted += new System.EventHandler(this.SlideGroupCombo_SelectionChangeCommitted);
			// 
			// FixDragDrop
			// 
			this.FixDragDrop.Interval = 10;
			this.FixDragDrop.Tick += new System.EventHandler(this.FixDragDrop_Tick);
			// 
			// Grid
			// 
			this.Grid.AllowDrop = true;
			this.Grid.AllowUserToAddRows = false;
			this.Grid.AllowUserToResizeColumns = false;
			this.Grid.AllowUserToResizeRows = false;
			this.Grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid.ColumnHeadersVisible = false;
			this.Grid.Columns.AddRange(new DataGridViewColumn[] {
				this.Column_Expand,
				this.Column_Thumbnail,
				this.ColumnText});
			this.Grid.ContextMenuStrip = this.mnuContext;
			gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			gridCellStyle.BackColor = System.Drawing.SystemColors.Window;
			gridCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			gridCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			gridCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			gridCellStyle.WrapMode = DataGridViewTriState.False;
			this.Grid.DefaultCellStyle = gridCellStyle;
			this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
			this.Grid.Location = new System.Drawing.Point(0, 22);
			this.Grid.Name = "Grid";
			this.Grid.RowHeadersVisible = false;
			this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.Grid.Size = new System.Drawing.Size(351, 354);
			this.Grid.TabIndex = 0;
			this.Grid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.Grid_CellMouseDown);
			this.Grid.CellPainting += new DataGridViewCellPaintingEventHandler(this.Grid_CellPainting);
			this.Grid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.Grid_RowPrePaint);
			this.Grid.DragDrop += new DragEventHandler(this.Grid_DragDrop);
			this.Grid.DragEnter += new DragEventHandler(this.Grid_DragEnter);
			this.Grid.DragOver += new DragEventHandler(this.Grid_DragOver);
			// 
			// Column_Expand
			// 
			this.Column_Expand.FlatStyle = FlatStyle.Popup;
			this.Column_Expand.HeaderText = "Expand";
			this.Column_Expand.Name = "Column_Expand";
			this.Column_Expand.Width = 30;
			// 
			// Column_Thumbnail
			// 
			this.Column_Thumbnail.HeaderText = "Thumbnail";
			this.Column_Thumbnail.ImageLayout = DataGridViewImageCellLayout.Zoom;
			this.Column_Thumbnail.Name = "Column_Thumbnail";
			this.Column_Thumbnail.Width = 158;
			// 
			// ColumnText
			// 
			textCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
			textCellStyle.WrapMode = DataGridViewTriState.True;
			this.ColumnText.DefaultCellStyle = textCellStyle;
			this.ColumnText.HeaderText = "Text";
			this.ColumnText.Name = "ColumnText";
			this.ColumnText.ReadOnly = true;
			this.ColumnText.Width = 160;
			// 
			// ScriptView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.SlideGroupCombo);
			this.Controls.Add(this.editTitleBox);
			this.Controls.Add(this.Grid);
			this.Name = "ScriptView";
			this.Size = new System.Drawing.Size(351, 376);
			this.mnuContext.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.ComponentModel.IContainer components;
		public LiveMixGrid Grid;
		private ToolStripMenuItem mnuImportGraphics;
		public ToolStripMenuItem mnuInsertSlide;
		public ContextMenuStrip mnuContext;
		private ToolStripMenuItem mnuDeleteSlideGroup;
		private ToolStripMenuItem thumbnailToolStripMenuItem;
		private ToolStripSeparator mnuContextSep0;
		private ToolStripSeparator mnuCutPasteSep;
		private TextBox editTitleBox;
		private ToolStripMenuItem mnuDeleteSlide;
		private ToolStripMenuItem mnuPaste;
		private ToolStripSeparator mnuContextSep1;
		private ToolStripMenuItem mnuCopySlides;
		/// <summary>
		/// Column order matters: code that reads Cells[0] expects this expand column, and
		/// Grid_RowPrePaint sums the widths of cells 0 to 2 for the title band.
		/// </summary>
		private DataGridViewButtonColumn Column_Expand;
		private DataGridViewImageColumn Column_Thumbnail;
		private DataGridViewTextBoxColumn ColumnText;
		private ToolStripMenuItem insertSlideGroupToolStripMenuItem;
		private ToolStripMenuItem menuAddSlideGroup;
		private ToolStripMenuItem mnuImportMedia;
		private ToolStripMenuItem mnuImportScript;
		private ToolStripMenuItem mnuImportPPT;
		/// <summary>
		/// Items follow SlideGroupList.AllSlideGroups in order, since inserts and renames use a
		/// group's list index as the item position.
		/// </summary>
		private ComboBox SlideGroupCombo;
		/// <summary>
		/// Runs once per drop: FixDragDrop_Tick disables it on entry and Grid_DragDrop enables it
		/// again.
		/// </summary>
		private Timer FixDragDrop;
		private ToolStripMenuItem mnuPasteSpecial;
	}
}
