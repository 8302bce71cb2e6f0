/*
 * Checks the start-up dialogs and the shipped files: the registration dialog with no licence
 * loaded, the settings dialog's cancel path, and the help PDFs found under Program.AppPath. The
 * settings test changes the shared Settings.Default, so it relies on cancel to restore it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LiveMixApplication;
using Xunit;

// Mono's WinForms opens its X display once, from one thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Presenter.Tests
{
    public class StartTests
    {
        [Fact]
        public void RegisterDialogSaysNoValidLicenceIsLoaded()
        {
            using (RegisterDlg dlg = new RegisterDlg())
            {
                Assert.Contains(dlg.Controls.OfType<Label>(), l => l.Text.StartsWith("No valid license is loaded"));
            }
        }

        [Fact]
        public void SettingsDialogEditsTheSettingsAndCancelReloadsThem()
        {
            using (SettingsDlg dlg = new SettingsDlg())
            {
                // The dialog's only PropertyGrid edits the Settings.Default object itself, so
                // edits apply to the live settings at once.
                Assert.Same(LiveMixApplication.Properties.Settings.Default, dlg.Controls.OfType<PropertyGrid>().Single().SelectedObject);

                bool saved = LiveMixApplication.Properties.Settings.Default.CompactView;
                LiveMixApplication.Properties.Settings.Default.CompactView = !saved;
                dlg.Show();
                // Setting Cancel before Close makes the dialog reload the saved settings, dropping
                // the in-memory change to CompactView.
                dlg.DialogResult = DialogResult.Cancel;
                dlg.Close();
                Assert.Equal(saved, LiveMixApplication.Properties.Settings.Default.CompactView);
            }
        }

        [Fact]
        public void HelpPdfsShipBesideTheProgramAsOnePagePdfs()
        {
            foreach (string name in new[] { "ProgramHelpAndManual.pdf", "ProgramChangelog.pdf" })
            {
                // The bytes are read as ASCII, so the PDF header, page count and trailer can be
                // checked as text.
                string text = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(Program.AppPath, name)));
                Assert.StartsWith("%PDF-", text);
                // The page tree must report exactly one page; the trailing space keeps "/Count 10"
                // from matching.
                Assert.Contains("/Count 1 ", text);
                Assert.EndsWith("%%EOF\n", text);
            }
        }
    }
}
