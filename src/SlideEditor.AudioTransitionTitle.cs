/*
 * Handles slide-editor edits to a slide group's soundtrack, a slide's transition time and a
 * slide's title. Each edit takes the object's XML before and after the change, passes both to
 * MainWindow.History with the group and slide indices, then sets a named undo point. Exceptions in
 * these handlers go to Program.WriteAppException.
 */
using System;
using System.Windows.Forms;
namespace LiveMixApplication
{
    public partial class SlideEditor : UserControl
    {
        /// <summary>
        /// Occurs when the add audio button is clicked.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs object.</param>
        private void btnAddAudio_Click(object sender, EventArgs e) {
            try {
                // A soundtrack belongs to the slide group, so without a current slide in a group
                // the dialog is not shown.
                if (CurrentEditSlide == null || CurrentEditSlide.SlideGroup == null) {
                    return;
                }
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Audio Files|*" + Program.AudioFileTypes;
                ofd.Title = "SELECT AUDIO";
                ofd.InitialDirectory = Program.DecodeFilePath(Properties.Settings.Default.LastAudioLocation);
                if (ofd.ShowDialog(this) == DialogResult.OK) {
                    SlideGroup selectedSlideGroup = CurrentEditSlide.SlideGroup;
                    // The snapshot is taken before the change so that History can pair the old and
                    // new states.
                    string oldState = Program.XML(selectedSlideGroup);
                    selectedSlideGroup.SoundTrack = Program.EncodeFilePath(ofd.FileName);
                    tbSlideGroupSound.Text = selectedSlideGroup.SoundTrack;
                    Properties.Settings.Default.LastAudioLocation = Program.EncodeFilePath(System.IO.Path.GetDirectoryName(ofd.FileName));
                    MainWindow.History.UpdateSlideGroup(oldState, Program.XML(selectedSlideGroup), selectedSlideGroup.Index);
                    MainWindow.History.SetUndoPoint("AUDIO ADDED");                    
                }
                ofd.Dispose();
            }
            catch (Exception x) {
                Program.WriteAppException(x);
            }
        }

        private void txtAnimationTime_LostFocus(object sender, EventArgs e) {
            try {
                if (CurrentEditSlide == null) {
                    return;
                }
                string oldState = "";
                if (CurrentEditSlide != null) {
                    oldState = Program.XML(CurrentEditSlide);
                }
                // If the text does not parse, TryParse sets animationTime to 0, overwriting this
                // seed. The transition time then becomes 0 and the field is cleared.
                double animationTime = (CurrentEditSlide.Transition.TransitionTime / 1000.0);
                double.TryParse(nudTransition.Text, out animationTime);
                // Negative entries are made positive; for example, "-1.5" is stored as 1500 ms.
                animationTime = Math.Abs(animationTime);
                // The cast truncates toward zero, so 0.0004 s becomes 0 ms.
                CurrentEditSlide.Transition.TransitionTime = (int)(animationTime * 1000);
                // The time is shown back in seconds with one decimal (1500 ms shows as "1.5"), and
                // zero shows as an empty field.
                if (CurrentEditSlide.Transition.TransitionTime > 0) {
                    this.nudTransition.Text = (CurrentEditSlide.Transition.TransitionTime / 1000.0).ToString("n1");
                } else {
                    this.nudTransition.Text = "";
                }
                MainWindow.History.UpdateSlide(oldState, Program.XML(CurrentEditSlide), CurrentEditSlide.SlideGroup.Index, CurrentEditSlide.Index);
                MainWindow.History.SetUndoPoint("TRANSITION TIME UPDATED");                
            }
            catch (Exception x) {
                Program.WriteAppException(x);
            }
        }

        /// <summary>
        /// Occurs when the cog button is clicked.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs object.</param>
        private void cogButton_Click(object sender, EventArgs e) {
            // The point is relative to cmTransition, so the menu opens just below the button's
            // bottom edge.
            this.cmTransition.ContextMenuStrip.Show(this.cmTransition, new System.Drawing.Point(0, cmTransition.Height));
        }
        /// <summary>
        /// Occurs when the slide title field has lost focus.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs object.</param>
        private void txtTitle_LostFocus(object sender, EventArgs e) {
            try {
                if (CurrentEditSlide != null) {
                    // An unchanged title returns early, so no history entry or undo point is made.
                    if (CurrentEditSlide.Title == this.txtSlideName.Text) {
                        return;
                    }
                    MediaSlide slide = CurrentEditSlide;
                    string oldState = Program.XML(slide);
                    slide.Title = this.txtSlideName.Text;
                    slide.DoUpdate("TITLE");
                    MainWindow.History.UpdateSlide(oldState, Program.XML(slide), slide.SlideGroup.Index, slide.Index);
                    // A SpliitSeq above ' ' makes the title spread to neighbouring slides. The
                    // first loop walks back until it reaches a slide whose value is at most 'a' or
                    // sits at index 0. The second loop updates forward until the group ends or the
                    // next slide's value is at most 'a'. For example, with values 'a','b','c','a'
                    // and index 2 edited, slides 0, 1 and 2 are retitled and slide 3 is not.
                    if (slide.SpliitSeq > ' ' ) {
                        while (slide.SpliitSeq > 'a' && slide.SlideGroup != null && slide.Index > 0) {
                            slide = slide.SlideGroup[slide.Index - 1];
                        }
                        while (true) {
                            oldState = Program.XML(slide);
                            slide.Title = this.txtSlideName.Text;
                            slide.DoUpdate("TITLE");
                            MainWindow.History.UpdateSlide(oldState, Program.XML(slide), slide.SlideGroup.Index, slide.Index);
                            if (slide.SlideGroup != null && slide.Index < slide.SlideGroup.Slides.Count - 1) {
                                slide = slide.SlideGroup.Slides[slide.Index + 1];
                            } else {
                                break;
                            }
                            if (slide.SpliitSeq <= 'a') {
                                break;
                            }
                        }
                    }
                    // One undo point covers every slide retitled above, so a single undo reverts
                    // the whole run.
                    MainWindow.History.SetUndoPoint("TITLE CHANGED");
                }
            }
            catch (Exception x) {
                Program.WriteAppException(x);
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, and then the UserControl
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
