/*
 * A Windows Forms control that drives a PowerPoint instance through COM interop: it opens a file
 * in a new application instance, runs its slide show and places the show window inside itself, and
 * exports slides, backgrounds, shapes and thumbnails as PNG files in the temp folder, RTF text or
 * MediaSlide objects. Open, or the FileName setter, must come first, because every export and
 * ShowSlides starts from CurrentPresentation. CurrentWindow and CurrentView are set only by
 * ShowSlides; ResizePPT and CurrentSlide read them. Most members catch COM errors, log them
 * through Program.WriteAppException and return a fallback such as 0, null, an empty string or a
 * default size.
 */
using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Runtime.InteropServices;


// Interop aliases
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;


namespace LiveMixApplication
{
	public partial class PPTOCX : System.Windows.Forms.UserControl
	{
		//DLL Imports
		[DllImport("user32.dll", EntryPoint = "SetParent")]
		public static extern System.IntPtr SetParent(System.IntPtr hWndChild, System.IntPtr hWndNewParent);
		/// <summary>
		/// Used by ShowSlides to copy the control's window style onto the reparented slide-show
		/// window.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, int dwNewLong);
		/// <summary>
		/// Reads the control's style value, which ShowSlides then writes to the show window.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError=true)]
		private static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);
		
		//used constants
		const int GWL_EXSTYLE = -20;
		/// <summary>
		/// Index of the window style value that ShowSlides copies from the control to the show
		/// window.
		/// </summary>
		const int GWL_STYLE = -16;		
		const int GWL_ID = -12;

		//windows forms constructor
		public PPTOCX()
		{
			// Hooks Resize to PPTOCX_Resize so the embedded show window follows the control's
			// size.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "PPTOCX";
			this.Resize += new System.EventHandler(this.PPTOCX_Resize);
			this.ResumeLayout(false);
		}



		// PowerPoint-Application Functions below ------------------------------------------
		protected LiveMix.PowerPoint.Interop.Application      CurrentApplication = null;
		/// <summary>
		/// Set by Open once a file loads, and cleared by Close only when the presentation closes
		/// without error; every slide export reads it first.
		/// </summary>
		protected LiveMix.PowerPoint.Interop.Presentation     CurrentPresentation = null;
		/// <summary>
		/// Stays null until ShowSlides runs the show; ResizePPT and the CurrentSlide getter do
		/// nothing while it is null.
		/// </summary>
		protected LiveMix.PowerPoint.Interop.SlideShowWindow  CurrentWindow = null;
		/// <summary>
		/// The CurrentSlide setter treats null here as "show not running" and calls ShowSlides
		/// first.
		/// </summary>
		protected LiveMix.PowerPoint.Interop.SlideShowView    CurrentView = null;

		/// <summary>
		/// Holds the path of the file that opened; Close resets it to null.
		/// </summary>
		protected String CurrentFile = null;

		//Close PowerPoint-Application
		public void ClosePPT()
		{
			//clean up when we're finished
			CurrentApplication.Quit();
		}

		//Open a PowerPoint-File
		public bool Open(string File)
		{
			// A null path returns at once and leaves the current presentation and instance as they
			// are.
			if (File == null)
			{
				return false;
			}
			// Declared outside the try so the catch block can quit an instance whose file failed
			// to open.
			LiveMix.PowerPoint.Interop.Application NewApplication = null;
			try
			{
				// Each call starts a new application instance. Once its file has opened, the
				// previous presentation is closed and its instance quit; an instance whose file
				// fails to open is quit at once and the previous one is kept.
				NewApplication = new LiveMix.PowerPoint.Interop.ApplicationClass();
				// The Presentations.Open arguments open the file read-only, untitled and without a
				// window of its own.
				LiveMix.PowerPoint.Interop.Presentation NewPresentation = NewApplication.Presentations.Open(File,
					Microsoft.Office.Core.MsoTriState.msoTrue,
					Microsoft.Office.Core.MsoTriState.msoTrue,
					Microsoft.Office.Core.MsoTriState.msoFalse);

				// Close releases the old presentation and clears the window, view and file name;
				// CurrentApplication still points at the old instance until the next lines quit
				// and replace it.
				Close();
				if (CurrentApplication != null)
				{
					CurrentApplication.Quit();
				}
				CurrentApplication = NewApplication;
				CurrentPresentation = NewPresentation;
				CurrentFile = File;
				return true;
			}
			catch (Exception e)
			{
				// On failure the error is logged and false is returned, with the previous state
				// left in place.
				Program.WriteAppException(e);
				if (NewApplication != null)
				{
					NewApplication.Quit();
				}
			}

			return false;
		}


