// Stand-in for the GIS client's Zondy.MapGIS.CIVClient map: Map (layers, extent, a linear
// map-to-screen transform over its size, zooming and panning that change the extent at once and
// raise ExtentChanging and ExtentChanged when the dispatcher next runs), the layer types (graphics
// layers keep their graphics; dynamic map-service layers hold the sub-layer list the host gives
// them), Graphic, ExtentEventArgs and FeatureLayer with
// FeatureLayerField, the data contract of a layer's description (<MapServiceUrl>/<layerId>?f=json).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;

namespace Zondy.MapGIS.CIVClient
{
    public class ExtentEventArgs : EventArgs
    {
        public ExtentEventArgs(Envelope oldExtent, Envelope newExtent) { OldExtent = oldExtent; NewExtent = newExtent; }
        public Envelope OldExtent { get; private set; }
        public Envelope NewExtent { get; private set; }
    }

    /// <summary>
    /// The map. Screen x grows to the right from Extent.XMin, screen y grows downwards from
    /// Extent.YMax, one pixel being Resolution map units. Extents are widened to the map's aspect.
    /// </summary>
    public class Map : FrameworkElement
    {
        public delegate void RotationChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);

        /// <summary>A mouse event on the map, at a map point.</summary>
        public class MouseEventArgs : EventArgs
        {
            public MouseEventArgs(MapPoint mapPoint) { MapPoint = mapPoint; }
            public MapPoint MapPoint { get; private set; }
        }

        private Envelope extent;

        public Map()
        {
            Layers = new LayerCollection();
        }

        public LayerCollection Layers { get; private set; }

        /// <summary>The extent the map started with (the first one it was given).</summary>
        public Envelope initalExtent { get; set; }

        /// <summary>The extent shown. The host sets the first one; setting it raises no events.</summary>
        public Envelope Extent
        {
            get { return extent; }
            set
            {
                extent = Fit(value);
                if (initalExtent == null) initalExtent = extent;
            }
        }

        /// <summary>Where the left button last went down on the map (screen point).</summary>
        public Point mouseDownPosition { get; internal set; }

        /// <summary>Map units per pixel.</summary>
        public double Resolution
        {
            get { return extent == null || ActualWidth <= 0 ? 0 : (extent.XMax - extent.XMin) / ActualWidth; }
        }

#pragma warning disable 67 // the map stand-in is never rotated
        public event RotationChangedEventHandler RotationChanged;
#pragma warning restore 67
        public event EventHandler<ExtentEventArgs> ExtentChanging;
        public event EventHandler<ExtentEventArgs> ExtentChanged;

        public Point MapToScreen(MapPoint point)
        {
            double r = Resolution;
            if (r <= 0) return new Point(0, 0);
            return new Point((point.X - extent.XMin) / r, (extent.YMax - point.Y) / r);
        }

        public MapPoint ScreenToMap(Point point)
        {
            double r = Resolution;
            if (extent == null) return new MapPoint(point.X, point.Y);
            return new MapPoint(extent.XMin + point.X * r, extent.YMax - point.Y * r);
        }

        /// <summary>Shows the geometry's extent (a point: centres on it).</summary>
        public void ZoomTo(global::Zondy.MapGIS.CIVClient.Geometry.Geometry geometry)
        {
            Envelope e = geometry == null ? null : geometry.Extent;
            if (e == null) return;
            if (e.XMax - e.XMin <= 0 && e.YMax - e.YMin <= 0) { PanTo(new MapPoint(e.XMin, e.YMin)); return; }
            ChangeExtent(Fit(new Envelope(e.XMin, e.YMin, e.XMax, e.YMax)));
        }

        /// <summary>Keeps the centre and shows the given map units per pixel.</summary>
        public void ZoomToResolution(double resolution)
        {
            if (extent == null || resolution <= 0) return;
            double cx = (extent.XMin + extent.XMax) / 2, cy = (extent.YMin + extent.YMax) / 2;
            double hw = ActualWidth * resolution / 2, hh = ActualHeight * resolution / 2;
            ChangeExtent(new Envelope(cx - hw, cy - hh, cx + hw, cy + hh));
        }

