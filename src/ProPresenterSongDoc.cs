/*
 * XmlSerializer mapping for a presentation document whose root element is RVPresentationDocument,
 * carrying the document's width and height and a list of slides. Each slide has a label, notes,
 * media cues reusing RVMediaCue, and display elements. Each display element's element name makes
 * it an RVTextElement or an RVImageElement. Every display element carries an RVRect3D position
 * with float coordinates and size.
 */
using System.Xml.Serialization;
using System.Xml;

namespace LiveMixApplication
{
    [XmlRoot("RVPresentationDocument")]
    public class ProPresenterSongDoc
    {
        [XmlAttribute]
        public float width;
        [XmlAttribute]
        public float height;

        [XmlArrayItem("RVDisplaySlide", typeof(RVDisplaySlide))]
        [XmlArray("slides")]
        public RVDisplaySlide[] Slides;

    }

    public class RVDisplaySlide
    {
        [XmlAttribute]
        public string label;
        [XmlAttribute]
        public string notes;
        [XmlArrayItem("RVMediaCue", typeof(RVMediaCue))]
        [XmlArray("cues")]
        public RVMediaCue[] Cues;
        /// <summary>
        /// The element name chooses the subclass: RVTextElement or RVImageElement.
        /// </summary>
        [XmlArrayItem("RVTextElement", typeof(RVTextElement)),
        XmlArrayItem("RVImageElement", typeof(RVImageElement))]
        [XmlArray("displayElements")]
        public DisplayElement[] DisplayElements;
    }

    public class DisplayElement
    {
        /// <summary>
        /// Read from the child element named _-RVRect3D-_position.
        /// </summary>
        [XmlElement("_-RVRect3D-_position")]
        public RVRect3D Position;
    }

    public class RVTextElement : DisplayElement
    {
        [XmlAttribute]
        public int verticalAlignment;
        /// <summary>
        /// The serializer decodes the base64 attribute text into raw bytes, which are the RTF
        /// content.
        /// </summary>
        [XmlAttribute(DataType="base64Binary")]
        public byte[] RTFData;
    }

    public class RVImageElement : DisplayElement
    {
        [XmlAttribute]
        public string displayName;
        [XmlAttribute]
        public string source;
    }

    public class RVRect3D
    {
        [XmlAttribute]
        public float x;
        [XmlAttribute]
        public float y;
        [XmlAttribute]
        public float width;
        [XmlAttribute]
        public float height;
    }
}
