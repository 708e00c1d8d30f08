// Stand-in for the GIS host's GDev.PopupBox.BoxPage: the popup box that the view manager shows a
// module's control in (its Content; the control's Tag is the box). Open (by the view manager)
// loads it; Close unloads it and raises CloseComplete. AddOperation puts a tool element (e.g. an
// export image) into the box's title bar.
using System;
using System.Windows;
using System.Windows.Controls;

namespace GDev.PopupBox
{
    public class BoxPage : ContentControl
    {
        private readonly StackPanel operations = new StackPanel { Orientation = Orientation.Horizontal };

        public BoxPage()
        {
            AttachChild(operations);
        }

        public string Title { get; set; }
        private bool isOpen;

        public event EventHandler CloseComplete;

        public void AddOperation(UIElement operation)
        {
            operations.Children.Add(operation);
        }

        internal void Open()
        {
            if (isOpen) return;
            isOpen = true;
            OpenWindows.Open(this);
        }

        public void Close()
        {
            if (!isOpen) return;
            isOpen = false;
            OpenWindows.Close(this);
            if (CloseComplete != null) CloseComplete(this, EventArgs.Empty);
        }
    }
}