		//Close the PowerPoint-File
		public void Close()
		{
			//clean up when we're finished
			try
			{
				// The reference is cleared only when Close succeeds; the window, view and file
				// name below are cleared even when it throws.
				if (CurrentPresentation != null)
				{
					CurrentPresentation.Close();
					CurrentPresentation = null;
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}
			CurrentWindow = null;
			CurrentView = null;
			CurrentFile = null;
		}


		// Direct access to the PowerPoint-Filename
		public String FileName
		{
			get
			{
				try
				{
					return CurrentFile;
				}
				catch (Exception e)
				{
					Program.WriteAppException(e);
				}

				return null;
			}
			set
			{
				// The setter opens the file. If the open fails, the getter still returns the
				// previous name, or null, not the value that was assigned.
				Open(value);
			}
		}


		//Show the slides at Runtime
		public void ShowSlides()
		{
			// Without a presentation there is nothing to run, so nothing changes.
			if (CurrentPresentation == null) return;

			//Set run type
			CurrentPresentation.SlideShowSettings.ShowType =
				LiveMix.PowerPoint.Interop.PpSlideShowType.ppShowTypeSpeaker;

			// Manual advance means slides change only by navigation, such as the CurrentSlide
			// setter.
			CurrentPresentation.SlideShowSettings.AdvanceMode = 
				LiveMix.PowerPoint.Interop.PpSlideShowAdvanceMode.ppSlideShowManualAdvance;

			//Runs the loaded PowerPoint 
			CurrentWindow = CurrentPresentation.SlideShowSettings.Run();
			//Set the new PowerPoint run window as child to the windowed user control
			SetParent(new System.IntPtr(CurrentWindow.HWND), this.Handle);
			//Get the parent control style
			int Style = GetWindowLong(this.Handle, GWL_STYLE);
			//And set it also to the new PowerPoint run window
			SetWindowLong(new System.IntPtr(CurrentWindow.HWND), GWL_STYLE, Style);

			// Keeping the view lets the CurrentSlide setter navigate without starting the show
			// again.
			CurrentView = CurrentWindow.View;

			// Sizes the newly parented window to the control at once, without waiting for a Resize
			// event.
			this.PPTOCX_Resize(this, new System.EventArgs());

			// Closes every other presentation held by the same application instance, leaving only
			// the one being shown.
			foreach (LiveMix.PowerPoint.Interop.Presentation Presentation in CurrentApplication.Presentations)
			{
				if (CurrentPresentation != Presentation)
				{
					Presentation.Close();
				}
			}
		}
	
		//get slide count
		public int SlideCount
		{
			get
			{
				try
				{
					// Returns 0 when nothing is open or the read fails.
					if (CurrentPresentation != null) 
					{
						return CurrentPresentation.Slides.Count;
					}
				}
				catch (Exception e)
				{
					Program.WriteAppException(e);
				}
				return 0;
			}
		}


		//get slide size
		public System.Drawing.Size SlideSize
		{
			get
			{
				try
				{
					if (CurrentPresentation != null) 
					{
						// PageSetup gives sizes in points, and the cast drops any fraction; for
						// example, a 720 x 540.5 point slide gives Size(720, 540).
						return new System.Drawing.Size((int)CurrentPresentation.PageSetup.SlideWidth, (int)CurrentPresentation.PageSetup.SlideHeight);
					}
				}
				catch (Exception e)
				{
					Program.WriteAppException(e);
				}

				// Fallback when no presentation is open or the read fails.
				return Properties.Settings.Default.ScreenPixelSize;
			}
		}


		//Export background of master slide
		public string GetBackgroundImage()
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Master SlideMaster;
					// Prefers the title master when the presentation has one, and otherwise uses
					// the slide master.
					if (CurrentPresentation.HasTitleMaster == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						SlideMaster = CurrentPresentation.TitleMaster;
					}
					else
					{
						SlideMaster = CurrentPresentation.SlideMaster;
					}

					// The fixed prefix plus the hash of a new GUID gives each call a separate file
					// name. A negative hash adds a minus sign to the name.
					FileInfo OutputFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "9819446B-E394-42D5-9571-09B00BA3E075_MasterSlide" + Guid.NewGuid().GetHashCode().ToString() + ".png"));
					if (!System.IO.Directory.Exists(OutputFile.Directory.FullName))
					{
						System.IO.Directory.CreateDirectory(OutputFile.Directory.FullName);
					}

					// Every background shape is written to the same path, and the export below
					// writes the background itself to that path last.
					foreach(LiveMix.PowerPoint.Interop.Shape shape in SlideMaster.Background)
					{
						shape.Export(OutputFile.FullName,
							LiveMix.PowerPoint.Interop.PpShapeFormat.ppShapeFormatPNG, 
							SlideSize.Width, 
							SlideSize.Height,
							LiveMix.PowerPoint.Interop.PpExportMode.ppScaleXY);
					}

					SlideMaster.Background.Export(OutputFile.FullName,
						LiveMix.PowerPoint.Interop.PpShapeFormat.ppShapeFormatPNG,
						SlideSize.Width,
						SlideSize.Height,
						LiveMix.PowerPoint.Interop.PpExportMode.ppScaleXY);

					return OutputFile.FullName;
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			// An empty string, not null, means nothing was exported.
			return "";
		}


		//Export background of slide
		public string GetSlideBackground(int Slide)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					// PowerPoint collections are 1-based, so Slide 1 is the first slide; an index
					// out of range throws and ends in the catch.
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{                                               
						FileInfo OutputFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "9819446B-E394-42D5-9571-09B00BA3E075" + Guid.NewGuid().GetHashCode().ToString() + ".png"));
						if (!System.IO.Directory.Exists(OutputFile.Directory.FullName))
						{
							System.IO.Directory.CreateDirectory(OutputFile.Directory.FullName);
						}
	                
						// A slide with background content of its own is exported directly;
						// otherwise its master's background is used.
						if (powerpointSlide.Background.Count > 0)
						{
							powerpointSlide.Background.Export(OutputFile.FullName,
								LiveMix.PowerPoint.Interop.PpShapeFormat.ppShapeFormatPNG, 
								SlideSize.Width, 
								SlideSize.Height,
								LiveMix.PowerPoint.Interop.PpExportMode.ppScaleXY);
						}
						else
						{
							LiveMix.PowerPoint.Interop.Master SlideMaster = powerpointSlide.Master;
							if (SlideMaster == null)
							{
								// With no master, null is returned and no file is written.
								return null;
							}
							SlideMaster.Background.Export(OutputFile.FullName,
								LiveMix.PowerPoint.Interop.PpShapeFormat.ppShapeFormatPNG, 
								SlideSize.Width, 
								SlideSize.Height,
								LiveMix.PowerPoint.Interop.PpExportMode.ppScaleXY);
						}
					
						return OutputFile.FullName;
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return null;
		}


		//Export one slide
		public MediaSlide GetSlideFromPPT(int Slide)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{                                             
						// Builds a MediaSlide from the slide: a full-slide background block and
						// then one block for each shape, in the order of the shape collection.
						MediaSlide Output = new MediaSlide();    
						Output.Title = "Slide_" + Slide;            
						Output.ZoomPercent = new Size(100, 100);    
						// Whole seconds become milliseconds, so 2.5 s gives 2500; a slide that
						// does not advance on time gives 0.
						Output.AutoAdvance = (int)GetAutoAdvance(Slide).TotalMilliseconds;
						Output.StretchMode = System.Windows.Media.Stretch.Uniform;
            
						System.Windows.Rect Position = new System.Windows.Rect(0, 0, SlideSize.Width, SlideSize.Height);
						// The background block gets the path from GetSlideBackground, which is
						// null when that export fails.
						Output.Background = new RenderBlock(Output, Position, GetSlideBackground(Slide));

						int ShapeCount = powerpointSlide.Shapes.Count;
						// Shape indices run from 1 to Count, as in every PowerPoint collection.
						for (int i = 1; i <= ShapeCount; i++)
						{
							LiveMix.PowerPoint.Interop.Shape shape = powerpointSlide.Shapes[i];
							// The block takes the shape's position and size in points on the same
							// coordinate grid as the background rectangle.
							RenderBlock block = new RenderBlock(Output, new System.Windows.Rect(shape.Left, shape.Top, shape.Width, shape.Height), System.Drawing.Color.Black);
							block.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
							// Shapes without a text frame are treated as anchored at the top.
							switch (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue ? shape.TextFrame.VerticalAnchor : Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorTop)
							{
								case Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorTop:
								case Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorTopBaseline:
									block.VerticalAlignment = System.Windows.VerticalAlignment.Top;
									break;

								case Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorMiddle:
									block.VerticalAlignment = System.Windows.VerticalAlignment.Center;
									break;

								case Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorBottom:
								case Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorBottomBaseLine:
									block.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
									break;

								default:
									block.VerticalAlignment = System.Windows.VerticalAlignment.Top;
									break;
							}
							block.ShadowOffset = new Size(0, 0);
							block.OutlineWidth = 0;
							// PowerPoint's RGB value holds red in the low byte, so 0x0000FF gives
							// Color.FromArgb(255, 255, 0, 0), which is red. Pure white, 0xFFFFFF,
							// becomes a transparent background instead.
							if (shape.Fill.ForeColor.RGB != 0xFFFFFF)
							{
								block.BackgroundColor = System.Drawing.Color.FromArgb(0xFF, shape.Fill.ForeColor.RGB & 0xFF, (shape.Fill.ForeColor.RGB >> 8) & 0xFF, (shape.Fill.ForeColor.RGB >> 16) & 0xFF);
							}
							else
							{
								block.BackgroundColor = System.Drawing.Color.Transparent;
							}

							if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
							{  
								RichTextBox rtb = new RichTextBox(); 
 
								// The text reaches the RichTextBox through the system clipboard,
								// which replaces whatever the clipboard held; the box's Rtf then
								// carries the formatting.
								shape.TextFrame.TextRange.Copy();
								
								//Paste into the richtextbox 
								rtb.Paste(); 
								block.RTF = rtb.Rtf;
								rtb.Dispose();
								Output.RenderBlocks.Add(block);
							}
							else 
							{
								// A shape without text is exported as an image at 8 times its
								// point size, so a 100 x 50 point shape gives 800 x 400 pixels.
								FileInfo OutputFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "9819446B-E394-42D5-9571-09B00BA3E075_OutputImage" + Guid.NewGuid().GetHashCode().ToString() + ".png"));
								if (!System.IO.Directory.Exists(OutputFile.Directory.FullName))
								{
									System.IO.Directory.CreateDirectory(OutputFile.Directory.FullName);
								}
								shape.Export(OutputFile.FullName,
									LiveMix.PowerPoint.Interop.PpShapeFormat.ppShapeFormatPNG,
									(int)shape.Width * 8,
									(int)shape.Height * 8,
									LiveMix.PowerPoint.Interop.PpExportMode.ppScaleXY);
									block.OriginalImageFileName = OutputFile.FullName;
									Output.RenderBlocks.Add(block);
							}
						}

						// If any shape throws, the whole slide is lost and null is returned from
						// the catch path.
						return Output;           
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return null;
		}


		//Export shape of slide
		public string GetSlideTextBox(int Slide, int TextBox)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{                                               
						// The shape index is 1-based, like the slide index.
						LiveMix.PowerPoint.Interop.Shape TextBoxShape = powerpointSlide.Shapes[TextBox];
						if (TextBoxShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							RichTextBox rtb = new RichTextBox();
							System.Collections.Generic.List<System.Drawing.Font> Fonts = new System.Collections.Generic.List<System.Drawing.Font>();

							// Runs(-1, -1) gives every run; each run's font is set on the box
							// before its text is added, so the text takes that font name and size.
							foreach (LiveMix.PowerPoint.Interop.TextRange text in TextBoxShape.TextFrame.TextRange.Runs(-1, -1))
							{
								Fonts.Add(new System.Drawing.Font(text.Font.Name, text.Font.Size));
								rtb.Font = Fonts[Fonts.Count - 1];
								rtb.AppendText(text.Text);
							}

							// The box and the fonts it used are disposed once its RTF is read; a run font
							// equal to the one before is not taken by the box, so each is kept until here.
							string Rtf = rtb.Rtf;
							rtb.Dispose();
							foreach (System.Drawing.Font Font in Fonts)
							{
								Font.Dispose();
							}
							return Rtf;
						}
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			// Returns an empty string when the shape has no text frame, nothing is open or a call
			// fails.
			return "";
		}


		//Export thumbs of slide
		public System.Drawing.Bitmap GetThumbnail(int Slide, Size ThumbSize)
		{
			Bitmap Result = null;

			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{
						FileInfo OutputFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "9819446B-E394-42D5-9571-09B00BA3E075_Thumbnail" + Guid.NewGuid().GetHashCode().ToString() + ".png"));
						if (!System.IO.Directory.Exists(OutputFile.Directory.FullName))
						{
							System.IO.Directory.CreateDirectory(OutputFile.Directory.FullName);
						}
						// The size is given in pixels as the caller passed it, whatever the
						// slide's aspect ratio.
						powerpointSlide.Export(OutputFile.FullName, "PNG", ThumbSize.Width, ThumbSize.Height);
 
						// GDI+ keeps the file open while the bitmap exists, so the temp file stays
						// locked until the caller disposes the returned bitmap.
						Result = (Bitmap)Bitmap.FromFile(OutputFile.FullName);
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			// Null when nothing is open or the export fails.
			return Result;
		}


		//Export full scale slide
		public string GetSlideImage(int Slide, Size SlideSize)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{
						FileInfo OutputFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "9819446B-E394-42D5-9571-09B00BA3E075" + Guid.NewGuid().GetHashCode().ToString() + ".png"));
						if (!System.IO.Directory.Exists(OutputFile.Directory.FullName))
						{
							System.IO.Directory.CreateDirectory(OutputFile.Directory.FullName);
						}
						// The parameter named SlideSize hides the property of the same name, so
						// the caller's size is used here, not the presentation's.
						powerpointSlide.Export(OutputFile.FullName, "PNG", SlideSize.Width, SlideSize.Height);
						
						return OutputFile.FullName;
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return "";
		}


		//get auto advance time of slide
		public TimeSpan GetAutoAdvance(int Slide)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					// Only slides set to advance on time have a duration; AdvanceTime is in
					// seconds, so 3 gives 00:00:03.
					if (powerpointSlide != null && powerpointSlide.SlideShowTransition.AdvanceOnTime == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						// Every other case ends in TimeSpan.Zero below, which GetSlideFromPPT
						// turns into an AutoAdvance of 0.
						return TimeSpan.FromSeconds(powerpointSlide.SlideShowTransition.AdvanceTime);
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return TimeSpan.Zero;
		}


		//get transition effect of slide
		public string GetTransition(int Slide)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{
						// Returns the enum member's name as text, not its numeric value.
						return powerpointSlide.SlideShowTransition.EntryEffect.ToString();
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return null;
		}


		//get transition speed of slide
		public string GetTransitionSpeed(int Slide)
		{
			try
			{
				if (CurrentPresentation != null) 
				{
					LiveMix.PowerPoint.Interop.Slide powerpointSlide = CurrentPresentation.Slides[Slide];
					if (powerpointSlide != null)                 
					{
						return powerpointSlide.SlideShowTransition.Speed.ToString();
					}
				}
			}
			catch (Exception e)
			{
				Program.WriteAppException(e);
			}

			return null;
		}


		//get or set WindowsPPT current slide
		public int CurrentSlide 
		{
			get           
			{
				try
				{
					if (CurrentWindow != null)
					{
						// Reads the view through CurrentWindow rather than the stored CurrentView.
						LiveMix.PowerPoint.Interop.Slide Slide = CurrentWindow.View.Slide;
					
						if (Slide != null)
						{
							// SlideIndex is 1-based, so 0 means the show is not running or the
							// read failed.
							return Slide.SlideIndex;
						}
					}
				}
				catch (Exception e)
				{
					Program.WriteAppException(e);
				}
				return 0;
			}
			set       
			{ 
				try
				{
					// Navigating starts the show when it is not running yet; if no file is open,
					// ShowSlides returns and the view stays null.
					if (CurrentView == null)
					{
						ShowSlides();
					}
					if (CurrentView != null)
					{
						// A slide number outside the show's range makes GotoSlide throw, which is
						// logged.
						CurrentView.GotoSlide(value, Microsoft.Office.Core.MsoTriState.msoFalse);
					}
				}
				catch (Exception e)
				{
					Program.WriteAppException(e);
				}
			}
		}
		
		private void ResetPPTOCXCursor(object sender, EventArgs e)
		{
			this.Cursor = null;
		}

		private void PPTOCX_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Close handles its own errors, so the instance is still quit even if closing the
			// presentation fails.
			Close();
			try
			{
				if (CurrentApplication != null)
				{
					CurrentApplication.Quit();
				}
			}
			catch (Exception ex)
			{
				Program.WriteAppException(ex);
			}

		}

		/// <summary>
		/// Makes sure that only the first Shown event triggers a resize.
		/// </summary>
		protected bool AlreadyShown = false;

		public void PPTOCX_Shown(object sender, EventArgs e)
		{
			if (!AlreadyShown)
			{
				AlreadyShown = true;
				PPTOCX_Resize(sender, e);
			}
		}

		public void ResizePPT()
		{
			if (CurrentWindow != null)
			{	//Adapt size of the new PowerPointRun window (with linked parent from user control)
				CurrentWindow.Top = 0;
				CurrentWindow.Left = 0;
				// Converts control pixels to points at 72 per 96, using integer division; 801 x
				// 600 pixels gives 600 x 450 points.
				CurrentWindow.Height = this.Height * 72 / 96;
				CurrentWindow.Width = this.Width * 72 / 96;
			}
		}
        
		//Function is triggered if the user control is resized
		private void PPTOCX_Resize(object sender, System.EventArgs e)
		{
			// Runs on every Resize event through the handler hooked up in InitializeComponent.
			this.ResizePPT();
		}
	}
}
