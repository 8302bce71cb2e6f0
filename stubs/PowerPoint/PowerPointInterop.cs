// Stand-in for PowerPoint's COM interop (LiveMix.PowerPoint.Interop and Microsoft.Office.Core),
// which needs PowerPoint itself and cannot be had here. Only the members PPTOCX.cs and
// PPTSlideGroup.cs call are present. Presentations.Open reads a .pptx with DotNetZip: slide count,
// slide size, and each slide's advance time and speed. Export writes a blank PNG of the requested
// size (nothing is rendered), shapes are empty, slide shows cannot run, and a .ppt or a file it
// cannot read makes Open throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Ionic.Zip;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoVerticalAnchor
    {
        msoAnchorTop = 1,
        msoAnchorTopBaseline = 2,
        msoAnchorMiddle = 3,
        msoAnchorBottom = 4,
        msoAnchorBottomBaseLine = 5
    }
}

namespace LiveMix.PowerPoint.Interop
{
    public enum PpSlideShowType
    {
        ppShowTypeSpeaker = 1
    }

    public enum PpSlideShowAdvanceMode
    {
        ppSlideShowManualAdvance = 1
    }

    public enum PpShapeFormat
    {
        ppShapeFormatPNG = 2
    }

    public enum PpExportMode
    {
        ppScaleXY = 2
    }

    public enum PpEntryEffect
    {
        ppEffectNone = 0
    }

    public enum PpTransitionSpeed
    {
        ppTransitionSpeedSlow = 1,
        ppTransitionSpeedMedium = 2,
        ppTransitionSpeedFast = 3
    }

    public class Application
    {
        // Instances started and not yet quit, as the running application processes would be.
        public static int Running;

        public Presentations Presentations = new Presentations();

        public Application()
        {
            Running++;
        }

        public void Quit()
        {
            Running--;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Presentations : IEnumerable
    {
        private List<Presentation> _Presentations = new List<Presentation>();

        /// <summary>
        /// ReadOnly, Untitled and WithWindow are ignored here, whereas PowerPoint uses them to open
        /// read-only, untitled or without a window.
        /// </summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            Presentation presentation = new Presentation();
            using (ZipFile zip = ZipFile.Read(FileName))
            {
                XmlDocument doc = ReadXml(zip, "ppt/presentation.xml");
                XmlElement size = (XmlElement)doc.SelectSingleNode("//*[local-name()='sldSz']");
                // Sizes are stored in EMU, 12700 to the point.
                presentation.PageSetup.SlideWidth = float.Parse(size.GetAttribute("cx"), CultureInfo.InvariantCulture) / 12700;
                presentation.PageSetup.SlideHeight = float.Parse(size.GetAttribute("cy"), CultureInfo.InvariantCulture) / 12700;

                // The slide list names each slide part by relationship id.
                Dictionary<string, string> targets = new Dictionary<string, string>();
                foreach (XmlElement rel in ReadXml(zip, "ppt/_rels/presentation.xml.rels").SelectNodes("//*[local-name()='Relationship']"))
                {
                    string target = rel.GetAttribute("Target");
                    targets[rel.GetAttribute("Id")] = target.StartsWith("/") ? target.Substring(1) : "ppt/" + target;
                }
                foreach (XmlElement id in doc.SelectNodes("//*[local-name()='sldIdLst']/*[local-name()='sldId']"))
                {
                    Slide slide = new Slide();
                    slide.SlideIndex = presentation.Slides.Count + 1;
                    XmlElement transition = (XmlElement)ReadXml(zip, targets[id.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships")]).SelectSingleNode("//*[local-name()='transition']");
                    if (transition != null)
                    {
                        // advTm is in milliseconds; spd is slow, med or fast (the default).
                        if (transition.HasAttribute("advTm"))
                        {
                            slide.SlideShowTransition.AdvanceOnTime = MsoTriState.msoTrue;
                            slide.SlideShowTransition.AdvanceTime = float.Parse(transition.GetAttribute("advTm"), CultureInfo.InvariantCulture) / 1000;
                        }
                        if (transition.GetAttribute("spd") == "slow")
                            slide.SlideShowTransition.Speed = PpTransitionSpeed.ppTransitionSpeedSlow;
                        else if (transition.GetAttribute("spd") == "med")
                            slide.SlideShowTransition.Speed = PpTransitionSpeed.ppTransitionSpeedMedium;
                    }
                    presentation.Slides.Add(slide);
                }
            }
            _Presentations.Add(presentation);
            return presentation;
        }

        private static XmlDocument ReadXml(ZipFile zip, string EntryName)
        {
            XmlDocument doc = new XmlDocument();
            using (Stream stream = zip[EntryName].OpenReader())
            {
                doc.Load(stream);
            }
            return doc;
        }

        public IEnumerator GetEnumerator()
        {
            return _Presentations.GetEnumerator();
        }
    }

    public class Presentation
    {
        public Slides Slides = new Slides();
        public PageSetup PageSetup = new PageSetup();
        public SlideShowSettings SlideShowSettings = new SlideShowSettings();
        public MsoTriState HasTitleMaster = MsoTriState.msoFalse;
        public Master TitleMaster = new Master();
        public Master SlideMaster = new Master();

        /// <summary>
        /// Close does nothing here and the presentation stays in Presentations, whereas PowerPoint
        /// closes it and removes it from that collection.
        /// </summary>
        public void Close()
        {
        }

        // Export writes a blank (white) PNG of the requested size; nothing is rendered.
        internal static void WriteBlankPng(string FileName, int Width, int Height)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Width, Height))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graphics.Clear(System.Drawing.Color.White);
                }
                bitmap.Save(FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }

