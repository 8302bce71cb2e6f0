/*
 * Exercises SlideGroupList and related model types: entity unescaping, neighbour lookup among
 * groups, the update event, a group's index in the static AllSlideGroups list, and copying a
 * transition.
 */
using System;
using LiveMixApplication;
using Xunit;

namespace Presenter.Tests
{
    /// <summary>
    /// The parts of the script model that Mono can load: MediaSlide and RenderBlock need WPF
    /// (RenderBlock has WPF value-type fields), so slides, blocks and the playlist file are left out.
    /// </summary>
    public class SlideGroupListTests
    {
        [Fact]
        public void XmlUnescapeTurnsEntitiesIntoCharacters()
        {
            // Named entities, decimal references such as &#65; and hex references such as &#x42;
            // all become characters, including the non-ASCII Ω from &#937;.
            Assert.Equal("Rock & Roll <live> \"A\" 'B' Ω", SlideGroupList.XMLUnescape("Rock &amp; Roll &lt;live&gt; &quot;&#65;&quot; &apos;&#x42;&apos; &#937;"));
            // An entity missing its semicolon and an unknown name such as &nbsp; are left as
            // written.
            Assert.Equal("Tom &amp Jerry &nbsp;", SlideGroupList.XMLUnescape("Tom &amp Jerry &nbsp;"));
            // Unescaping is a single pass, so &amp;lt; becomes &lt; and is not decoded again into
            // <.
            Assert.Equal("&lt;", SlideGroupList.XMLUnescape("&amp;lt;"));
        }

        [Fact]
        public void GroupsKnowTheirNeighboursAndNoneAtTheEnds()
        {
            var list = new SlideGroupList();
            var a = new SlideGroup();
            var b = new SlideGroup();
            var c = new SlideGroup();
            list.Add(a);
            list.Add(b);
            list.Add(c);

            Assert.Same(b, list.GetNextSlideGroup(a));
            Assert.Same(c, list.GetNextSlideGroup(b));
            Assert.Null(list.GetNextSlideGroup(c));
            Assert.Same(b, list.GetPrevSlideGroup(c));
            Assert.Null(list.GetPrevSlideGroup(a));
            // A group that was never added has no neighbours, so the lookup gives null rather than
            // throwing.
            Assert.Null(list.GetNextSlideGroup(new SlideGroup()));
        }

        [Fact]
        public void DoUpdateRaisesTheListUpdate()
        {
            var list = new SlideGroupList();
            string seen = null;
            list.SlideGroupListUpdated += (sender, e) => seen = e.Value;

            // The string passed to DoUpdate arrives as e.Value in SlideGroupListUpdated handlers.
            list.DoUpdate("Undo");

            Assert.Equal("Undo", seen);
        }

        [Fact]
        public void GroupIndexIsItsPlaceInTheProgramsList()
        {
            var group = new SlideGroup();
            // AllSlideGroups is static and shared, so it is cleared before and after the test; the
            // assembly setting in StartTests.cs runs tests one at a time, so no other test sees it
            // mid-change.
            SlideGroupList.AllSlideGroups.Clear();
            SlideGroupList.AllSlideGroups.Add(new SlideGroup());
            SlideGroupList.AllSlideGroups.Add(group);
            try
            {
                Assert.Equal(1, group.Index);
                // A group not in AllSlideGroups reports -1.
                Assert.Equal(-1, new SlideGroup().Index);
            }
            finally
            {
                SlideGroupList.AllSlideGroups.Clear();
            }
        }

        [Fact]
        public void TransitionCopyIsANewObjectWithTheSameTime()
        {
            // None is the zero value of Directions, so a default Directions value means no
            // direction.
            Assert.Equal(0, (int)Transition.Directions.None);

            var fade = new Fade(1200);
            Transition copy = fade.MakeCopy();
            Assert.NotSame(fade, copy);
            Assert.Equal(1200, copy.TransitionTime);
            // A Fade offers no directions, and the copy has an empty list rather than null.
            Assert.Empty(copy.AvailableDirections);
        }
    }
}
