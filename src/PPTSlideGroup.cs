/*
 * Turns a presentation file into a slide group, one picture slide per presentation slide. Open
 * drives the PPTOCX helper held in the PPTOCX field: it opens the file, reads the slide size, then
 * for each slide renders an image and reads its transition name, speed and auto-advance time, and
 * closes the helper once everything has been read. GetTransition converts each transition name and
 * speed string into the application's own Transition. Open also drives the main window's progress
 * bar and status label, which other loaders may share; it resets them only when this call was the
 * one that showed the bar.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Animation;
using System.Xml.XPath;
using Ionic.Zip;
using System.Windows.Forms;
using LiveMixApplication;
using System.Runtime.CompilerServices;

namespace LiveMixApplication
{
    /// <summary>
    /// A SlideGroup whose slides are filled from a presentation by Open; it adds no serialized
    /// state of its own.
    /// </summary>
    public class PPTSlideGroup : SlideGroup
    {
        /// <summary>
        /// Kept out of XML serialization; each constructed group gets its own helper from the
        /// constructor, and Open reads every slide through it.
        /// </summary>
        [XmlIgnore]
        public PPTOCX PPTOCX;

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]

        public PPTSlideGroup()
            : base()
        {
            // The field is public and can be replaced or set to null later, which is why Open
            // still checks it before use.
            this.PPTOCX = new PPTOCX();            
        }

        #endregion Constructors
        #region Public

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Open(String FileName)
        {
            try
            {
                // Records whether this call owns the progress bar: it only shows and later hides
                // the bar if it was hidden, so a caller that already shows it keeps control of it.
                bool bCloseProgressBar = false;
                if (!MainWindow.TheMainWindow.ProgressBar.Visible)
                {
                    bCloseProgressBar = true;
                    // A fresh bar starts at 0, and the loop below raises it by at most 100 from
                    // its starting value.
                    MainWindow.TheMainWindow.ProgressBar.Maximum = 101;
                    MainWindow.TheMainWindow.ProgressBar.Value = 0;
                    MainWindow.TheMainWindow.ProgressBar.Visible = true;
                }
                // Strips double quotes from both ends, so a path passed as "\"deck.pptx\"" becomes
                // "deck.pptx" before the helper sees it.
                FileName = FileName.Trim('"');
                // The bar may already be shown at this point. A failed open skips the cleanup at
                // the end, so it hides a bar this call showed before returning.
                if (PPTOCX == null)
                    return false;
                if (!PPTOCX.Open(FileName))
                {
                    if (bCloseProgressBar)
                        MainWindow.TheMainWindow.ProgressBar.Visible = false;
                    return false;
                }
                // Progress starts from the bar's current value, so when a caller already shows the
                // bar this load continues from where that caller left it.
                int iBase = MainWindow.TheMainWindow.ProgressBar.Value;
                MainWindow.TheMainWindow.lblStatus.Text = "Loading PPTX: " + FileName;
                // Slide size comes from the presentation and is used both for the group and for
                // each slide's rendered image and background rectangle.
                SlideSize = PPTOCX.SlideSize;
                FontSizeFactor = 0.75;
                PPTOCX.GetBackgroundImage();
                // Group-wide default transition; an 800 ms Fade, the same as what GetTransition
                // returns for an unknown name at normal speed.
                Transition = new Fade(800);

                // Slides are numbered from 1 to SlideCount inclusive. With SlideCount 0 the loop
                // body never runs and no slide is added.
                for (int i = 1; i <= PPTOCX.SlideCount; i++)
                {
                    MediaSlide slide = new MediaSlide();
                    // The whole slide is one background block covering (0,0) to the slide size,
                    // filled with the image the helper renders for slide i at that size.
                    slide.Background = new RenderBlock(slide, new Rect(0, 0, PPTOCX.SlideSize.Width, PPTOCX.SlideSize.Height), PPTOCX.GetSlideImage(i, PPTOCX.SlideSize));
                    slide.Title = "Slide " + i;
                    slide.ZoomPercent = new System.Drawing.Size(100, 100);
                    // Each slide gets its own transition from its effect name and speed string. A
                    // null speed would throw there and end the load through the catch.
                    slide.Transition = GetTransition(PPTOCX.GetTransition(i), PPTOCX.GetTransitionSpeed(i));
                    // TotalMilliseconds is truncated to an int, so 2.5 s becomes 2500 and 0.4 ms
                    // becomes 0; a zero value is what the Loop check below treats as no
                    // auto-advance.
                    slide.AutoAdvance = (int)PPTOCX.GetAutoAdvance(i).TotalMilliseconds;
                    // Uniform stretch scales the slide image to fit while keeping its aspect
                    // ratio.
                    slide.StretchMode = Stretch.Uniform;
                    Add(slide);
                    // Multiplication happens before the integer division. With iBase 0 and 3
                    // slides the bar reads 33, 66 and 100; with 4 slides it reads 25, 50, 75 and
                    // 100.
                    MainWindow.TheMainWindow.ProgressBar.Value = iBase + i * 100 / PPTOCX.SlideCount;
                    // Pumps the Windows message queue so the bar and label repaint during a long
                    // load; other queued UI events can also run here while the group is half
                    // filled.
                    System.Windows.Forms.Application.DoEvents();
                }
                // The group loops only when the last slide auto-advances, so a deck set to advance
                // by itself keeps cycling. Loop is only ever set here, never cleared, so an
                // earlier true value stays. The Count check keeps an empty group from indexing at
                // -1.
                if (Count > 0 && this[Count - 1].AutoAdvance != 0)
                    Loop = true;
                // PPTOCX is closed only after every slide image and property has been read, or
                // when reading fails. Anything read after this point would come from a closed
                // presentation.
                PPTOCX.Close();
                // Bar reset happens only when this call showed the bar; a caller that owns it
                // still sees the final value of this load.
                if (bCloseProgressBar)
                {
                    MainWindow.TheMainWindow.lblStatus.Text = "";
                    MainWindow.TheMainWindow.ProgressBar.Value = 0;
                    MainWindow.TheMainWindow.ProgressBar.Visible = false;
                }
                // The status label is cleared in every successful path, whether or not this call
                // owned the bar.
                MainWindow.TheMainWindow.lblStatus.Text = "";
                return true;
            }
            catch (Exception exc) { Program.WriteAppException(exc); if (PPTOCX != null) PPTOCX.Close(); }
            // Reached only after an exception, which the catch has already logged before closing
            // the helper.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Transition GetTransition(string PPTEffect, string PPTTransitionSpeed)
        {
            int  Duration;
            Transition.Directions Direction;
            Transition.Effects Effect;
            // Duration is 800 ms unless the speed text says otherwise. Contains is ordinal and
            // case-sensitive, so "Slow" would stay at 800; "slow" is tested first, so text with
            // both words gives 1200.
            Duration = 800;
            if (PPTTransitionSpeed.Contains("slow"))
                Duration = 1200;
            else if (PPTTransitionSpeed.Contains("fast"))
                Duration = 400;
            // These defaults are what unknown names, a null name, and names that only break
            // without assigning end up with: Fade with no direction.
            Effect = Transition.Effects.Fade;
            Direction = Transition.Directions.None;
            // A null effect name matches no case and goes to default, so it gives the defaults
            // above rather than throwing.
            switch (PPTEffect)
            {
                // Appear changes nothing, so it gives the same Fade as an unknown name.
                case "msoAnimEffectAppear":
                    break;
                // Fly shares Cut with the Cut name below.
                case "msoAnimEffectFly":
                    Effect = Transition.Effects.Cut;
                    break;

                case "msoAnimEffectCut":
                    Effect = Transition.Effects.Cut;
                    break;

                case "msoAnimEffectCutThroughBlack":
                    Effect = Transition.Effects.CutThroughBlack;
                    break;

                case "msoAnimEffectFadeSmoothly":
                    Effect = Transition.Effects.Fade;
                    break;

                // Blinds, Checkerboard, Cover, Uncover and Wipe cases from here on take side or
                // diagonal directions; Blinds and Checkerboard also use Horizontal and Vertical.
                case "msoAnimEffectBlinds":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectBox":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Down;
                    break;

                case "msoAnimEffectCheckerboard":
                    Effect = Transition.Effects.Checkerboard;
                    Direction = Transition.Directions.Horizontal;
                    break;

                case "msoAnimEffectCircle":
                    Effect = Transition.Effects.Checkerboard;
                    Direction = Transition.Directions.Vertical;
                    break;

                case "msoAnimEffectCrawl":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectDiamond":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectDissolve":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectFade":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Down;
                    break;

                // The four FlashBulb and FlashOnce names give Cover in the four diagonals: LeftUp,
                // RightUp, LeftDown, RightDown.
                case "msoAnimEffectFlashBulb":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.LeftUp;
                    break;

                case "msoAnimEffectFlashOnceFast":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.RightUp;
                    break;

                case "msoAnimEffectFlashOnceMedium":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.LeftDown;
                    break;

                case "msoAnimEffectFlashOnceSlow":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.RightDown;
                    break;

                // Float and FlyAcross set only an effect, so their direction stays None.
                case "msoAnimEffectFloat":
                    Effect = Transition.Effects.Dissolve;
                    break;

                case "msoAnimEffectFlyAcross":
                    Effect = Transition.Effects.FadeThroughBlack;
                    break;

                case "msoAnimEffectFloatUp":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectGrowShrink":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectPeek":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectRandomEffects":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Down;
                    break;

                // Reveal, Stretch, Swivel and Wheel give Uncover in the four diagonals, in the
                // same order as the Cover diagonals above.
                case "msoAnimEffectReveal":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.LeftUp;
                    break;

                case "msoAnimEffectStretch":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.RightUp;
                    break;

                case "msoAnimEffectSwivel":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.LeftDown;
                    break;

                case "msoAnimEffectWheel":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.RightDown;
                    break;

                case "msoAnimEffectZoom":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Horizontal;
                    break;

                case "msoAnimEffectCascade":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Vertical;
                    break;

                // The eight names from CenterRevolve to ContrastingColor give Wipe through the
                // four diagonals twice, in the order LeftUp, RightUp, LeftDown, RightDown.
                case "msoAnimEffectCenterRevolve":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.LeftUp;
                    break;

                case "msoAnimEffectColorBlend":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.RightUp;
                    break;

                case "msoAnimEffectCollapse":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.LeftDown;
                    break;

                case "msoAnimEffectColorWave":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.RightDown;
                    break;

                case "msoAnimEffectComplementaryColor":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.LeftUp;
                    break;

                case "msoAnimEffectComplementaryColor2":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.RightUp;
                    break;

                case "msoAnimEffectCompress":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.LeftDown;
                    break;

                case "msoAnimEffectContrastingColor":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.RightDown;
                    break;

                // Desaturate, Darken, Expand and Wipe then give Wipe toward the four sides, with
                // Wipe itself going Down.
                case "msoAnimEffectDesaturate":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectDarken":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectExpand":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectWipe":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Down;
                    break;

                // Spinner and Flip give Zoom with Out and In respectively, the two zoom directions
                // used throughout this switch.
                case "msoAnimEffectSpinner":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectFlip":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.In;
                    break;

                // Fold through SpiralIn repeat the Uncover pairs of FloatUp through Wheel, sides
                // first, then diagonals.
                case "msoAnimEffectFold":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectMedia":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectGrowAndTurn":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectWave":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.Down;
                    break;

                case "msoAnimEffectStrips":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.LeftUp;
                    break;

                case "msoAnimEffectStretchy":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.RightUp;
                    break;

                case "msoAnimEffectSpiral":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.LeftDown;
                    break;

                case "msoAnimEffectSpiralIn":
                    Effect = Transition.Effects.Uncover;
                    Direction = Transition.Directions.RightDown;
                    break;

                // Boomerang through Splat give Wipe toward a side; Bounce goes Down, the same pair
                // as the Wipe name.
                case "msoAnimEffectBoomerang":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectBounce":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Down;
                    break;

                case "msoAnimEffectSineWave":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectSplat":
                    Effect = Transition.Effects.Wipe;
                    Direction = Transition.Directions.Up;
                    break;

                // Pinwheel through Stretchy2 give Cover toward the four sides: Left, Up, Right,
                // Down.
                case "msoAnimEffectPinwheel":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectSpring":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectSwish":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectStretchy2":
                    Effect = Transition.Effects.Cover;
                    Direction = Transition.Directions.Down;
                    break;

                // Zip and Toggle give Zoom In; Swing, Zoom2, ZoomImage and Magnify give Zoom Out.
                case "msoAnimEffectZip":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.In;
                    break;

                case "msoAnimEffectToggle":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.In;
                    break;

                case "msoAnimEffectSwing":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectZoom2":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectZoomImage":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                // FlashBulb2, Glide, Rise_up, Spin and Credits pass Zoom with a side direction
                // instead of In or Out.
                case "msoAnimEffectFlashBulb2":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectMagnify":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectGlide":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectRise_up":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Up;
                    break;

                case "msoAnimEffectSpin":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectCredits":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Down;
                    break;

                // ArcDown and ArcUp both give Zoom Out; the name's direction word is not carried
                // over.
                case "msoAnimEffectArcDown":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectArcUp":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                // LightSpeed, BasicZoom, Swish2 and BasicSwivel give Split with the four combined
                // directions: HorizontalOut, HorizontalIn, VerticalOut, VerticalIn.
                case "msoAnimEffectLightSpeed":
                    Effect = Transition.Effects.Split;
                    Direction = Transition.Directions.HorizontalOut;
                    break;

                case "msoAnimEffectBasicZoom":
                    Effect = Transition.Effects.Split;
                    Direction = Transition.Directions.HorizontalIn;
                    break;

                case "msoAnimEffectSwish2":
                    Effect = Transition.Effects.Split;
                    Direction = Transition.Directions.VerticalOut;
                    break;

                case "msoAnimEffectBasicSwivel":
                    Effect = Transition.Effects.Split;
                    Direction = Transition.Directions.VerticalIn;
                    break;

                // Drop, MagnifySpin and CurveDown give CutThroughBlack and keep direction None.
                case "msoAnimEffectDrop":
                    Effect = Transition.Effects.CutThroughBlack;
                    break;

                case "msoAnimEffectMagnifySpin":
                    Effect = Transition.Effects.CutThroughBlack;
                    break;

                case "msoAnimEffectCurveDown":
                    Effect = Transition.Effects.CutThroughBlack;
                    break;

                // Urn2 gives a plain Cut with no direction, the same as Cut and Fly.
                case "msoAnimEffectUrn2":
                    Effect = Transition.Effects.Cut;
                    break;

                // Whip and Zoom3 join the Zoom Out group.
                case "msoAnimEffectWhip":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectZoom3":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                // Grow and IncreaseSize give Blinds Horizontal and Vertical, the same pairs as
                // Zoom and Cascade above.
                case "msoAnimEffectGrow":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Horizontal;
                    break;

                case "msoAnimEffectIncreaseSize":
                    Effect = Transition.Effects.Blinds;
                    Direction = Transition.Directions.Vertical;
                    break;

                // The three Turn names set Fade explicitly, which matches the default, so they
                // behave like an unknown name.
                case "msoAnimEffectTurnUp":
                    Effect = Transition.Effects.Fade;
                    break;

                case "msoAnimEffectTurnDown":
                    Effect = Transition.Effects.Fade;
                    break;

                case "msoAnimEffectTurnUpRight":
                    Effect = Transition.Effects.Fade;
                    break;

                // FlashBulb3, Spinner2, Vertical and ThinLine give Push toward Down, Left, Right
                // and Up.
                case "msoAnimEffectFlashBulb3":
                    Effect = Transition.Effects.Push;
                    Direction = Transition.Directions.Down;
                    break;

                case "msoAnimEffectSpinner2":
                    Effect = Transition.Effects.Push;
                    Direction = Transition.Directions.Left;
                    break;

                case "msoAnimEffectVertical":
                    Effect = Transition.Effects.Push;
                    Direction = Transition.Directions.Right;
                    break;

                case "msoAnimEffectThinLine":
                    Effect = Transition.Effects.Push;
                    Direction = Transition.Directions.Up;
                    break;

                // Zip2 gives Split with plain Out, unlike the four Split cases above, which use
                // Horizontal or Vertical forms.
                case "msoAnimEffectZip2":
                    Effect = Transition.Effects.Split;
                    Direction = Transition.Directions.Out;
                    break;

                // WinkWink, WinkWink2, ThinLine2, Glide2 and Zoom4 all give Zoom Out.
                case "msoAnimEffectWinkWink":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectWinkWink2":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectThinLine2":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectGlide2":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                case "msoAnimEffectZoom4":
                    Effect = Transition.Effects.Zoom;
                    Direction = Transition.Directions.Out;
                    break;

                // Unmatched names keep the Fade with no direction set before the switch, still
                // with the speed-based duration.
                default:
                    break;
            }
            // Builds the result from the three values. For example ("msoAnimEffectWipe", "fast")
            // gives Wipe, Down, 400 ms, and an unknown name with "slow" gives Fade, None, 1200 ms.
            return Transition.GetTransition(Effect, Direction , Duration);
        }
    }
#endregion
}
