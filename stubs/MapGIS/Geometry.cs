// Stand-in for the GIS client's Zondy.MapGIS.CIVClient.Geometry: points, envelopes, polylines,
// polygons and multipoints in map coordinates, each with its extent (bounding envelope).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Zondy.MapGIS.CIVClient.Geometry
{
    public abstract class Geometry
    {
        /// <summary>The smallest envelope holding the geometry; null for an empty one.</summary>
        public Envelope Extent { get { return Envelope.Around(Vertices()); } }

        /// <summary>The geometry's points in drawing order.</summary>
        internal abstract IEnumerable<MapPoint> Vertices();
    }

    public class MapPoint : Geometry
    {
        public MapPoint() { }
        public MapPoint(double x, double y) { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }

        internal override IEnumerable<MapPoint> Vertices() { yield return this; }

        public override string ToString() { return X + "," + Y; }
    }

    public class Envelope : Geometry
    {
        public Envelope() { }
        public Envelope(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = Math.Min(xMin, xMax); XMax = Math.Max(xMin, xMax);
            YMin = Math.Min(yMin, yMax); YMax = Math.Max(yMin, yMax);
        }

        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }

        internal override IEnumerable<MapPoint> Vertices()
        {
            yield return new MapPoint(XMin, YMin);
            yield return new MapPoint(XMax, YMax);
        }

        internal static Envelope Around(IEnumerable<MapPoint> points)
        {
            Envelope e = null;
            foreach (MapPoint p in points)
            {
                if (e == null) e = new Envelope(p.X, p.Y, p.X, p.Y);
                else
                {
                    e.XMin = Math.Min(e.XMin, p.X); e.XMax = Math.Max(e.XMax, p.X);
                    e.YMin = Math.Min(e.YMin, p.Y); e.YMax = Math.Max(e.YMax, p.Y);
                }
            }
            return e;
        }
    }

    public class PointCollection : ObservableCollection<MapPoint>
    {
    }

    public class Polyline : Geometry
    {
        public Polyline() { Paths = new ObservableCollection<PointCollection>(); }

        public ObservableCollection<PointCollection> Paths { get; private set; }

        internal override IEnumerable<MapPoint> Vertices()
        {
            foreach (PointCollection path in Paths)
                foreach (MapPoint p in path) yield return p;
        }
    }

    public class Polygon : Geometry
    {
        public Polygon() { Rings = new ObservableCollection<PointCollection>(); }

        public ObservableCollection<PointCollection> Rings { get; private set; }

        internal override IEnumerable<MapPoint> Vertices()
        {
            foreach (PointCollection ring in Rings)
                foreach (MapPoint p in ring) yield return p;
        }
    }

    public class MultiPoint : Geometry
    {
        public MultiPoint() { Points = new PointCollection(); }

        public PointCollection Points { get; private set; }

        internal override IEnumerable<MapPoint> Vertices() { return Points; }
    }
}
