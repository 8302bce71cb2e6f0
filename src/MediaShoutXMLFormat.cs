/*
 * Declares plain classes that XmlSerializer maps to and from a cue document. The root holds a
 * version, a cue count and a flat list of cues. Each cue holds text, media, layout and
 * header/footer settings, and its play order and content each hold a flat list of elements. All
 * members are public fields, so each is read and written as a child element named after the field.
 * The same Background type fills both the background and foreground slots, and the same Element
 * type fills both lists.
 */
#pragma warning disable 1591

namespace LiveMixApplication {
    using System.Xml.Serialization;

    /// <summary>
    /// With no name given, the root element takes the class name, so documents must start with a
    /// MediaShout_Document element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute()]
    public class MediaShout_Document {
        
        public int Version;
        
        /// <summary>
        /// Read as its own element; nothing here checks it against the number of entries in Cues.
        /// </summary>
        public int TotalCues;
        
        /// <summary>
        /// Maps each repeated Cue element directly under the root, with no wrapping element around
        /// the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cue")]
        public Cue[] Cues;
    }
    
    public class Cue {
        
        public int CueType;
        
        public string Title;
        
        public string SongTitle;
        
        public string Author;
        
        public string Copyright;
        
        public string CCLI;
        
        public Background Background;
        
        /// <summary>
        /// Foreground reuses Background, so it carries the same path, color, transition and advance
        /// fields.
        /// </summary>
        public Background Foreground;
        
        public TextData TextData;
        
        public PlayOrder PlayOrder;
        
        public Content Content;
        
        public HeaderFooter Header;
        
        public HeaderFooter Footer;
    }
    
    public class TextData {
        
        public int TopIndent;
        
        public int BottomIndent;
        
        public int LeftIndent;
        
        public int RightIndent;
        
        public int AlignmentVert;
        
        public TextEffect TextEffect;
    }
    
    public class TextEffect {
        
        public int TextEffectType;
        
        public int ShadowX;
        
        public int ShadowY;
        
        public int OutlineWidth;
    }
    
    public class PlayOrder {
        
        /// <summary>
        /// Element entries sit directly inside PlayOrder with no extra wrapper, the same shape
        /// Content uses.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Element")]
        public Element[] Elements;
    }
    
    public class Element {
        
        public int Type;
        
        public int Type1;
        
        public int Number;
        
        public string Title;
        
        public int TitleType;
        
        public string Note;
        
        public int NoteType;
        
        public int Sub;
        
        public string Text;
        
        public Background Background;
        
        public Background Foreground;
        
        public int FGTransition;
        
        public int FGTransitionSpeed;
        
        public string strText;
    }
    
    public class HeaderFooter {
        
        public string RTFText;
        
        public int Placement;
    }
    
    public class Background {
        
        public int Loop;
        
        public int Grain;
        
        public string Path;
        
        public int BackgroundColor;
        
        public string TransitionName;
        
        public string SubTransitionName;
        
        public int LayoutType;
        
        public int LayoutType2;
        
        public int Advance;
        
        public int AdvanceTime;
    }
    
    public class Content {
        
        [System.Xml.Serialization.XmlElementAttribute("Element")]
        public Element[] Elements;
    }
}
