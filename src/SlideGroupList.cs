using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// The slide groups of the open script, in playing order. The program's own playlist
    /// (.liveplaylist) is this list written with XmlSerializer.
    /// </summary>
    public partial class SlideGroupList : List<SlideGroup>
    {
        public static SlideGroupList AllSlideGroups = new SlideGroupList();

        public event EventHandler<EventArgs<string>> SlideGroupListUpdated;

        public SlideGroup GetNextSlideGroup(SlideGroup Group)
        {
            int i = IndexOf(Group);

            if (i < 0 || i + 1 >= Count)
            {
                return null;
            }

            return this[i + 1];
        }

        public SlideGroup GetPrevSlideGroup(SlideGroup Group)
        {
            int i = IndexOf(Group);

            if (i <= 0)
            {
                return null;
            }

            return this[i - 1];
        }

        public void DoUpdate(string UpdateName)
        {
            try
            {
                Program.WriteAppLog(LogLevelNumber.Minor, "SlideGroupList.DoUpdate: " + UpdateName);
                if (SlideGroupListUpdated != null)
                {
                    SlideGroupListUpdated(this, new EventArgs<string>(UpdateName));
                }
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Turns the XML entities of Text (&amp;amp; &amp;lt; &amp;gt; &amp;quot; &amp;apos; and
        /// character references) back into characters; anything else is left as it is.
        /// </summary>
        public static string XMLUnescape(string Text)
        {
            if (Text == null)
            {
                return null;
            }

            return Regex.Replace(Text, "&(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);", delegate(Match m)
            {
                string Entity = m.Groups[1].Value;
                switch (Entity)
                {
                    case "amp":
                        return "&";
                    case "lt":
                        return "<";
                    case "gt":
                        return ">";
                    case "quot":
                        return "\"";
                    case "apos":
                        return "'";
                }
                try
                {
                    if (Entity.StartsWith("#x"))
                    {
                        return Char.ConvertFromUtf32(Convert.ToInt32(Entity.Substring(2), 16));
                    }
                    return Char.ConvertFromUtf32(Convert.ToInt32(Entity.Substring(1)));
                }
                catch (Exception)
                {
                    return m.Value;
                }
            });
        }

        /// <summary>
        /// Replaces the list with the groups of a .liveplaylist file.
        /// </summary>
        public void OpenLiveMix(string FileName)
        {
            try
            {
                SlideGroup[] Groups;
                XmlSerializer Serializer = new XmlSerializer(typeof(SlideGroup[]));

                using (StreamReader Reader = new StreamReader(FileName))
                {
                    Groups = (SlideGroup[])Serializer.Deserialize(Reader);
                }

                Clear();
                foreach (SlideGroup Group in Groups)
                {
                    // The back references are not saved: link the slides to their group again.
                    foreach (MediaSlide Slide in Group.Slides)
                    {
                        Slide.SlideGroup = Group;
                    }
                    Add(Group);
                }

                DoUpdate("OpenLiveMix");
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }
        }

        /// <summary>
        /// Writes the list as a .liveplaylist file; once written, the history marks the script
        /// as saved.
        /// </summary>
        public bool SaveFile(string FileName)
        {
            try
            {
                XmlSerializer Serializer = new XmlSerializer(typeof(SlideGroup[]));

                using (StreamWriter Writer = new StreamWriter(FileName))
                {
                    Serializer.Serialize(Writer, ToArray());
                }

                MainWindow.History.SetSavePoint(FileName);
                return true;
            }
            catch (Exception ex)
            {
                Program.WriteAppException(ex);
            }

            return false;
        }
    }
}