    public class PageSetup
    {
        public float SlideWidth;
        public float SlideHeight;
    }

    public class Slides : List<Slide>
    {
        // 1-based, as in the Office object model.
        public new Slide this[int Index]
        {
            get { return base[Index - 1]; }
        }
    }

    public class Slide
    {
        public int SlideIndex;
        public SlideShowTransition SlideShowTransition = new SlideShowTransition();
        public ShapeRange Background = new ShapeRange();
        public Master Master = new Master();
        public Shapes Shapes = new Shapes();

        /// <summary>
        /// FilterName is ignored, so the file is a PNG whatever filter is named, whereas PowerPoint
        /// exports in the named graphics format.
        /// </summary>
        public void Export(string FileName, string FilterName, int ScaleWidth, int ScaleHeight)
        {
            Presentation.WriteBlankPng(FileName, ScaleWidth, ScaleHeight);
        }
    }

    public class SlideShowTransition
    {
        public MsoTriState AdvanceOnTime = MsoTriState.msoFalse;
        public float AdvanceTime;
        public PpEntryEffect EntryEffect = PpEntryEffect.ppEffectNone;
        public PpTransitionSpeed Speed = PpTransitionSpeed.ppTransitionSpeedFast;
    }

    public class Master
    {
        public ShapeRange Background = new ShapeRange();
    }

    public class ShapeRange : List<Shape>
    {
        public void Export(string FileName, PpShapeFormat Filter, int ScaleWidth, int ScaleHeight, PpExportMode ExportMode)
        {
            Presentation.WriteBlankPng(FileName, ScaleWidth, ScaleHeight);
        }
    }

    public class Shapes : List<Shape>
    {
        public new Shape this[int Index]
        {
            get { return base[Index - 1]; }
        }
    }

    public class Shape
    {
        public float Left;
        public float Top;
        public float Width;
        public float Height;
        public MsoTriState HasTextFrame;
        public TextFrame TextFrame;
        public FillFormat Fill;

        public void Export(string FileName, PpShapeFormat Filter, int ScaleWidth, int ScaleHeight, PpExportMode ExportMode)
        {
            Presentation.WriteBlankPng(FileName, ScaleWidth, ScaleHeight);
        }
    }

    public class TextFrame
    {
        public MsoVerticalAnchor VerticalAnchor;
        public TextRange TextRange;
    }

    public class TextRange : IEnumerable
    {
        public string Text;
        public Font Font;

        /// <summary>
        /// Copy does nothing here, whereas PowerPoint copies the text range to the clipboard.
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// Start and Length are ignored and the whole range is returned, whereas PowerPoint returns
        /// only the runs asked for.
        /// </summary>
        public TextRange Runs(int Start, int Length)
        {
            return this;
        }

        public IEnumerator GetEnumerator()
        {
            yield return this;
        }
    }

    public class Font
    {
        public string Name;
        public float Size;
    }

    public class FillFormat
    {
        public ColorFormat ForeColor;
    }

    public class ColorFormat
    {
        public int RGB;
    }

    public class SlideShowSettings
    {
        public PpSlideShowType ShowType;
        public PpSlideShowAdvanceMode AdvanceMode;

        public SlideShowWindow Run()
        {
            throw new NotSupportedException("The PowerPoint stand-in cannot run a slide show.");
        }
    }

    public class SlideShowWindow
    {
        public int HWND;
        public SlideShowView View;
        public float Top;
        public float Left;
        public float Height;
        public float Width;
    }

    public class SlideShowView
    {
        public Slide Slide;

        /// <summary>
        /// GotoSlide does nothing here, whereas PowerPoint moves the running show to that slide.
        /// </summary>
        public void GotoSlide(int Index, MsoTriState ResetSlide)
        {
        }
    }
}
