// Stand-in for the GIS client's Zondy.MapGIS.CIVClient.Symbols: how a graphic is drawn (kept, not
// drawn): marker, picture, line, fill and text symbols.
using System;
using System.Windows;
using System.Windows.Media;

namespace Zondy.MapGIS.CIVClient.Symbols
{
    public abstract class Symbol : DependencyObject { }

    public class SimpleMarkerSymbol : Symbol
    {
        public SimpleMarkerSymbol() { Color = new SolidColorBrush(Colors.Red); Size = 8; }
        public Brush Color { get; set; }
        public double Size { get; set; }
    }

    public class PictureMarkerSymbol : Symbol { }

    public abstract class LineSymbol : Symbol
    {
        protected LineSymbol() { Color = new SolidColorBrush(Colors.Black); Width = 1; }
        public Brush Color { get; set; }
        public double Width { get; set; }
    }

    public class CartographicLineSymbol : LineSymbol { }

    public abstract class FillSymbol : Symbol
    {
        public Brush Fill { get; set; }
        public Brush BorderBrush { get; set; }
        public double BorderThickness { get; set; }
    }

    public class SimpleFillSymbol : FillSymbol { }

    public class TextSymbol : Symbol
    {
        public TextSymbol() { FontSize = 11; Text = ""; }
        public FontFamily FontFamily { get; set; }
        public Brush Foreground { get; set; }
        public double FontSize { get; set; }
        public string Text { get; set; }
    }
}
