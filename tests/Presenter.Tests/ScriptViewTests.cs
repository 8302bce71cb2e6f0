/*
 * Checks that mouse-wheel messages passed to WndProcEvent reach the grid's own wheel handling,
 * both on a LiveMixGrid and when forwarded from a ScriptView. It also uses reflection to confirm
 * that each context menu item is wired to its own Click handler. Wheel messages are built by hand
 * and fed in directly. Pump drains the message queue so that layout and scrolling settle before
 * offsets are read.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    // ScriptView and LiveMixGrid load under Mono (no WPF member is touched until a slide is).
    public class ScriptViewTests
    {
        const int WM_MOUSEWHEEL = 0x20A;

        /// <summary>
        /// The lParam packs the pointer position, with y in the high word and x in the low word,
        /// here (50,50) in screen coordinates.
        /// </summary>
        static Message WheelDown(IntPtr hWnd)
        {
            // One notch down: the high word of wParam is -120.
            return Message.Create(hWnd, WM_MOUSEWHEEL, new IntPtr(unchecked((int)0xFF880000)), new IntPtr((50 << 16) | 50));
        }

        /// <summary>
        /// Ten DoEvents passes let queued layout, paint and scroll messages run before the test
        /// reads grid state.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
        }

        [Fact]
        public void GridWndProcEventRunsTheDataGridViewWheelHandling()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(300, 200) })
            {
                // AllowUserToAddRows is off, so the grid holds only the 60 added rows, which
                // overflow the 300x200 form and make vertical scrolling possible.
                var grid = new LiveMixGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                grid.Columns.Add("Text", "Text");
                grid.Rows.Add(60);
                form.Controls.Add(grid);
                form.Show();
                Pump();
                int wheelDelta = 0;
                grid.MouseWheel += (s, e) => wheelDelta = e.Delta;
                // The grid must start at the top, so any later offset comes from the wheel
                // message.
                Assert.Equal(0, grid.VerticalScrollingOffset);

                var m = WheelDown(grid.Handle);
                // The message goes straight to WndProcEvent rather than through the window's
                // queue, so both the MouseWheel event and the scroll come from this call.
                grid.WndProcEvent(ref m);
                Pump();

                Assert.Equal(-120, wheelDelta);
                // One notch down must move the view down by some amount; the exact offset depends
                // on row height and wheel settings, so only its sign is checked.
                Assert.True(grid.VerticalScrollingOffset > 0);
            }
        }

        [Fact]
        public void ScriptViewIsBuiltAndForwardsTheWheelToItsGrid()
        {
            // Not shown: painting a slide row reaches RenderBlock, which Mono cannot load.
            using (var view = new ScriptView())
            {
                Assert.NotNull(view.Grid);
                Assert.Equal(3, view.Grid.Columns.Count);
                Assert.Same(view.mnuContext, view.Grid.ContextMenuStrip);
                int wheelDelta = 0;
                view.Grid.MouseWheel += (s, e) => wheelDelta = e.Delta;

                // The message is addressed to the view's handle, yet the delta must arrive on the
                // grid's MouseWheel event.
                var m = WheelDown(view.Handle);
                view.WndProcEvent(ref m);

                Assert.Equal(-120, wheelDelta);
            }
        }

        static string ClickHandlerName(ToolStripItem item)
        {
            // The Click handlers sit in the component's event list under a static key whose
            // name differs between runtimes ("ClickEvent" in Mono, "EventClick" in .NET).
            FieldInfo key = typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic)
                ?? typeof(ToolStripItem).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic);
            // Component.Events is a non-public property holding an EventHandlerList, so it is read
            // here through reflection.
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item, null);
            Delegate handler = events[key.GetValue(null)];
            // Returns the handler method's name, or null when the item has no Click handler.
            return handler == null ? null : handler.Method.Name;
        }

        [Theory]
        [InlineData("mnuCopySlides", "mnuCopy_Click")]
        [InlineData("mnuDeleteSlide", "mnuDeleteSlide_Click")]
        [InlineData("mnuImportGraphics", "mnuImportGraphics_Click")]
        public void ContextMenuItemsRunTheirOwnHandlers(string itemName, string handlerName)
        {
            using (var view = new ScriptView())
            {
                // Menu item fields are looked up by name whether public or not, so the test fails
                // if a field is renamed.
                var item = (ToolStripItem)typeof(ScriptView).GetField(itemName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(view);
                Assert.Equal(handlerName, ClickHandlerName(item));
            }
        }
    }
}
