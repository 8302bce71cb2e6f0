/*
 * Opens a presentation through PPTOCX and counts running PowerPoint applications before and after.
 * It checks that reopening a file or failing to open one does not leave extra application
 * instances behind.
 */
using System.IO;
using LiveMixApplication;
using Xunit;
using PowerPoint = LiveMix.PowerPoint.Interop;

namespace Presenter.Tests
{
    /// <summary>
    /// PPTOCX against the PowerPoint stand-in, which counts the application instances still running.
    /// </summary>
    public class PowerPointTests
    {
        [Fact]
        public void OpenLeavesOnlyTheCurrentApplicationRunning()
        {
            string file = Path.GetFullPath(Path.Combine("Data", "Slides.pptx"));
            int running = PowerPoint.Application.Running;
            var ocx = new PPTOCX();

            Assert.True(ocx.Open(file));
            Assert.True(ocx.Open(file));
            Assert.False(ocx.Open(Path.GetFullPath(Path.Combine("Data", "Missing.pptx"))));

            // Three Open calls must leave exactly one more application than before, and the failed
            // third call must keep the first file's name and its single slide.
            Assert.Equal(running + 1, PowerPoint.Application.Running);
            Assert.Equal(file, ocx.FileName);
            Assert.Equal(1, ocx.SlideCount);
        }
    }
}
