/*
 * Round-trips objects through Program.XML and Program.FromXML, and checks that
 * Program.EncodeFilePath and DecodeFilePath swap the Documents folder for a token and back.
 */
using System;
using System.IO;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Public nested type with public fields, so XmlSerializer can write and read it.
        /// </summary>
        public class Item
        {
            public string Name;
            public int Count;
        }

        [Fact]
        public void XmlRoundTripFillsANullTargetAndDeclaresNoUtf16()
        {
            string xml = Program.XML(new Item { Name = "Grace", Count = 3 });

            // The output must not declare utf-16, and serializing an equal object twice must give
            // identical text.
            Assert.DoesNotContain("utf-16", xml);
            Assert.Equal(xml, Program.XML(new Item { Name = "Grace", Count = 3 }));
            Item back = null;
            // back starts null, so FromXML must create the object itself through the ref
            // parameter.
            Program.FromXML(ref back, xml);
            Assert.Equal("Grace", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void XmlRoundTripKeepsAnArray()
        {
            var items = new[] { new Item { Name = "a" }, new Item { Name = "b" } };
            Item[] back = null;
            Program.FromXML(ref back, Program.XML(items));
            Assert.Equal(new[] { "a", "b" }, Array.ConvertAll(back, i => i.Name));
        }

        [Fact]
        public void FilePathsUseTheFolderTokens()
        {
            string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string file = Path.Combine(docs, "Scripts", "Sunday.liveplaylist");

            string encoded = Program.EncodeFilePath(file);
            Assert.StartsWith("%Documents%", encoded);
            Assert.Equal(file, Program.DecodeFilePath(encoded));
            // A path outside the known folders comes back unchanged, and an empty string decodes
            // to an empty string.
            Assert.Equal("/srv/other.png", Program.EncodeFilePath("/srv/other.png"));
            Assert.Equal("", Program.DecodeFilePath(""));
        }
    }
}