        /// <summary>Centres the map on the point, keeping the scale.</summary>
        public void PanTo(MapPoint point)
        {
            if (extent == null || point == null) return;
            double hw = (extent.XMax - extent.XMin) / 2, hh = (extent.YMax - extent.YMin) / 2;
            ChangeExtent(new Envelope(point.X - hw, point.Y - hh, point.X + hw, point.Y + hh));
        }

        /// <summary>The extent changes at once; ExtentChanging and ExtentChanged come when the dispatcher next runs, once the change has settled.</summary>
        private void ChangeExtent(Envelope next)
        {
            ExtentEventArgs e = new ExtentEventArgs(extent, next);
            extent = next;
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(() =>
            {
                if (ExtentChanging != null) ExtentChanging(this, e);
                if (ExtentChanged != null) ExtentChanged(this, e);
            });
        }

        /// <summary>The envelope widened (about its centre) to the map's width:height.</summary>
        private Envelope Fit(Envelope e)
        {
            if (e == null || ActualWidth <= 0 || ActualHeight <= 0) return e;
            double w = e.XMax - e.XMin, h = e.YMax - e.YMin;
            double r = Math.Max(w / ActualWidth, h / ActualHeight);
            double cx = (e.XMin + e.XMax) / 2, cy = (e.YMin + e.YMax) / 2;
            double hw = ActualWidth * r / 2, hh = ActualHeight * r / 2;
            return new Envelope(cx - hw, cy - hh, cx + hw, cy + hh);
        }
    }

    public abstract class Layer : DependencyObject
    {
        public string ID { get; set; }
    }

    /// <summary>The map's layers; the string indexer finds a layer by ID (null when none has it).</summary>
    public class LayerCollection : ObservableCollection<Layer>
    {
        public Layer this[string id]
        {
            get
            {
                foreach (Layer l in this) if (l.ID == id) return l;
                return null;
            }
        }
    }

    public class Graphic : DependencyObject
    {
        public Graphic() { Attributes = new Dictionary<string, object>(); }

        public global::Zondy.MapGIS.CIVClient.Geometry.Geometry Geometry { get; set; }
        public Symbol Symbol { get; set; }
        public Dictionary<string, object> Attributes { get; private set; }
        internal int ZIndex;

        public void SetZIndex(int index) { ZIndex = index; }
    }

    public class GraphicCollection : ObservableCollection<Graphic> { }

    public class GraphicsLayer : Layer
    {
        public GraphicsLayer() { Graphics = new GraphicCollection(); }

        public GraphicCollection Graphics { get; private set; }

        public void ClearGraphics() { Graphics.Clear(); }
    }

    /// <summary>A sub-layer of a map-service layer.</summary>
    public class LayerInfo
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool DefaultVisibility { get; set; }
    }

    /// <summary>A layer drawn by the map service; Layers lists its sub-layers (given by the host).</summary>
    public class MapGISDynamicMapServiceLayer : Layer
    {
        public MapGISDynamicMapServiceLayer() { Layers = new LayerInfo[0]; }
        public LayerInfo[] Layers { get; set; }
    }

    /// <summary>A map-service layer used for printing.</summary>
    public class MapGISPrintMapServiceLayer : MapGISDynamicMapServiceLayer { }

    /// <summary>A field of a feature layer: its name and its type name (STR_TYPE, INT_TYPE, DOUBLE_TYPE, DATE_TYPE …).</summary>
    [DataContract]
    public class FeatureLayerField
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }
    }

    /// <summary>
    /// A layer's description as the map service gives it at &lt;MapServiceUrl&gt;/&lt;layerId&gt;?f=json:
    /// {"id":3,"name":"阀门","geometryType":"point","fields":[{"name":"OID","type":"INT_TYPE"},…]}
    /// (geometryType: point, polyline or polygon).
    /// </summary>
    [DataContract]
    public class FeatureLayer
    {
        [DataMember(Name = "id")]
        public int ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "geometryType")]
        public string GeometryType { get; set; }

        [DataMember(Name = "fields")]
        public List<FeatureLayerField> Fields { get; set; }
    }
}
