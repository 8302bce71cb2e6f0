/*
 * Event handlers for a slide editor's property tabs, render-block context menu and clipboard, each
 * applying one edit from the form controls to the current slide, its slide group or the render
 * block being edited. Most edits follow one sequence: serialize the slide or group to XML, change
 * the model, call DoUpdate, pass the old and new XML to MainWindow.History, then set a named undo
 * point. The before-snapshot has to be taken before the change, or the undo step would hold the
 * edited state twice. The shared IgnorePropertyChanges flag is set while a handler runs and
 * cleared in finally. Handlers that check it return at once, so control values written back during
 * an edit do not start a second, nested edit.
 */
namespace LiveMixApplication
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	public partial class SlideEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Applies the auto-advance box to the current slide and, when "all slides" is checked, to
		/// every slide in its group, clearing background looping each time. Looping is cleared
		/// whether the box was checked or unchecked.
		/// </summary>
		private void chkAdvance_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges) // only allow one update thread
			{
				return;
			}

			try
			{
				IgnorePropertyChanges = true;

				MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;

				if (null != CurrentEditSlide)
				{
					string oldSlideXml = Program.XML<MediaSlide>(CurrentEditSlide);

					CurrentEditSlide.AdvanceAtEnd = ckAutoAdvanceAtEnd.Checked;
					CurrentEditSlide.LoopBackground = false;
					CurrentEditSlide.DoUpdate("Advance at end changed");

					MainWindow.History.UpdateSlide(oldSlideXml, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
				}

				if ((true == ckAllSlides.Checked) && (null != CurrentEditSlide) && (null != CurrentEditSlide.SlideGroup))
				{
					string oldGroupXml = Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup);

					foreach (MediaSlide b in CurrentEditSlide.SlideGroup.Slides)
					{
						b.AdvanceAtEnd = ckAutoAdvanceAtEnd.Checked;
						b.LoopBackground = false;
						b.DoUpdate("Advance at end changed");
					}
					MainWindow.History.UpdateSlideGroup(oldGroupXml, Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup), CurrentEditSlide.SlideGroup.Index);
				}

				MainWindow.History.SetUndoPoint("Advance at end changed");

				// The flag is still set here, so any handler for the loop box that checks it
				// returns without making its own edit.
				if (ckAutoAdvanceAtEnd.Checked)
					ckLoopVideo.Checked = false;
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;

				MainWindow.TheMainWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Both handlers share copyBackgroundSettingsToGroup, which does nothing unless the "all
		/// slides" box is checked.
		/// </summary>
		private void chkApplyToGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			copyBackgroundSettingsToGroup(sender, e);
		}

		/// <summary>
		/// Moves focus to the first useful field of whichever property tab is showing, selecting
		/// its text so typing replaces it. The tabs are then refreshed.
		/// </summary>
		private void MediaSlideEditor_Enter(object sender, System.EventArgs e)
		{
			try
			{
				if (tabProperties.SelectedTab.Name == tabInfo.Name)
				{
					tbSlideGroupTitle.SelectAll();
					tbSlideGroupTitle.Focus();
				}
				else if (tabProperties.SelectedTab.Name == slideTab.Name)
				{
					txtSlideName.SelectAll();
					txtSlideName.Focus();
				}
				else if (tabProperties.SelectedTab.Name == textTab.Name)
				{
					tbObjOutlineWidth.SelectAll();
					tbObjOutlineWidth.Focus();
				}
				UpdatePropertyTabs();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// Rebuilds the new-slide submenu each time it opens, so it reflects the script view's
		/// current templates.
		/// </summary>
		private void newSlideToolstripMenuitem_DropDownOpening(object sender, System.EventArgs e)
		{
			try
			{
				newSlideToolStripMenuItem.DropDown = MainWindow.TheMainWindow.ScriptView.RefreshTemplateMenu();
				newSlideToolStripMenuItem.DropDown = newSlideToolStripMenuItem.DropDown; // force update
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// A string Tag is passed to the template inserter and a MediaSlide Tag is copied. Items
		/// with neither Tag type still get an undo point. Focus then goes to the slide name box,
		/// ready for the inserted slide to be renamed.
		/// </summary>
		private void templatesToolStripMenuItem_Clicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			try
			{
				if (e.ClickedItem.Tag is string)
				{
					MainWindow.TheMainWindow.ScriptView.InsertSlideFromTemplate(e.ClickedItem.Tag.ToString());
				}
				else if (e.ClickedItem.Tag is MediaSlide)
				{
					MainWindow.TheMainWindow.ScriptView.InsertCopyOfSlide((MediaSlide)e.ClickedItem.Tag);
				}
				MainWindow.History.SetUndoPoint("Inserted Slide " + e.ClickedItem.Text);
				txtSlideName.SelectAll();
				txtSlideName.Focus();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		private void updatePropertyInfoTabSetting(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges) // only allow one update thread
			{
				return;
			}
			try
			{
				if (tabProperties.SelectedTab.Name != tabInfo.Name)
				{
					return;
				}
				IgnorePropertyChanges = true;

				// Process information tab
				if (CurrentEditSlide != null && CurrentEditSlide.SlideGroup != null)
				{
					var sg = CurrentEditSlide.SlideGroup;

					string oldGroupXml = Program.XML<SlideGroup>(sg);

					sg.Title = tbSlideGroupTitle.Text;
					sg.Author = tbGroupAuthor.Text;
					sg.Copyright = tbGroupCopyright.Text;
					sg.License = tbGroupLicense.Text;
					MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
					// Repaints the group's row in the script grid so the new title shows there.
					MainWindow.TheMainWindow.ScriptView.Grid.InvalidateRow(sg.GridRow.Index);
					// Only slides whose text holds a percent-wrapped token such as "%Title%" get a
					// new ID and DoUpdate. Slides without such a token keep their ID.
					foreach (var s in sg.Slides)
					{
						if (System.Text.RegularExpressions.Regex.IsMatch(s.Text, "%\\w+%"))
						{
							s.ID = Guid.NewGuid();
							s.DoUpdate("Updated SlideGroup ID");
						}
					}

					MainWindow.History.UpdateSlideGroup(oldGroupXml, Program.XML<SlideGroup>(sg), sg.Index);
					MainWindow.History.SetUndoPoint("Updated information tab");
					// Reloads the editor from the changed model once the history has been
					// recorded.
					SetupEditor();
				}
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;

				MainWindow.TheMainWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sets the edited block's shadow offset from the two shadow boxes, returning early while
		/// either box is empty. The parsed values are written back so each box shows the integer
		/// that was stored.
		/// </summary>
		private void updateRenderBlockValueTabSetting(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges) // only allow one update thread
			{
				return;
			}
			try
			{
				if ((0 == tbObjShadowWidth.Text.Length) || (0 == tbObjShadowHeight.Text.Length))
				{
					return;
				}

				// The block being edited is found through the Tag of the rich-text editor's parent
				// control. Several handlers below use the same lookup and quit quietly when there
				// is no parent or no Tag.
				System.Windows.Forms.Control ctl = rtbEditBlock.Parent;
				if (null == ctl)
				{
					return;
				}

				RenderBlock block = (RenderBlock)ctl.Tag;
				if (null == block)
				{
					return;
				}

				IgnorePropertyChanges = true;

				int x = block.ShadowOffset.Width;
				int y = block.ShadowOffset.Height;

				int.TryParse(tbObjShadowWidth.Text, out x);
				int.TryParse(tbObjShadowHeight.Text, out y);

				block.ShadowOffset = new Size(x, y);

				tbObjShadowWidth.Text = x.ToString();
				tbObjShadowHeight.Text = y.ToString();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;
			}
		}

		/// <summary>
		/// Same lookup and write-back pattern as the shadow handler, for the outline width as a
		/// double.
		/// </summary>
		private void updateRenderBlockTextRenderTabSetting(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges) // only allow one update thread
			{
				return;
			}
			try
			{
				System.Windows.Forms.Control ctl = rtbEditBlock.Parent;
				if (null == ctl)
				{
					return;
				}

				var block = (RenderBlock)ctl.Tag;
				if (null == block)
				{
					return;
				}

				IgnorePropertyChanges = true;

				double val = block.OutlineWidth;

				double.TryParse(tbObjOutlineWidth.Text, out val);

				block.OutlineWidth = val;
				tbObjOutlineWidth.Text = val.ToString();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;
			}
		}

		/// <summary>
		/// Removes the edited block from its own parent slide, which is not necessarily
		/// CurrentEditSlide, and records the change. The slide gets a new ID along with the update.
		/// </summary>
		private void menuDeleteObj_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Control ctl = rtbEditBlock.Parent;
				if (null == ctl)
				{
					return;
				}

				var block = (RenderBlock)ctl.Tag;
				if (null == block)
				{
					return;
				}

				var slide = block.ParentSlide;
				if (null == slide)
				{
					return;
				}

				string oldXml = Program.XML<MediaSlide>(slide);

				slide.RenderBlocks.Remove(block);
				slide.ID = Guid.NewGuid();
				slide.DoUpdate("Removed Render Block");

				MainWindow.History.UpdateSlide(oldXml, Program.XML<MediaSlide>(slide), slide.SlideGroup.Index, slide.Index);

				MainWindow.History.SetUndoPoint("Delete Render Block");
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// Offers a save dialog named after the group title and, on OK, saves the group and stores
		/// its auto-save path. Cancelling unchecks the auto-save box. When
		/// chkSaveFile_CheckedChanged calls this, the flag is set, so that uncheck does not
		/// re-enter it.
		/// </summary>
		public void mnuSaveSlideGroupAs_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((null == CurrentEditSlide) || (null == CurrentEditSlide.SlideGroup))
				{
					return;
				}

				SaveFileDialog dlg = new SaveFileDialog();

				dlg.Filter = "LiveMix Slide Group Files (*.livemix)|*.livemix";
				dlg.Title = "Save Slide Group As...";
				dlg.FileName = CurrentEditSlide.SlideGroup.Title;
				// Each character that is not allowed in a file name becomes a space, then the ends
				// are trimmed. For example, "Hymn: 12/3" becomes "Hymn  12 3".
				foreach (char c in Path.GetInvalidFileNameChars())
				{
					dlg.FileName = dlg.FileName.Replace(c, ' ');
				}
				dlg.FileName = dlg.FileName.Replace("*", "Untitled");
				dlg.FileName = dlg.FileName.Trim();

				dlg.InitialDirectory = Program.SlideGroupPath;

				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					// The file is stored relative to the slide group folder by removing that
					// folder's path text from the chosen name.
					CurrentEditSlide.SlideGroup.AutoSaveFile = dlg.FileName.Replace(Program.SlideGroupPath, "");
					SaveSlideGroup(CurrentEditSlide.SlideGroup, dlg.FileName);
					tbGroupAutoFilePath.Text = CurrentEditSlide.SlideGroup.AutoSaveFile;
				}
				else
				{
					ckGroupAutoSave.Checked = false;
				}
				dlg.Dispose();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// Saves the slide group to the specified file
		/// </summary>
		/// <returns>True if saved ok</returns>
		public static bool SaveSlideGroup(SlideGroup SlideGroup, string FileName)
		{
			// Returns false for a null group or for any exception, which is logged. Otherwise the
			// group is written as XML, replacing any existing file at that path.
			try
			{
				if (null == SlideGroup)
				{
					return false;
				}

				XmlSerializer sr = new XmlSerializer(typeof(SlideGroup));

				using (StreamWriter wr = new StreamWriter(FileName))
				{
					sr.Serialize(wr, SlideGroup);
				}

				return true;
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			return false;
		}

		/// <summary>
		/// Serializes the edited block to XML in memory and puts it on the clipboard as text under
		/// the "LiveMixRenderBlock" format. The clipboard is cleared first, so other formats do not
		/// linger alongside it.
		/// </summary>
		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Control ctl = rtbEditBlock.Parent;
				if (null == ctl)
				{
					return;
				}

				var block = (RenderBlock)ctl.Tag;
				if (null == block)
				{
					return;
				}

				XmlSerializer sr = new XmlSerializer(typeof(RenderBlock));

				using (var str = new MemoryStream())
				{
					sr.Serialize(str, block);
					Clipboard.Clear();
					Clipboard.SetData("LiveMixRenderBlock", System.Text.Encoding.UTF8.GetString(str.ToArray()));
				}
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Copy runs before delete, so the clipboard holds the block before it is removed.
				// The delete step records the undo point.
				copyToolStripMenuItem_Click(sender, e);
				menuDeleteObj_Click(sender, e);
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// Reverses the copy: the clipboard text is UTF-8 encoded, deserialized into a new block,
		/// attached to the current slide and appended to the end of its block list. The slide then
		/// gets a new ID and the change is recorded.
		/// </summary>
		private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((null != CurrentEditSlide) && Clipboard.ContainsData("LiveMixRenderBlock"))
				{
					XmlSerializer sr = new XmlSerializer(typeof(RenderBlock));

					using (var str = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Clipboard.GetData("LiveMixRenderBlock").ToString())))
					{
						RenderBlock block = (RenderBlock)sr.Deserialize(str);

						// ParentSlide is set before the block is added so it belongs to the slide
						// it is pasted into.
						block.ParentSlide = CurrentEditSlide;
						string oldSlideXml = Program.XML<MediaSlide>(CurrentEditSlide);

						CurrentEditSlide.RenderBlocks.Add(block);
						CurrentEditSlide.ID = Guid.NewGuid();
						CurrentEditSlide.DoUpdate("Pasted Render Block");

						MainWindow.History.UpdateSlide(oldSlideXml, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
						MainWindow.History.SetUndoPoint("Paste Render Block");
					}
				}
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// Clicking this box runs the save-as flow directly.
		/// </summary>
		private void chkApplyToGroup_Click(object sender, System.EventArgs e)
		{
			mnuSaveSlideGroupAs_Click(sender, e);
		}

		/// <summary>
		/// Checking auto-save asks for a file. Unchecking it clears the stored path and the text
		/// box.
		/// </summary>
		private void chkSaveFile_CheckedChanged(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}
			try
			{
				IgnorePropertyChanges = true;

				if (ckGroupAutoSave.Checked)
				{
					mnuSaveSlideGroupAs_Click(sender, e);
				}
				else
				{
					tbGroupAutoFilePath.Text = "";
					CurrentEditSlide.SlideGroup.AutoSaveFile = "";
				}
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;
			}
		}

		/// <summary>
		/// Replaces the current slide's background with a new solid block in the chosen colour,
		/// sized to the group's slide size and stretched to fill.
		/// </summary>
		private void panelBackgroundColor_Click(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}
			try
			{
				IgnorePropertyChanges = true;

				MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;

				string oldXml = Program.XML<MediaSlide>(CurrentEditSlide);

				CurrentEditSlide.Background = new RenderBlock(CurrentEditSlide, new System.Windows.Rect(0.0f, 0.0f, CurrentEditSlide.SlideGroup.SlideSize.Width, CurrentEditSlide.SlideGroup.SlideSize.Height), cboBackColor.Color);
				CurrentEditSlide.StretchMode = System.Windows.Media.Stretch.Fill;
				CurrentEditSlide.DoUpdate("Background changed");

				MainWindow.History.UpdateSlide(oldXml, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);

				// Only the colour and image file are copied onto each slide's existing background,
				// not the whole block. The current slide is included, and a group-level history
				// entry is added after the slide-level one.
				if (ckAllSlides.Checked)
				{
					var sg = CurrentEditSlide.SlideGroup;
					if (null != sg)
					{
						oldXml = Program.XML<SlideGroup>(sg);
						foreach (var s in sg)
						{
							s.Background.BackgroundColor = CurrentEditSlide.Background.BackgroundColor;
							s.Background.OriginalImageFile = CurrentEditSlide.Background.OriginalImageFile;
							s.StretchMode = System.Windows.Media.Stretch.Fill;
							s.DoUpdate("Background changed");
						}
						MainWindow.History.UpdateSlideGroup(oldXml, Program.XML<SlideGroup>(sg), sg.Index);
					}
				}
				MainWindow.History.SetUndoPoint("Background changed");
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;

				MainWindow.TheMainWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Scrolling over the colour panel opens the colour drop-down.
		/// </summary>
		private void panelBackgroundColor_Scroll(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}
			try
			{
				IgnorePropertyChanges = true;

				cboBackColor.DroppedDown = true;
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;
			}
		}

		/// <summary>
		/// Called when the slide size value changes
		/// </summary>
		private void updateRenderBlockSizeValues(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}

			try
			{
				if (null == CurrentEditSlide || (null == CurrentEditSlide.SlideGroup))
				{
					return;
				}
				IgnorePropertyChanges = true;

				MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;

				int w = CurrentEditSlide.SlideGroup.SlideSize.Width;
				int h = CurrentEditSlide.SlideGroup.SlideSize.Height;

				// A box that is empty or does not hold a positive number keeps the current size.
				if (!int.TryParse(tbSlideGroupWidth.Text, out w) || w <= 0) w = CurrentEditSlide.SlideGroup.SlideSize.Width;
				if (!int.TryParse(tbSlideGroupHeight.Text, out h) || h <= 0) h = CurrentEditSlide.SlideGroup.SlideSize.Height;

				// Factors are new size over old size. For 1024x768 changed to 1920x1080, multh is
				// 1.875 and multv is 1.40625, so a block at left 100, top 100 moves to 188, 141.
				// Math.Round sends 187.5 to the even value.
				float multh = (float)w / (float)CurrentEditSlide.SlideGroup.SlideSize.Width;
				float multv = (float)h / (float)CurrentEditSlide.SlideGroup.SlideSize.Height;
				string oldGroupXml = Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup);

				CurrentEditSlide.SlideGroup.SlideSize = new System.Drawing.Size(w, h);

				foreach (var s in CurrentEditSlide.SlideGroup)
				{
					// Each background is reset to cover the whole new slide rather than scaled.
					s.Background.Bounds = new System.Windows.Rect(0.0f, 0.0f, CurrentEditSlide.SlideGroup.SlideSize.Width, CurrentEditSlide.SlideGroup.SlideSize.Height);

					foreach (var ff in s.RenderBlocks)
					{
						ff.Bounds = new System.Windows.Rect(System.Math.Round(ff.Bounds.Left * multh), System.Math.Round(ff.Bounds.Top * multv), System.Math.Round(ff.Bounds.Width * multh), System.Math.Round(ff.Bounds.Height * multv));
					}
					s.ID = Guid.NewGuid();
					s.DoUpdate("Size changed");
				}

				MainWindow.History.UpdateSlideGroup(oldGroupXml, Program.XML<SlideGroup>(CurrentEditSlide.SlideGroup), CurrentEditSlide.SlideGroup.Index);
				MainWindow.History.SetUndoPoint("Size changed");
				// UpdatePropertyTabs returns at once while the flag is set, so it is cleared first.
				IgnorePropertyChanges = false;
				UpdatePropertyTabs();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;

				MainWindow.TheMainWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sets the edited block's bounds from the four position and size boxes, records the change
		/// on the block's parent slide and writes the stored values back as integers. A negative
		/// width or height makes the Rect constructor throw before anything is assigned. The catch
		/// logs that, leaving the block and history untouched.
		/// </summary>
		private void updateRenderBlockBounds(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}
			try
			{
				System.Windows.Forms.Control ctl = rtbEditBlock.Parent;
				if (null == ctl)
				{
					return;
				}

				RenderBlock block = (RenderBlock)ctl.Tag;
				if (null == block)
				{
					return;
				}

				IgnorePropertyChanges = true;

				int x = (int)block.Bounds.Left;
				int y = (int)block.Bounds.Top;
				int w = (int)block.Bounds.Width;
				int h = (int)block.Bounds.Height;

				int.TryParse(windowLeftTB.Text, out x);
				int.TryParse(windowTopTB.Text, out y);
				int.TryParse(windowWidthTB.Text, out w);
				int.TryParse(windowHeightTB.Text, out h);

				string oldSlideXml = Program.XML<MediaSlide>(block.ParentSlide);

				block.Bounds = new System.Windows.Rect(x, y, w, h);

				block.ParentSlide.DoUpdate("Bounds changed");

				MainWindow.History.UpdateSlide(oldSlideXml, Program.XML<MediaSlide>(block.ParentSlide), block.ParentSlide.SlideGroup.Index, block.ParentSlide.Index);
				MainWindow.History.SetUndoPoint("Render block bounds updated");

				windowLeftTB.Text = ((int)block.Bounds.Left).ToString();
				windowTopTB.Text = ((int)block.Bounds.Top).ToString();
				windowWidthTB.Text = ((int)block.Bounds.Width).ToString();
				windowHeightTB.Text = ((int)block.Bounds.Height).ToString();
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;
			}
		}

		/// <summary>
		/// Runs the main window's take-button handler with the same arguments.
		/// </summary>
		private void btnRefreshWebsite_Click(object sender, System.EventArgs e)
		{
			try
			{
				MainWindow.TheMainWindow.btnTake_Click(sender, e);
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}

		/// <summary>
		/// When "all slides" is checked, copies the current slide's looping, auto-advance, stretch
		/// mode, background image file and colour onto every slide in its group, as one group
		/// history entry.
		/// </summary>
		private void copyBackgroundSettingsToGroup(object sender, System.EventArgs e)
		{
			if (IgnorePropertyChanges)
			{
				return;
			}
			try
			{
				if (ckAllSlides.Checked)
				{
					IgnorePropertyChanges = true;

					MainWindow.TheMainWindow.Cursor = Cursors.WaitCursor;
					if (null != CurrentEditSlide)
					{
						var sg = CurrentEditSlide.SlideGroup;
						if (null != sg)
						{
							string oldGroupXml = Program.XML<SlideGroup>(sg);

							foreach (var s in sg.Slides)
							{
								s.LoopBackground = CurrentEditSlide.LoopBackground;
								s.AdvanceAtEnd = CurrentEditSlide.AdvanceAtEnd;
								s.StretchMode = CurrentEditSlide.StretchMode;
								s.Background.OriginalImageFile = CurrentEditSlide.Background.OriginalImageFile;
								s.Background.BackgroundColor = CurrentEditSlide.Background.BackgroundColor;
								s.DoUpdate("Background changed");
							}
							MainWindow.History.UpdateSlideGroup(oldGroupXml, Program.XML<SlideGroup>(sg), sg.Index);
							MainWindow.History.SetUndoPoint("Copy information to file");
						}
					}
				}
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
			finally
			{
				IgnorePropertyChanges = false;

				MainWindow.TheMainWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The box holds seconds and the slide stores whole milliseconds, taken as an absolute
		/// value. For example, "2.5" gives 2500 and shows "2.5", "0.1234" gives 123 and shows
		/// "0.123", "-3" gives 3000, and a zero result empties the box.
		/// </summary>
		private void txtDurationTransition_ValueUpdated(object sender, System.EventArgs e)
		{
			try
			{
				if (CurrentEditSlide == null)
				{
					return;
				}
				string oldSlideXml = "";

				if (null != CurrentEditSlide)
				{
					oldSlideXml = Program.XML<MediaSlide>(CurrentEditSlide);
				}
				double autoAdvanceTime = CurrentEditSlide.AutoAdvance / 1000.0;
				double.TryParse(nudAutoAdvance.Text, out autoAdvanceTime);
				autoAdvanceTime = Math.Abs(autoAdvanceTime);
				CurrentEditSlide.AutoAdvance = (int)(autoAdvanceTime * 1000.0);
				if (CurrentEditSlide.AutoAdvance > 0)
				{
					nudAutoAdvance.Text = (CurrentEditSlide.AutoAdvance / 1000.0).ToString("0.0##");
				}
				else
				{
					nudAutoAdvance.Text = "";
				}
				MainWindow.History.UpdateSlide(oldSlideXml, Program.XML<MediaSlide>(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
				MainWindow.History.SetUndoPoint("Duration Changed");
			}
			catch (System.Exception x)
			{
				Program.WriteAppException(x);
			}
		}
	}
}
