// Stand-in for the GIS host's MapGISClientControl.BaseToolBar (what the host's map toolbar shares:
// the map, its draw layer and draw tool, the view manager, the scale bar), ScaleBar, MapToolBar,
// DragFrameworkElement. The host (or a test) sets DrawMap, BaseViewManager and BaseScaleBar; the
// map holds the graphics layers "patrolTraceLayer", "patrolTimeLayer" and "drawLayer".
using System.Windows;
using System.Windows.Controls;
using Zondy.MapGIS.CIVClient;

namespace MapGISClientControl
{
    public static class BaseToolBar
    {
        public static Map DrawMap { get; set; }
        public static ViewManager BaseViewManager { get; set; }
        public static ScaleBar BaseScaleBar { get; set; }

        /// <summary>The map's graphics layer "drawLayer".</summary>
        public static GraphicsLayer DrawLayer
        {
            get { return DrawMap == null ? null : DrawMap.Layers["drawLayer"] as GraphicsLayer; }
        }

        /// <summary>The view manager's draw tool.</summary>
        public static Draw DrawObject
        {
            get { return BaseViewManager == null ? null : BaseViewManager.DrawObject; }
        }
    }

    /// <summary>The map's scale bar: ScaleValue is the scale denominator (1 : ScaleValue) at 96 dpi, map units in metres.</summary>
    public class ScaleBar
    {
        private readonly Map map;

        public ScaleBar(Map map) { this.map = map; }

        public double ScaleValue { get { return map.Resolution * 96 / 0.0254; } }
    }

    /// <summary>The host's map toolbar.</summary>
    public static class MapToolBar
    {
        /// <summary>While true, the toolbar's clear tool leaves the graphics alone.</summary>
        public static bool NoClear { get; set; }
    }

    /// <summary>Places elements that the user may drag over the map canvas.</summary>
    public static class DragFrameworkElement
    {
        public static void SetLeft(UIElement element, double left) { Canvas.SetLeft(element, left); }
        public static void SetTop(UIElement element, double top) { Canvas.SetTop(element, top); }
    }
}
