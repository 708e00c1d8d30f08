// Stand-in for ComponentOne's C1.Silverlight.C1TabControl, C1TabItem, C1DropDown and C1FilePicker.
// A tab control selects its first tab when it is shown (SelectionChanged) and has only the selected
// tab's content in the tree; a drop-down holds a header and a content; the file picker's user act
// is UserClick, which opens an OpenFileDialog (answered through OpenFileDialog.ChooseNext) and
// keeps the files picked.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace C1.Silverlight
{
    /// <summary>A tab; its content is in the tree only while the tab is selected.</summary>
    public class C1TabItem : HeaderedContentControl
    {
        private bool shown;

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            if (!shown) DetachChild(newContent as UIElement);
        }

        /// <summary>Puts the content in the tree (loaded with this tab when it is loaded) or takes it out (unloaded).</summary>
        internal void Show(bool show)
        {
            shown = show;
            UIElement content = Content as UIElement;
            if (!show) DetachChild(content);
            else if (content != null && VisualTreeHelper.GetParent(content) == null) AttachChild(content);
        }
    }

    /// <summary>
    /// Selects its first tab when it is shown. Only the selected tab's content is in the tree: on a
    /// change the old tab's content leaves it (unloaded) and, as after Silverlight's layout pass, the
    /// new one's enters it when the dispatcher next runs (after the SelectionChanged handlers).
    /// </summary>
    public class C1TabControl : Selector
    {
        private bool shown;

        public C1TabControl()
        {
            Loaded += (s, e) => { if (SelectedIndex < 0 && Items.Count > 0) SelectedIndex = 0; shown = true; };
            Unloaded += (s, e) => shown = false;
            SelectionChanged += (s, e) =>
            {
                foreach (C1TabItem old in e.RemovedItems.OfType<C1TabItem>()) old.Show(false);
                foreach (C1TabItem added in e.AddedItems.OfType<C1TabItem>())
                {
                    if (!shown) added.Show(true);
                    else Dispatcher.CurrentDispatcher.BeginInvoke(() => { if (SelectedItem == added) added.Show(true); });
                }
            };
        }
    }

    public class C1DropDown : HeaderedContentControl
    {
        public bool IsDropDownOpen { get; set; }
    }

    public class C1FilePicker : Control
    {
        public bool Multiselect { get; set; }

        /// <summary>The files picked; null until the user has picked some.</summary>
        public IEnumerable<FileInfo> SelectedFiles { get; private set; }

        /// <summary>The user clicks the picker's browse button and picks files in the dialog it opens.</summary>
        public override void UserClick()
        {
            if (!IsEnabled) return;
            OpenFileDialog dialog = new OpenFileDialog { Multiselect = Multiselect };
            if (dialog.ShowDialog() == true) SelectedFiles = new List<FileInfo>(dialog.Files);
        }
    }
}
