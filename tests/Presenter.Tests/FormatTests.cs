/*
 * Deserializes sample MediaShout scripts, ProPresenter songs and ProPresenter playlists from the
 * Data folder with XmlSerializer. It checks that nested elements and derived element types land in
 * the right model fields. Each test reads one file and walks the resulting object tree, so a
 * change in how the model maps to XML shows up as a wrong, missing or wrongly typed value.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    public class FormatTests
    {
        /// <summary>
        /// The path is relative to the working directory, so the Data folder must exist where the
        /// tests run; a new XmlSerializer is built per call and the reader is closed before
        /// returning.
        /// </summary>
        private static T Read<T>(string name)
        {
            using (var reader = new StreamReader(Path.Combine("Data", name)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        [Fact]
        public void MediaShoutScriptReadsCuesWithTheirElements()
        {
            var doc = Read<MediaShout_Document>("Script.mediashout");

            Assert.Equal(2, doc.Cues.Length);
            Cue cue = doc.Cues[0];
            Assert.Equal("Amazing Grace", cue.Title);
            Assert.Equal("22025", cue.CCLI);
            Assert.Equal(@"C:\Media\Clouds.mp4", cue.Background.Path);
            Assert.Equal(1, cue.Background.Loop);
            Assert.Equal(5, cue.Background.AdvanceTime);
            Assert.Equal(20, cue.TextData.TopIndent);
            Assert.Equal(2, cue.TextData.TextEffect.ShadowX);
            Assert.Equal(2, cue.PlayOrder.Elements.Length);
            Assert.Equal("Chorus line", cue.Content.Elements[1].Text);
            Assert.Equal(@"{\rtf1 Header}", cue.Header.RTFText);
            // A cue without a PlayOrder element comes back with a null PlayOrder, not an empty
            // one, so code reading cues has to check for null.
            Assert.Null(doc.Cues[1].PlayOrder);
            Assert.Equal("Second", doc.Cues[1].SongTitle);
        }

        [Fact]
        public void ProPresenterSongReadsSlidesTextAndImages()
        {
            var doc = Read<ProPresenterSongDoc>("Song.pro4");

            Assert.Equal(1024f, doc.width);
            Assert.Equal(2, doc.Slides.Length);
            RVDisplaySlide slide = doc.Slides[0];
            Assert.Equal("Verse 1", slide.label);
            Assert.Equal(@"C:\Media\Sky.jpg", slide.Cues[0].element.source);
            var text = Assert.IsType<RVTextElement>(slide.DisplayElements[0]);
            // RTFData is a byte array, so the RTF text is compared after ASCII decoding.
            Assert.Equal(@"{\rtf1\ansi Verse one}", Encoding.ASCII.GetString(text.RTFData));
            Assert.Equal(1004f, text.Position.width);
            var image = Assert.IsType<RVImageElement>(slide.DisplayElements[1]);
            Assert.Equal(@"C:\Media\Logo.png", image.source);
            // A slide with no display elements yields a null array, not an empty one.
            Assert.Null(doc.Slides[1].DisplayElements);
        }

        [Fact]
        public void ProPresenterPlaylistReadsMediaCuesAndSongs()
        {
            var doc = Read<ProPresenterDocument>("Service.proplaylist");

            // The playlist holds mixed derived types in one ProPresenterCue array, and each entry
            // must come back as its own subtype in file order.
            ProPresenterCue[] cues = doc.playlists.NSMutableDictionary.Cues;
            Assert.Equal(2, cues.Length);
            var media = Assert.IsType<RVMediaCue>(cues[0]);
            Assert.Equal(@"C:\Media\Welcome.mov", media.element.source);
            var song = Assert.IsType<ProPresenterSong>(cues[1]);
            Assert.Equal(1, song.index);
            // KeyValuePairs entries are typed too: the first must be an NSString whose Value is
            // the song title, and the second carries the documentPath key.
            Assert.IsType<NSString>(song.KeyValuePairs[0]);
            Assert.Equal("Amazing Grace", song.KeyValuePairs[0].Value);
            Assert.Equal("documentPath", song.KeyValuePairs[1].Key);
        }
    }
}
