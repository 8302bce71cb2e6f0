/*
 * Keeps a linear undo/redo log of slide and slide-group edits and replays it against the script
 * view. The Insert, Delete and Update helpers all record entries through AddUpdate, and
 * SetUndoPoint adds labelled marker entries between runs of edits. HistoryIdx splits the list into
 * applied entries and a redo tail, and recording any new entry discards that tail. Undo only
 * proceeds when the entry just before HistoryIdx is a marker; it then walks backwards, reversing
 * entries until it reaches the previous marker. Redo walks forwards to the next marker, and both
 * drive the UI through MainWindow.TheMainWindow.ScriptView and SlideGroupList.AllSlideGroups.
 * Update stores each entry's XML or label, moving large payloads into temp files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Runtime.CompilerServices;

namespace LiveMixApplication
{
    /// <summary>
    /// Updates[0..HistoryIdx-1] are the applied entries and the rest form the redo tail; every
    /// mutation path moves HistoryIdx and then raises StatusChanged.
    /// </summary>
    public class History
    {
        /// <summary>
        /// Entries in recording order; the Before and After halves of an update always sit next to
        /// each other.
        /// </summary>
        public List<Update> Updates;
        /// <summary>
        /// SetSavePoint sets this just before appending its Save entry, so it equals that entry's
        /// index; e.g. with 5 entries it becomes 5 and the Save lands at index 5.
        /// </summary>
        public int LastSavePoint = 0;   // A count at last save
        /// <summary>
        /// Example: with 7 entries and HistoryIdx 4, entries 4 to 6 can be redone.
        /// </summary>
        public int HistoryIdx = 0;    // A count after last applied update. Might not be at the end, after Undo.
        /// <summary>
        /// UndoError and RedoError are cleared at the start of Undo and Redo respectively.
        /// </summary>
        public bool UndoError;
        public bool RedoError;
        /// <summary>
        /// Set while Undo or Redo replays entries. AddUpdate ignores every call while it is set,
        /// and Update.Data keeps large values in memory, so replayed edits neither record entries
        /// nor cut off the redo tail.
        /// </summary>
        public bool UndoRodoInProgress;
        
        /// <summary>
        /// Raised by AddUpdate, SetSavePoint and at the end of Undo and Redo; a handler can then
        /// re-read CanUndo, CanRedo, UndoText and RedoText.
        /// </summary>
        public event EventHandler StatusChanged;

        public History()
        {
            Updates = new List<Update>();
        }

        /// <summary>
        /// Needs at least two applied entries; an Undo that stops just past an earlier marker
        /// leaves HistoryIdx at 1, which reports false.
        /// </summary>
        public bool CanUndo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (HistoryIdx > 1); }
        }

        /// <summary>
        /// True when at least two entries remain from HistoryIdx on, enough for one edit plus its
        /// marker; e.g. with Count 3, HistoryIdx 1 gives true and HistoryIdx 2 gives false.
        /// </summary>
        public bool CanRedo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (HistoryIdx < Updates.Count - 1); }
        }

        public string UndoText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // The entry before HistoryIdx is the marker Undo steps back over, and its Data
                    // is the SetUndoPoint text; a marker "Delete slide" yields "Undo Delete
                    // slide".
                    if (HistoryIdx > 1)
                        return "Undo " + this.Updates[HistoryIdx - 1].Data;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return "Undo";
            }
        }

        public string RedoText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // Skips over the edit entries in the redo tail to the first marker, which
                    // labels the step Redo replays up to.
                    if (HistoryIdx < Updates.Count)
                        for (int ii = this.HistoryIdx; ii < Updates.Count; ii++)
                            if (Updates[ii].Action == Update.ActionType.UndoPoint)
                                return "Redo " + this.Updates[ii].Data;
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return "Redo";
            }
        }

        public bool UpdatesComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // Looks at the newest entry, whatever HistoryIdx is: true only if nothing but
                    // a marker or save was recorded last. An empty log gives false.
                    return (Updates.Count > 0 && (Updates[Updates.Count - 1].Action == Update.ActionType.UndoPoint ||
                        Updates[Updates.Count - 1].Action == Update.ActionType.Save));
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return false;
            }
        }

        public bool IsSaved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    // With nothing applied the document counts as saved; otherwise only a Save as
                    // the latest applied entry does, so any edit or marker recorded after
                    // SetSavePoint makes it unsaved.
                    if (HistoryIdx < 1)
                        return true;
                    if (HistoryIdx > Updates.Count)
                        return false;
                    return (Updates[HistoryIdx - 1].Action == Update.ActionType.Save);
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUpdate(Update NewUpdate)
        {
            try
            {
                // Replayed edits are dropped here, so undoing or redoing never records itself.
                if (UndoRodoInProgress)
                    return;
                // Discards the redo tail before appending; e.g. 8 entries with HistoryIdx 5 lose
                // entries 5 to 7, so those steps can no longer be redone.
                if (this.Updates.Count > this.HistoryIdx)
                    this.Updates.RemoveRange(this.HistoryIdx, this.Updates.Count - this.HistoryIdx);
                this.Updates.Add(NewUpdate);
                this.HistoryIdx = this.Updates.Count;
                if (StatusChanged != null)
                    StatusChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertSlideGroup(string XML, int SlideGroupIdx)
        {
            this.AddUpdate(new Update(Update.ActionType.InsertSlideGroup, XML, SlideGroupIdx, -1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteSlideGroup(string XML, int SlideGroupIdx)
        {
            this.AddUpdate(new Update(Update.ActionType.DeleteSlideGroup, XML, SlideGroupIdx, -1));
        }

        /// <summary>
        /// Old and new XML become adjacent Before/After entries; Undo acts only on the Before half
        /// and Redo only on the After half.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSlideGroup(string OldXML, string NewXML, int SlideGroupIdx)
        {
            this.AddUpdate(new Update(Update.ActionType.UpdateSlideGroupBefore, OldXML, SlideGroupIdx, -1));
            this.AddUpdate(new Update(Update.ActionType.UpdateSlideGroupAfter, NewXML, SlideGroupIdx, -1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertSlide(string XML, int SlideGroupIdx, int SlideIdx)
        {
            this.AddUpdate(new Update(Update.ActionType.InsertSlide, XML, SlideGroupIdx, SlideIdx));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteSlide(string XML, int SlideGroupIdx, int SlideIdx)
        {
            this.AddUpdate(new Update(Update.ActionType.DeleteSlide, XML, SlideGroupIdx, SlideIdx));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSlide(string OldXML, string NewXML, int SlideGroupIdx, int SlideIdx)
        {
            // Identical XML records nothing, so a no-op edit also leaves the redo tail in place.
            if (OldXML == NewXML)
                return;
            this.AddUpdate(new Update(Update.ActionType.UpdateSlideBefore, OldXML, SlideGroupIdx, SlideIdx));
            this.AddUpdate(new Update(Update.ActionType.UpdateSlideAfter, NewXML, SlideGroupIdx, SlideIdx));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUndoPoint(string Text)
        {
            try
            {
                // Consecutive calls with no edits between them leave a single marker that keeps
                // its first text, and no redo tail is dropped.
                if (HistoryIdx > 0 && Updates[HistoryIdx - 1].Action == Update.ActionType.UndoPoint)
                    return; // Don't save multi-undo steps
                AddUpdate(new Update(Update.ActionType.UndoPoint, Text, -1, -1));
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSavePoint(string FileName)
        {
            this.LastSavePoint = this.Updates.Count;
            this.AddUpdate(new Update(Update.ActionType.Save, FileName, -1, -1));
            // AddUpdate has already raised StatusChanged for the Save entry, so handlers receive
            // it a second time here.
            if (StatusChanged != null) StatusChanged(this, new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Undo()
        {
            try
            {
                // Set before the CanUndo check; the finally block clears it on every exit,
                // including the early returns.
                UndoRodoInProgress = true;
                if (!CanUndo)
                    return false;
                // Only a marker as the newest applied entry lets Undo run. The walk below starts
                // below that entry, so an edit sitting there would not be reversed.
                Update CurrentUpdate = Updates[HistoryIdx - 1];
                if (CurrentUpdate.Action != Update.ActionType.UndoPoint)
                {
                    Program.WriteAppLog(Program.LogMessageTypes.Warning, 
                        "Undo was requested when the last update is " + CurrentUpdate.Action.ToString() + ", instead of an undo point. Undo is disabled.");
                    return false;
                }
                this.UndoError = false;
                // Steps past the marker to the last edit before it; e.g. HistoryIdx 3 with a
                // marker at index 2 starts the walk at index 1.
                this.HistoryIdx -= 2;
                while (this.HistoryIdx >= 0)
                {
                    try
                    {
                        Update update = this.Updates[HistoryIdx];
                        if (update.Action == Update.ActionType.UndoPoint)
                        {
                            // Stops on the previous marker and leaves HistoryIdx just past it, so
                            // that marker becomes the one the next Undo and UndoText read. In the
                            // example, index 1 is reversed, the marker at 0 is reached, and
                            // HistoryIdx ends at 1.
                            HistoryIdx++;
                            break;
                        }
                        int SlideIdx = update.SlideIdx;
                        int SlideGroupIdx = update.SlideGroupIdx;
                        // Each step selects its own target so the DeleteSelected calls below act
                        // on that row alone.
                        MainWindow.TheMainWindow.ScriptView.ClearSelections();
                        // The slide that was at a recorded deletion index is gone, so the item
                        // just before it is focused: index 3 focuses slide 2, index 0 becomes -1
                        // and focuses the group row, and a group deleted at 0 leaves FocusedItem
                        // null.
                        if (SlideIdx >= 0 && update.Action == Update.ActionType.DeleteSlide) SlideIdx--;
                        if (SlideGroupIdx >= 0 && update.Action == Update.ActionType.DeleteSlideGroup) SlideGroupIdx--;
                        if (SlideIdx >= 0)
                        {
                            MainWindow.TheMainWindow.ScriptView.FocusedItem = SlideGroupList.AllSlideGroups[SlideGroupIdx][SlideIdx];
                            SlideGroupList.AllSlideGroups[SlideGroupIdx][SlideIdx].GridRow.Selected = true;
                        }
                        else if (SlideGroupIdx >= 0)
                        {
                            MainWindow.TheMainWindow.ScriptView.FocusedItem = SlideGroupList.AllSlideGroups[SlideGroupIdx];
                            SlideGroupList.AllSlideGroups[SlideGroupIdx].GridRow.Selected = true;
                        }
                        else MainWindow.TheMainWindow.ScriptView.FocusedItem = null;
                        // Only Before halves of update pairs have a case, so walking backwards the
                        // After entry is passed over and the Before entry restores the old XML;
                        // Save entries also fall through.
                        switch (update.Action)
                        {
                            // An insertion is reversed by deleting the row just selected at its
                            // recorded position.
                            case Update.ActionType.InsertSlide:
                                MainWindow.TheMainWindow.ScriptView.DeleteSelectedSlides();
                                break;
                            case Update.ActionType.DeleteSlide:
                                // The stored XML holds one slide; it is wrapped in a one-element
                                // array and re-serialized before being handed to PasteSlides.
                                MediaSlide[] RestoreSlides = new MediaSlide[1];
                                Program.FromXML(ref RestoreSlides[0], update.Data);
                                string RestoreSlidesXML = Program.XML(RestoreSlides);
                                MainWindow.TheMainWindow.ScriptView.PasteSlides(RestoreSlidesXML);
                                break;
                            case Update.ActionType.InsertSlideGroup:
                                MainWindow.TheMainWindow.ScriptView.DeleteSelectedSlideGroups();
                                break;
                            case Update.ActionType.DeleteSlideGroup:
                                SlideGroup[] RestoreSlideGroups = new SlideGroup[1];
                                Program.FromXML(ref RestoreSlideGroups[0], update.Data);
                                string RestoreSlideGroupXML = Program.XML(RestoreSlideGroups);
                                MainWindow.TheMainWindow.ScriptView.PasteSlideGroups(RestoreSlideGroupXML);
                                break;
                            case Update.ActionType.UpdateSlideBefore:
                                MediaSlide RestoreMediaSlide = new MediaSlide();
                                Program.FromXML(ref RestoreMediaSlide, update.Data);
                                // Copies the old state into the existing slide object rather than
                                // replacing it in the group.
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx][SlideIdx].Copy(RestoreMediaSlide);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx][SlideIdx].DoUpdate("Undo");
                                break;
                            case Update.ActionType.UpdateSlideGroupBefore:
                                SlideGroup RestoreSlideGroup = new SlideGroup();
                                Program.FromXML(ref RestoreSlideGroup, update.Data);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx].MakeCopy(RestoreSlideGroup);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx].DoUpdate("Undo");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing entry is only logged and the walk goes on to the next older
                        // entry, so one bad step doesn't abort the rest.
                        Program.WriteAppException(ex);
                    }
                    HistoryIdx--;
                }
                // Without an earlier marker the walk runs down to -1; the clamp puts HistoryIdx at
                // 1, where CanUndo is false.
                if (this.HistoryIdx < 1) 
                    HistoryIdx = 1;
                if (StatusChanged != null)
                    StatusChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            finally
            {
                UndoRodoInProgress = false;
            }
            // True once the walk has run, even if some steps failed and were only logged.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Redo()
        {
            try
            {
                UndoRodoInProgress = true;
                if (!CanRedo)
                    return false;
                this.RedoError = false;
                // Replays up to and including the next marker; e.g. HistoryIdx 1 with an
                // InsertSlide at 1 and a marker at 2 re-inserts, then ends at HistoryIdx 3, where
                // the matching Undo began.
                while (this.HistoryIdx < this.Updates.Count)
                {
                    try
                    {
                        Update update = this.Updates[HistoryIdx];
                        if (update.Action == Update.ActionType.UndoPoint)
                        {
                            this.HistoryIdx++;
                            break;
                        }
                        int SlideIdx = update.SlideIdx;
                        int SlideGroupIdx = update.SlideGroupIdx;
                        MainWindow.TheMainWindow.ScriptView.ClearSelections();
                        // Mirrors Undo's adjustment: a recorded insertion at index 3 is not
                        // present yet, so slide 2 is focused; index 0 focuses the group row, and a
                        // group inserted at 0 leaves FocusedItem null.
                        if (SlideIdx >= 0 && update.Action == Update.ActionType.InsertSlide) SlideIdx--;
                        if (SlideGroupIdx >= 0 && update.Action == Update.ActionType.InsertSlideGroup) SlideGroupIdx--;
                        if (SlideIdx >= 0)
                        {
                            MainWindow.TheMainWindow.ScriptView.FocusedItem = SlideGroupList.AllSlideGroups[SlideGroupIdx][SlideIdx];
                            SlideGroupList.AllSlideGroups[SlideGroupIdx][SlideIdx].GridRow.Selected = true;
                        }
                        else if (SlideGroupIdx >= 0)
                        {
                            MainWindow.TheMainWindow.ScriptView.FocusedItem = SlideGroupList.AllSlideGroups[SlideGroupIdx];
                            SlideGroupList.AllSlideGroups[SlideGroupIdx].GridRow.Selected = true;
                        }
                        else MainWindow.TheMainWindow.ScriptView.FocusedItem = null;
                        // Only After halves of update pairs have a case, so the Before entry is
                        // passed over and the After entry applies the new XML.
                        switch (update.Action)
                        {
                            case Update.ActionType.InsertSlide:
                                MediaSlide[] InsertSlides = new MediaSlide[1];
                                Program.FromXML(ref InsertSlides[0], update.Data);
                                string RestoreSlidesXML = Program.XML(InsertSlides);
                                MainWindow.TheMainWindow.ScriptView.PasteSlides(RestoreSlidesXML);
                                break;
                            case Update.ActionType.DeleteSlide:
                                // The slide at the recorded index is the one that was deleted, so
                                // deleting the selection repeats that deletion.
                                MainWindow.TheMainWindow.ScriptView.DeleteSelectedSlides();
                                break;
                            case Update.ActionType.InsertSlideGroup:
                                SlideGroup[] InsertSlideGroups = new SlideGroup[1];
                                Program.FromXML(ref InsertSlideGroups[0], update.Data);
                                string InsertSlideGroupsXML = Program.XML(InsertSlideGroups);
                                MainWindow.TheMainWindow.ScriptView.PasteSlideGroups(InsertSlideGroupsXML);
                                break;
                            case Update.ActionType.DeleteSlideGroup:
                                MainWindow.TheMainWindow.ScriptView.DeleteSelectedSlideGroups();
                                break;
                            case Update.ActionType.UpdateSlideAfter:
                                MediaSlide RestoreMediaSlide = new MediaSlide();
                                Program.FromXML(ref RestoreMediaSlide, update.Data);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx][SlideIdx].Copy(RestoreMediaSlide);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx][SlideIdx].DoUpdate("Redo");
                                break;
                            case Update.ActionType.UpdateSlideGroupAfter:
                                SlideGroup RestoreSlideGroup = new SlideGroup();
                                Program.FromXML(ref RestoreSlideGroup, update.Data);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx].MakeCopy(RestoreSlideGroup);
                                SlideGroupList.AllSlideGroups[update.SlideGroupIdx].DoUpdate("Redo");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.WriteAppException(ex);
                    }
                    HistoryIdx++;
                }
                if (StatusChanged != null)
                    StatusChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
            finally
            {
                UndoRodoInProgress = false;
            }
            return true;
        }
    }

    /// <summary>
    /// One log entry: the action, its XML or label text, and the position it applies to. Markers
    /// and saves use -1 for both indexes, and group actions use -1 for SlideIdx.
    /// </summary>
    public class Update
    {
        /// <summary>
        /// Undo reads only the Before members of an update pair and Redo only the After members.
        /// </summary>
        public enum ActionType
        {
            None,
            InsertSlide,
            DeleteSlide,
            UpdateSlideBefore,
            UpdateSlideAfter,
            InsertSlideGroup,
            DeleteSlideGroup,
            UpdateSlideGroupBefore,
            UpdateSlideGroupAfter,
            UndoPoint,
            Save,
            Undo,
            Redo
        }
        public ActionType Action;
        /// <summary>
        /// Holds the payload itself or, when dataIsTemp is set, the name of the file under
        /// Program.TempPath that holds it.
        /// </summary>
        private string dataNonTemp;
        private bool dataIsTemp;
        public string Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                try
                {
                    // Large payloads are read back from disk on every access.
                    if (dataIsTemp)
                        return File.ReadAllText(Path.Combine(Program.TempPath, dataNonTemp));
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                }
                return dataNonTemp; 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                try
                {
                    // Values over 100 KiB, which is 102,400 characters, go to a temp file unless a
                    // replay is running; e.g. a 150,000-character XML is written to disk and only
                    // the file name stays in memory.
                    if (value.Length > 100 * 1024 && !MainWindow.History.UndoRodoInProgress)
                    {
                        // A name is made only on the first large assignment, and later ones
                        // overwrite the same file; it joins the entry's ToString text, such as
                        // "DeleteSlide", with the hex hash of a fresh GUID.
                        if (!dataIsTemp)
                            dataNonTemp = ToString() + "-" + Guid.NewGuid().GetHashCode().ToString("X") + ".txt";
                        File.WriteAllText(Path.Combine(Program.TempPath, dataNonTemp), value);
                        dataIsTemp = true;
                    }
                    else
                    {
                        // Small values, and any value set during a replay, are held directly and
                        // clear the temp flag.
                        dataNonTemp = value;
                        dataIsTemp = false;
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteAppException(ex);
                    // A value whose temp file could not be written is kept in memory instead.
                    dataNonTemp = value;
                    dataIsTemp = false;
                }
            }
        }

        public int SlideGroupIdx;
        public int SlideIdx;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Update(ActionType Action, string Data, int SlideGroupIdx, int SlideIdx)
        {
            // Action is assigned before Data because the Data setter may call ToString, which
            // reads Action to build the temp file name.
            this.Action = Action;
            this.Data = Data;
            this.SlideGroupIdx = SlideGroupIdx;
            this.SlideIdx = SlideIdx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Marker and save entries include their label or file name; other actions give only
            // the action name.
            switch (Action)
            {
                case ActionType.UndoPoint:
                case ActionType.Save:
                    return Action.ToString() + ": " + Data;
                default:
                    return Action.ToString();
            }
        }
    }
}
