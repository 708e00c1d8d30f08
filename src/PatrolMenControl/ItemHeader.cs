/*
 * Builds a tree-node header as a horizontal panel: a checkbox sits to the left of a text label.
 * The checkbox starts collapsed, so ShowCheckBox must be set to true before users can see or tick
 * it. The panel also stores a layer id, a parent id and a reference to a C1TreeViewItem, but never
 * reads them itself. Callers fill these in and read them back later.
 */
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;

namespace K9PatrolManage.PatrolMenControl
{
    /// <summary>
    /// 树节点自定义项头：添加复选配，并用stackpanel包装(Item's definid header include a checkbox and a stackpanel contains a checkbox and a textblock) 
    /// </summary>
    public class ItemHeader : StackPanel
    {
        private CheckBox _headerCheckBox;
        private TextBlock _headerTextBlock;
        C1TreeViewItem treeViewItem;
        /// <summary>
        /// Starting values of -2 and -1 hold until a caller assigns ParentID or LayerID. Code that
        /// reads them should allow for these values on headers that were never filled in.
        /// </summary>
        private int parentID = -2;
        private int layerID = -1;

        public ItemHeader()
        {
            _headerCheckBox = new CheckBox();
            // Collapsed takes up no layout space, so a header without a checkbox shows only its
            // text with no gap in front.
            _headerCheckBox.Visibility = Visibility.Collapsed;

            _headerTextBlock = new TextBlock();
            _headerTextBlock.FontSize = 12;

            Orientation = Orientation.Horizontal;
            // Children are added checkbox first, and the panel is horizontal, so the box always
            // renders to the left of the label.
            this.Children.Add(_headerCheckBox);
            this.Children.Add(_headerTextBlock);
        }

        /// <summary>
        /// 复选框（CheckBox）
        /// </summary>
        public CheckBox HeaderCheckBox
        {
            get { return _headerCheckBox; }
            // Assigning here swaps only the field. The panel's Children still hold the box added
            // in the constructor, while ShowCheckBox and IsChecked then act on the new box.
            set { _headerCheckBox = value; }
        }

        /// <summary>
        /// 是否显示复选框（Weather its CheckBox should Show）
        /// </summary>
        public bool ShowCheckBox
        {
            get
            {
                return _headerCheckBox.Visibility == Visibility.Visible;
            }
            set
            {
                if (value == true)
                {
                    _headerCheckBox.Visibility = Visibility.Visible;
                }
                else
                {
                    _headerCheckBox.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 返回是否选中复选配
        /// </summary>
        public bool IsChecked
        {
            get
            {
                // The cast from bool? needs a value. If the checkbox is in its null
                // (indeterminate) state, the cast throws InvalidOperationException.
                return (bool)_headerCheckBox.IsChecked;
            }
        }

        /// <summary>
        /// 节点标签
        /// </summary>
        public string Text
        {
            get { return _headerTextBlock.Text; }
            set
            {
                _headerTextBlock.Text = value;
            }
        }

        /// <summary>
        /// 图层Layer_ID
        /// </summary>
        public int LayerID
        {
            get
            {
                return layerID;
            }
            set
            {
                layerID = value;
            }
        }

        /// <summary>
        /// 父级TreeViewItem
        /// </summary>
        public int ParentID
        {
            get
            {
                return parentID;
            }
            set
            {
                parentID = value;
            }
        }

        /// <summary>
        /// 当前的C1TreeViewItem
        /// </summary>
        public C1TreeViewItem self
        {
            // Only stores the reference it is given; nothing in this class sets or uses it.
            get { return treeViewItem; }
            set { treeViewItem = value; }
        }
    }
}
