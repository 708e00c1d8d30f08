// Stand-in for ComponentOne's C1.Silverlight.C1Window: a window holding one content. Show and
// ShowModal open it (Loaded), Close closes it (Unloaded, then Closed). No chrome, no layout.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1Window : HeaderedContentControl
    {
        public C1Window()
        {
            IsResizable = true;
        }

        public double HeaderFontSize { get; set; }
        public bool IsResizable { get; set; }
        private bool isOpen;

        public event EventHandler Closed;

        /// <summary>Nothing is laid out, so there is nothing to move.</summary>
        public void CenterOnScreen() { }

        public void Show()
        {
            if (isOpen) return;
            isOpen = true;
            OpenWindows.Open(this);
        }

        /// <summary>Opens the window like Show; the caller goes on at once, as in Silverlight.</summary>
        public void ShowModal()
        {
            Show();
        }

        public void Close()
        {
            if (!isOpen) return;
            isOpen = false;
            OpenWindows.Close(this);
            if (Closed != null) Closed(this, EventArgs.Empty);
        }
    }
}
