/*
 * Tests of a wizard dialog. The first test tracks page selection, Next/Back enabled state and the
 * order of selection events as pages are added, removed and clicked through. The second test shows
 * the dialog and checks that every return to the first page activates it the same number of times.
 * The third test checks that a pane reaches its dialog and Next button only while it is the
 * selected page, and that the next page activates once the dispatcher runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Xunit;

namespace K9PatrolManage.Tests
{
    /// <summary>The wizard's page selection, and a page finding its dialog through the element tree.</summary>
    public class WizardDialogTests
    {
        /// <summary>
        /// Counts OnActivating calls so that activations can be compared across page switches.
        /// </summary>
        class CountingPane : ContentPane
        {
            public int Activations;
            protected override void OnActivating() { Activations++; }
        }

        [Fact]
        public void SelectionFollowsPagesAndButtons()
        {
            var dlg = new WizardDialog();
            var next = (Button)dlg.FindName("_btnNext");
            var back = (Button)dlg.FindName("_btnBack");
            var events = new List<string>();
            // Both handlers read SelectedPageIndex when they run, so "changing 1" means the index
            // has already moved when the changing event fires.
            dlg.SelectedPageChanging += (s, e) => events.Add("changing " + dlg.SelectedPageIndex);
            dlg.SelectedPageChanged += (s, e) => events.Add("changed " + dlg.SelectedPageIndex);

            // Adding pages selects the first one and raises no selection events, as the empty
            // events list shows.
            var pages = new[] { new ContentPane(), new ContentPane(), new ContentPane() };
            foreach (var p in pages) dlg.Pages.Add(p);
            Assert.Equal(0, dlg.SelectedPageIndex);
            Assert.Same(pages[0], dlg.SelectedPage);
            Assert.True(next.IsEnabled);
            Assert.False(back.IsEnabled);
            Assert.Empty(events);

            // Two clicks move from 0 to 1 to 2. On the last page Next is disabled and Back is
            // enabled.
            next.UserClick();
            next.UserClick();
            Assert.Same(pages[2], dlg.SelectedPage);
            Assert.False(next.IsEnabled);
            Assert.True(back.IsEnabled);
            Assert.Equal(new[] { "changing 1", "changed 1", "changing 2", "changed 2" }, events);

            // Removing the selected last page moves the selection back to index 1. That page is
            // now last, so Next stays disabled.
            dlg.Pages.Remove(pages[2]);
            Assert.Equal(1, dlg.SelectedPageIndex);
            Assert.Same(pages[1], dlg.SelectedPage);
            Assert.False(next.IsEnabled);

            // Adding and then removing a single page leaves the list empty, which gives index -1,
            // a null page and both buttons disabled.
            dlg.Pages.Clear();
            dlg.Pages.Add(pages[0]);
            dlg.Pages.Remove(pages[0]);
            Assert.Equal(-1, dlg.SelectedPageIndex);
            Assert.Null(dlg.SelectedPage);
            Assert.False(next.IsEnabled);
            Assert.False(back.IsEnabled);
        }

        [Fact]
        public void PaneShownAgainIsActivatedAsBefore()
        {
            var dlg = new WizardDialog();
            var first = new CountingPane();
            dlg.Pages.Add(first);
            dlg.Pages.Add(new CountingPane());
            var next = (Button)dlg.FindName("_btnNext");
            var back = (Button)dlg.FindName("_btnBack");
            dlg.ShowModal();
            try
            {
                var activations = new List<int>();
                // Three round trips. The count is taken after the second page's queued work has
                // run, so each difference counts only the activations from going Back.
                for (int i = 0; i < 3; i++)
                {
                    next.UserClick();
                    ModuleHost.RunQueued("second page");
                    int before = first.Activations;
                    back.UserClick();
                    ModuleHost.RunQueued("first page");
                    activations.Add(first.Activations - before);
                }
                // Each return to the first page activates it as often as the first return did.
                Assert.Equal(new[] { activations[0], activations[0], activations[0] }, activations);
            }
            finally { dlg.Close(); }
        }

        [Fact]
        public void PaneFindsItsDialogWhileShown()
        {
            var dlg = new WizardDialog();
            var first = new CountingPane();
            var second = new CountingPane();
            dlg.Pages.Add(first);
            dlg.Pages.Add(second);
            // Before showing, only the selected first page is in the tree, so the second page
            // finds no dialog.
            Assert.Same(dlg, first.WizardDialog);
            Assert.Null(second.WizardDialog);
            Assert.Same(dlg.FindName("_btnNext"), first.ButtonNext);

            dlg.ShowModal();
            try
            {
                // Showing the dialog activates the selected page exactly once.
                Assert.Equal(1, first.Activations);
                first.ButtonNext.UserClick();
                Assert.Same(dlg, second.WizardDialog);
                Assert.Null(first.WizardDialog);
                // The first page still hears the dialog's events but has left the tree, so it is not activated again.
                Assert.Equal(1, first.Activations);
                // It is loaded (and activated) when the dispatcher next runs, as after Silverlight's layout pass.
                Assert.True(System.Windows.Threading.Dispatcher.RunUntil(() => second.Activations > 0, TimeSpan.FromSeconds(5)));
            }
            finally { dlg.Close(); }
        }
    }
}
