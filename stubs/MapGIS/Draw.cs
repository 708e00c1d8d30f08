// Stand-in for the GIS client's drawing tool (Zondy.MapGIS.CIVClient: Draw, DrawMode,
// DrawEventArgs). Drawing a shape on the map is the user's act: UserDraw(geometry) draws it with the
// tool (when enabled), raising what the tool raises while the user draws: DrawBegined at the first
// point (the map's mouseDownPosition is that point on screen), DrawSingleCompleted after each further
// vertex with the shape drawn so far, and Completed with the whole shape.
using System;
using System.Collections.Generic;
using System.Linq;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient.Geometry;

namespace Zondy.MapGIS.CIVClient
{
    public enum DrawMode { FreeHandPoint = 0, Line = 1, Polygon = 2, Rectangle = 3 }

    public class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(global::Zondy.MapGIS.CIVClient.Geometry.Geometry geometry) { Geometry = geometry; }
        public global::Zondy.MapGIS.CIVClient.Geometry.Geometry Geometry { get; private set; }
    }

    public class Draw
    {
        private readonly List<KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>> handlers = new List<KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>>();

        public Draw(Map map) { Map = map; }

        internal Map Map { get; private set; }
        public bool IsEnabled { get; set; }
        public DrawMode DrawMode { get; set; }

        /// <summary>Starts drawing: the tool is enabled.</summary>
        public void Activate() { IsEnabled = true; }

        /// <summary>Stops drawing: the tool is disabled.</summary>
        public void Deactivate() { IsEnabled = false; }

        internal void AddHandler(DrawEventType type, EventHandler<DrawEventArgs> handler)
        {
            handlers.Add(new KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>>(type, handler));
        }

        internal void RemoveHandler(DrawEventType type, EventHandler<DrawEventArgs> handler)
        {
            int i = handlers.FindIndex(h => h.Key == type && h.Value == handler);
            if (i >= 0) handlers.RemoveAt(i);
        }

        /// <summary>
        /// The user draws the shape on the map (a MapPoint, Polyline, Polygon or Envelope, in map
        /// coordinates). Returns false, drawing nothing, when the tool is not enabled.
        /// </summary>
        public bool UserDraw(global::Zondy.MapGIS.CIVClient.Geometry.Geometry shape)
        {
            if (!IsEnabled || shape == null) return false;
            Polyline line = shape as Polyline;
            Polygon area = shape as Polygon;
            List<MapPoint> points = line != null ? line.Paths.SelectMany(p => p).ToList()
                : area != null ? area.Rings.SelectMany(r => r).ToList()
                : shape is MapPoint ? new List<MapPoint> { (MapPoint)shape }
                : shape.Extent == null ? new List<MapPoint>() : new List<MapPoint> { new MapPoint(shape.Extent.XMin, shape.Extent.YMax) };
            if (points.Count > 0)
            {
                Press(points[0]);
                Raise(DrawEventType.DrawBegined, points[0]);
            }
            if (line != null || area != null)
            {
                PointCollection sofar = new PointCollection();
                for (int i = 0; i < points.Count; i++)
                {
                    sofar.Add(points[i]);
                    if (i == 0) continue;
                    Press(points[i]);
                    PointCollection copy = new PointCollection();
                    foreach (MapPoint p in sofar) copy.Add(p);
                    global::Zondy.MapGIS.CIVClient.Geometry.Geometry partial;
                    if (line != null) { Polyline pl = new Polyline(); pl.Paths.Add(copy); partial = pl; }
                    else { Polygon pg = new Polygon(); pg.Rings.Add(copy); partial = pg; }
                    Raise(DrawEventType.DrawSingleCompleted, partial);
                }
            }
            Raise(DrawEventType.Completed, shape);
            return true;
        }

        private void Press(MapPoint p)
        {
            if (Map != null) Map.mouseDownPosition = Map.MapToScreen(p);
        }

        private void Raise(DrawEventType type, global::Zondy.MapGIS.CIVClient.Geometry.Geometry geometry)
        {
            DrawEventArgs e = new DrawEventArgs(geometry);
            foreach (KeyValuePair<DrawEventType, EventHandler<DrawEventArgs>> h in handlers.ToArray())
                if (h.Key == type) h.Value(this, e);
        }
    }
}
