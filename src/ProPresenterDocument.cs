/*
 * XmlSerializer mapping for a playlist document whose root element is RVPlaylistDocument. The data
 * runs from playlists through NSMutableDictionary to one array of cues, where each item's element
 * name decides whether it becomes an RVMediaCue or a ProPresenterSong. A media cue holds one
 * element with attribute-only fields. A song holds a list of key/value string pairs.
 */
using System.Xml.Serialization;

namespace LiveMixApplication
{
    [XmlRoot("RVPlaylistDocument")]
    public class ProPresenterDocument
    {
        public int versionNumber;
        public playlists playlists;
    }

    public class playlists
    {
        public NSMutableDictionary NSMutableDictionary;
    }

    public class NSMutableDictionary
    {
        /// <summary>
        /// The array is read from an NSMutableArray element. Items named RVMediaCue or
        /// NSMutableDictionary deserialise into those two ProPresenterCue subclasses.
        /// </summary>
        [XmlArray("NSMutableArray"),
        XmlArrayItem("RVMediaCue", typeof(RVMediaCue)),
        XmlArrayItem("NSMutableDictionary", typeof(ProPresenterSong))]
        public ProPresenterCue[] Cues;
    }

    public class ProPresenterCue
    {
        /// <summary>
        /// Position of the cue within its array, read from the serialization-array-index attribute.
        /// </summary>
        [XmlAttribute(AttributeName = "serialization-array-index")]
        public int index;
    }

    public class RVMediaCue : ProPresenterCue
    {
        [XmlAttribute]
        public string displayName;

        public element element;
    }

    public class element
    {
        [XmlAttribute]
        public string displayName;
        [XmlAttribute]
        public string source;
        [XmlAttribute]
        public int scaleBehavior;
        [XmlAttribute]
        public int playbackBehavior;
    }

    public class ProPresenterSong : ProPresenterCue
    {
        /// <summary>
        /// Both element names fill this one array. NSString derives from NSMutableString, so an
        /// item of either kind fits the array's element type.
        /// </summary>
        [XmlElement("NSString", typeof(NSString)),
        XmlElement("NSMutableString", typeof(NSMutableString))]
        public NSMutableString[] KeyValuePairs;
    }

    public class NSString : NSMutableString
    {
    }

    public class NSMutableString
    {
        /// <summary>
        /// Dictionary key of the pair, read from the serialization-dictionary-key attribute. Value
        /// below comes from serialization-native-value.
        /// </summary>
        [XmlAttribute(AttributeName = "serialization-dictionary-key")]
        public string Key;
        [XmlAttribute(AttributeName = "serialization-native-value")]
        public string Value;
    }

}
