// Part of the replacement for the map service: a geometry of the map-service JSON ({"x","y"},
// {"points"}, {"paths"}, {"rings"}, {"xmin","ymin","xmax","ymax"}) as points, segments and rings in
// the plane, and whether two of them meet (touch, cross, or one lies inside the other's area);
// area plans are checked for crossing with it too.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace PatrolServer.Maps
{
    public class Shape
    {
        readonly List<double[]> points = new List<double[]>();
        readonly List<double[][]> segments = new List<double[][]>();
        readonly List<List<double[]>> rings = new List<List<double[]>>();

        /// <summary>The shape of a geometry; FormatException when it is none of the known forms.</summary>
        public static Shape Read(JsonNode geometry)
        {
            try
            {
                JsonObject o = geometry.AsObject();
                Shape s = new Shape();
                if (o.ContainsKey("x")) s.points.Add(new[] { (double)o["x"], (double)o["y"] });
                else if (o.ContainsKey("points")) s.points.AddRange(Points(o["points"]));
                else if (o.ContainsKey("paths"))
                    foreach (JsonNode path in o["paths"].AsArray()) s.AddLine(Points(path), false);
                else if (o.ContainsKey("rings"))
                    foreach (JsonNode ring in o["rings"].AsArray()) s.AddRing(Points(ring));
                else if (o.ContainsKey("xmin"))
                {
                    double x0 = (double)o["xmin"], y0 = (double)o["ymin"], x1 = (double)o["xmax"], y1 = (double)o["ymax"];
                    s.AddRing(new List<double[]> { new[] { x0, y0 }, new[] { x1, y0 }, new[] { x1, y1 }, new[] { x0, y1 } });
                }
                else throw new FormatException();
                return s;
            }
            catch (Exception e) when (e is FormatException || e is InvalidOperationException || e is NullReferenceException || e is ArgumentException)
            {
                throw new FormatException("查询范围无法解析");
            }
        }

        /// <summary>The area inside a ring of points (an area plan's outline).</summary>
        public static Shape Area(List<double[]> ring)
        {
            Shape s = new Shape();
            s.AddRing(ring);
            return s;
        }

        static List<double[]> Points(JsonNode array)
        {
            List<double[]> list = new List<double[]>();
            foreach (JsonNode p in array.AsArray()) list.Add(new[] { (double)p[0], (double)p[1] });
            return list;
        }

        void AddLine(List<double[]> line, bool closed)
        {
            if (line.Count == 1) points.Add(line[0]);
            for (int i = 0; i + 1 < line.Count; i++) segments.Add(new[] { line[i], line[i + 1] });
            if (closed && line.Count > 2) segments.Add(new[] { line[line.Count - 1], line[0] });
        }

        void AddRing(List<double[]> ring)
        {
            AddLine(ring, true);
            if (ring.Count > 2) rings.Add(ring);
        }

        /// <summary>Points and segments, a point as a segment of no length.</summary>
        IEnumerable<double[][]> Pieces()
        {
            foreach (double[] p in points) yield return new[] { p, p };
            foreach (double[][] s in segments) yield return s;
        }

        /// <summary>True when the two shapes share at least one point.</summary>
        public bool Meets(Shape other)
        {
            foreach (double[][] a in Pieces())
                foreach (double[][] b in other.Pieces())
                    if (SegmentsMeet(a[0], a[1], b[0], b[1])) return true;
            foreach (double[][] a in Pieces())
                if (other.Encloses(a[0])) return true;
            foreach (double[][] b in other.Pieces())
                if (Encloses(b[0])) return true;
            return false;
        }

        /// <summary>Inside the area of the rings (even-odd, so a ring inside another is a hole).</summary>
        bool Encloses(double[] p)
        {
            bool inside = false;
            foreach (List<double[]> ring in rings)
                for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                {
                    double[] a = ring[i], b = ring[j];
                    if ((a[1] > p[1]) != (b[1] > p[1]) && p[0] < (b[0] - a[0]) * (p[1] - a[1]) / (b[1] - a[1]) + a[0])
                        inside = !inside;
                }
            return inside;
        }

        static double Cross(double[] o, double[] a, double[] b)
        {
            return (a[0] - o[0]) * (b[1] - o[1]) - (a[1] - o[1]) * (b[0] - o[0]);
        }

        static bool Within(double[] a, double[] b, double[] p)
        {
            return Math.Min(a[0], b[0]) <= p[0] && p[0] <= Math.Max(a[0], b[0]) && Math.Min(a[1], b[1]) <= p[1] && p[1] <= Math.Max(a[1], b[1]);
        }

        static bool SegmentsMeet(double[] a, double[] b, double[] c, double[] d)
        {
            double d1 = Cross(c, d, a), d2 = Cross(c, d, b), d3 = Cross(a, b, c), d4 = Cross(a, b, d);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) return true;
            return (d1 == 0 && Within(c, d, a)) || (d2 == 0 && Within(c, d, b)) || (d3 == 0 && Within(a, b, c)) || (d4 == 0 && Within(a, b, d));
        }
    }
}
