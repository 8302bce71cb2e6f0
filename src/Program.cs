/*
 * Starts the viewer and holds the static helpers the rest of the program shares. Main upgrades the
 * saved settings when needed, reads each data folder property so the folder exists, builds the
 * main window and loads its license, then shows the about box as a splash once the window first
 * appears. Any exception that escapes startup or the message loop is logged rather than shown.
 * Every folder property builds its path under the user's application data or temp folder and
 * creates that folder on every read. Log writes append to one file and swallow their own failures,
 * so logging can be called from inside a catch block.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace LiveMixApplication
{
    /// <summary>
    /// Log levels that the viewer passes to Program.WriteAppLog.
    /// </summary>
    public static class LogLevelNumber
    {
        /// <summary>
        /// Minor has the same value as LogMessageTypes.Warning, so both appear as [1] in the log.
        /// </summary>
        public const int Minor = 1;
    }

    static class Program
    {
        /// <summary>
        /// Log levels: 0 for file events, 1 for tracing.
        /// </summary>
        public static class LogMessageTypes
        {
            public const int Information = 0;
            public const int Warning = 1;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for example for the
        /// clipboard and the common file dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once the first window exists.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Carry the user's settings over from an earlier version
                if (LiveMixApplication.Properties.Settings.Default.UpgradeRequired)
                {
                    // Saving the cleared flag stops the upgrade from running again on later
                    // starts.
                    LiveMixApplication.Properties.Settings.Default.Upgrade();
                    LiveMixApplication.Properties.Settings.Default.UpgradeRequired = false;
                    LiveMixApplication.Properties.Settings.Default.Save();
                }

                // Reading the data folders creates any that are missing
                WriteAppLog(LogMessageTypes.Information, "Starting. Data folders: " + SlideGroupPath + ", " + SlideTemplatesPath + ", " + LicensePath + ", " + TempPath);

                MainWindow Window = new MainWindow();
                Window.LoadLicense();

                // The about box is shown over the main window as a splash, closed by its timer
                AboutForm Splash = new AboutForm();
                // Shown fires only the first time the form is displayed, so the splash appears
                // once. Passing the window as owner keeps the splash above it.
                Window.Shown += delegate(object sender, EventArgs e)
                {
                    Splash.Show(Window);
                    Splash.closeTimer.Start();
                };
                // Run returns when the main window closes, and the program then ends with Main.
                System.Windows.Forms.Application.Run(Window);
            }
            catch (Exception ex)
            {
                // An exception that reaches here ends the program after it is logged; the user
                // sees no message.
                WriteAppException(ex);
            }
        }

        // Transitions return at once while this is set; nothing sets it.
        public static bool Defcon1Enabled = false;

        // File dialog patterns, in step with RenderBlock.IsVideoFile and IsImageFile.
        public static string VideoFileTypes = "*.mpg;*.mpeg;*.wmv;*.mov;*.qt;*.avi;*.swf;*.mp4;*.m4v;*.flv;";
        /// <summary>
        /// These strings use the semicolon-separated pattern form that file dialog filters take.
        /// </summary>
        public static string ImageFileTpyes = "*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tiff;*.tif";
        public static string AudioFileTypes = ".mp3;*.wma;*.wav;*.m4a;*.aac";

        /// <summary>
        /// The path is ApplicationData\LiveMix, created if missing each time it is read.
        /// </summary>
        private static string DataPath
        {
            get { return GetFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LiveMix")); }
        }

        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The path is the system temp folder plus LiveMix, created on read like the data folders.
        /// </summary>
        public static string TempPath
        {
            get { return GetFolder(Path.Combine(Path.GetTempPath(), "LiveMix")); }
        }

        public static string LicensePath
        {
            get { return GetFolder(Path.Combine(DataPath, "License")); }
        }

        public static string SlideGroupPath
        {
            get { return GetFolder(Path.Combine(DataPath, "SlideGroups")); }
        }

        public static string SlideTemplatesPath
        {
            get { return GetFolder(Path.Combine(DataPath, "SlideTemplates")); }
        }

        /// <summary>
        /// Reading this creates the data folder through DataPath. The file itself is created by the
        /// first append.
        /// </summary>
        private static string LogFile
        {
            get { return Path.Combine(DataPath, "LiveMix.log"); }
        }

        /// <summary>
        /// CreateDirectory does nothing for a folder that already exists and creates missing
        /// parents. It throws when the path cannot be made, and that exception reaches whoever read
        /// the property.
        /// </summary>
        private static string GetFolder(string Folder)
        {
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        /// <summary>
        /// The log entry is written at level 0 as the type name, then the message, then the stack
        /// trace on the following lines. A null exception is logged as "Unknown exception".
        /// </summary>
        public static void WriteAppException(Exception ex)
        {
            try
            {
                WriteAppLog(0, ex == null ? "Unknown exception" : ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each call opens, appends to and closes the log, creating it if absent. A line looks like
        /// a timestamp with milliseconds, then " [0] Starting...". A locked file or full disk drops
        /// the line silently.
        /// </summary>
        public static void WriteAppLog(int Level, string Text)
        {
            try
            {
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + Level + "] " + Text + Environment.NewLine);
            }
            catch
            {
            }
        }

        public static string XML<T>(T Value)
        {
            XmlSerializer Serializer = new XmlSerializer(typeof(T));
            StringBuilder Result = new StringBuilder();
            // The output has no XML declaration and is indented. The writer buffers, so it must be
            // disposed, as the using block does, before the builder is read.
            using (XmlWriter Writer = XmlWriter.Create(Result, new XmlWriterSettings() { OmitXmlDeclaration = true, Indent = true }))
            {
                Serializer.Serialize(Writer, Value);
            }
            return Result.ToString();
        }

        /// <summary>
        /// Target is replaced by a new object, not filled in. Malformed XML makes Deserialize throw
        /// before the assignment, so Target keeps its old value.
        /// </summary>
        public static void FromXML<T>(ref T Target, string Xml)
        {
            XmlSerializer Serializer = new XmlSerializer(typeof(T));
            using (StringReader Reader = new StringReader(Xml))
            {
                Target = (T)Serializer.Deserialize(Reader);
            }
        }

        // Settings store the user's folders as %Documents%, %Pictures% and %Music%.
        private static readonly string[][] FolderTokens = new string[][]
        {
            new string[] { "%Documents%", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) },
            new string[] { "%Pictures%", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) },
            new string[] { "%Music%", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) },
        };

        /// <summary>
        /// The prefix match ignores case, and the first token that matches wins, in the order
        /// Documents, Pictures, Music. If Documents is D:\Docs, then d:\docs\Song.txt becomes
        /// %Documents%\Song.txt. A special folder that does not exist gives an empty path, and the
        /// length check keeps that path from matching every file.
        /// </summary>
        public static string EncodeFilePath(string FilePath)
        {
            if (String.IsNullOrEmpty(FilePath))
                return FilePath;
            foreach (string[] Token in FolderTokens)
            {
                if (Token[1].Length > 0 && FilePath.StartsWith(Token[1], StringComparison.OrdinalIgnoreCase))
                    return Token[0] + FilePath.Substring(Token[1].Length);
            }
            return FilePath;
        }

        /// <summary>
        /// This reverses EncodeFilePath using this machine's folders, so a saved %Music% path
        /// points into the current user's Music folder. Paths without a token are returned as they
        /// are.
        /// </summary>
        public static string DecodeFilePath(string FilePath)
        {
            if (String.IsNullOrEmpty(FilePath))
                return FilePath;
            foreach (string[] Token in FolderTokens)
            {
                if (FilePath.StartsWith(Token[0], StringComparison.OrdinalIgnoreCase))
                    return Token[1] + FilePath.Substring(Token[0].Length);
            }
            return FilePath;
        }
    }
}
