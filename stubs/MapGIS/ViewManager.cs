// Stand-in for the GIS host's MapGISClientControl.ViewManager (the host's view: it shows modules'
// controls in popup boxes and lends them the map's draw tool), PopupBoxEffect and DrawEventType.
// OpenModalPopupBox(1) puts the control into a GDev.PopupBox.BoxPage (sized like the view, or as
// given), sets the control's Tag to the box, opens the box (Loaded) and returns it. Nothing is
// animated: the effect is only kept.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GDev.PopupBox;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Symbols;

namespace MapGISClientControl
{
    public enum PopupBoxEffect
    {
        None, Center, DoubleCurtain, FadeWhiteDown, FlyDown, FlyInCenter, FlyInTop, GrowFromTopLeft,
        MaterialDesign, ScanVertical, SlideLeft, 从中间放大显示,
    }

    /// <summary>When a draw handler runs; Complete and Completed are the same.</summary>
    public enum DrawEventType { DrawBegined = 0, DrawSingleCompleted = 1, Completed = 2, Complete = 2 }

    public class ViewManager : FrameworkElement
    {
        private readonly Grid layoutRoot = new Grid();
        private readonly List<KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>> drawEvents = new List<KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>>();
        private Draw drawEventsOwner;

        /// <summary>A view over the map; its draw tool draws on that map.</summary>
        public ViewManager(Map map)
        {
            AttachChild(layoutRoot);
            DrawObject = new Draw(map);
            LineSymbol = new CartographicLineSymbol { Color = new SolidColorBrush(Colors.Red), Width = 2 };
            FillSymbol = new SimpleFillSymbol { Fill = new SolidColorBrush(Color.FromArgb(0x44, 0, 0, 0xFF)), BorderBrush = new SolidColorBrush(Colors.Red), BorderThickness = 2 };
        }

        public FrameworkElement LayoutRoot { get { return layoutRoot; } }
        public Draw DrawObject { get; private set; }
        public Symbol LineSymbol { get; private set; }
        public Symbol FillSymbol { get; private set; }

        public BoxPage OpenModalPopupBox(UIElement content, string title, bool option, PopupBoxEffect effect)
        {
            return Open(content, title, ActualWidth, ActualHeight);
        }

        public BoxPage OpenModalPopupBox1(UIElement content, string title, bool option, PopupBoxEffect effect, int width, int height)
        {
            return Open(content, title, width, height);
        }

        private static BoxPage Open(UIElement content, string title, double width, double height)
        {
            BoxPage box = new BoxPage { Title = title, Width = width, Height = height };
            FrameworkElement fe = content as FrameworkElement;
            if (fe != null) fe.Tag = box;
            box.Content = content;
            box.Open();
            return box;
        }

        /// <summary>Has the draw tool call the handler at that point of a drawing (until RemoveDrawEvent).</summary>
        public void AddDrawEvent(Draw draw, EventHandler<DrawEventArgs> handler, DrawEventType type)
        {
            if (draw == null || handler == null) return;
            if (drawEventsOwner != null && drawEventsOwner != draw) RemoveDrawEvent();
            drawEventsOwner = draw;
            draw.AddHandler(type, handler);
            drawEvents.Add(new KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>(type, handler));
        }

        /// <summary>Takes away every draw handler added through this view manager.</summary>
        public void RemoveDrawEvent()
        {
            if (drawEventsOwner != null)
                foreach (KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>> h in drawEvents) drawEventsOwner.RemoveHandler(h.Key, h.Value);
            drawEvents.Clear();
            drawEventsOwner = null;
        }
    }
}
