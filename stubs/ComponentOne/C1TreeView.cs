// Stand-in for ComponentOne's C1.Silverlight.C1TreeView, C1TreeViewItem, C1HierarchicalPresenter
// and SourcedEventArgs: a tree of items with headers. The user act is UserClick on an item: it
// becomes the tree's SelectedItem and the tree raises ItemClick.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class SourcedEventArgs : EventArgs
    {
        public SourcedEventArgs(object source) { Source = source; }
        public object Source { get; private set; }
    }

    /// <summary>An item with a header and child items.</summary>
    public class C1HierarchicalPresenter : HeaderedItemsControl
    {
    }

    public class C1TreeViewItem : C1HierarchicalPresenter
    {
        public bool IsExpanded { get; set; }

        public void Expand() { IsExpanded = true; }

        private C1TreeView OwnerTree()
        {
            for (FrameworkElement p = Parent as FrameworkElement; p != null; p = p.Parent as FrameworkElement)
            {
                C1TreeView tv = p as C1TreeView;
                if (tv != null) return tv;
            }
            return null;
        }

        /// <summary>The user clicks the item: it is selected in its tree, which raises ItemClick.</summary>
        public override void UserClick()
        {
            base.UserClick();
            C1TreeView tv = OwnerTree();
            if (tv != null) tv.Click(this);
        }
    }

    public class C1TreeView : ItemsControl
    {
        public object SelectedItem { get; private set; }

        public event EventHandler<SourcedEventArgs> ItemClick;

        internal void Click(C1TreeViewItem item)
        {
            SelectedItem = item;
            if (ItemClick != null) ItemClick(this, new SourcedEventArgs(item));
        }
    }
}
