// Stand-in for ComponentOne's C1.Silverlight.C1TabControl, C1TabItem, C1DropDown and C1FilePicker.
// A tab control selects its first tab when it is shown (SelectionChanged); a drop-down holds a
// header and a content; the file picker's user act is UserClick, which opens an OpenFileDialog
// (answered through OpenFileDialog.ChooseNext) and keeps the files picked.
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace C1.Silverlight
{
    public class C1TabItem : HeaderedContentControl
    {
    }

    public class C1TabControl : Selector
    {
        public C1TabControl()
        {
            Loaded += (s, e) => { if (SelectedIndex < 0 && Items.Count > 0) SelectedIndex = 0; };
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
