// Stand-in for the GIS client's Zondy.MapGIS.CIVClient.Tasks: Query, QueryTask and its results.
// QueryTask asks the map service at its layer address (<MapServiceUrl>/<layerId>) with one GET:
//   <layer url>/query?f=json&where=<text>&geometry=<geometry JSON>&outFields=<a,b|*>&returnGeometry=<true|false>&paging=<all|mid:a,b>
// (geometry is left out when the query has none; paging "mid:a,b" asks for the a-th to b-th match,
// 1-based and inclusive; the host's statistics add &guid=<guid of an earlier reply> to have that
// query answered again). The reply is JSON:
//   {"totalRcdNum":N,"guid":"…","errorMsg":"","features":[{"attributes":{"OID":1,…},"geometry":{…}}]}
// where a geometry is {"x":..,"y":..}, {"paths":[[[x,y],…],…]}, {"rings":[[[x,y],…],…]},
// {"points":[[x,y],…]} or {"xmin":..,"ymin":..,"xmax":..,"ymax":..}. ExecuteCompleted is raised on
// the dispatcher after the caller has returned; a failed request or an unreadable reply raises Failed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zondy.MapGIS.CIVClient.Geometry;

namespace Zondy.MapGIS.CIVClient.Tasks
{
    public class Query
    {
        public Query()
        {
            OutFields = new List<string>();
            Paging = "all";
        }

        public List<string> OutFields { get; private set; }
        public global::Zondy.MapGIS.CIVClient.Geometry.Geometry Geometry { get; set; }
        public string Where { get; set; }
        public bool ReturnGeometry { get; set; }

        /// <summary>"all", or "mid:a,b" for the a-th to b-th match (1-based, inclusive).</summary>
        public string Paging { get; set; }

        /// <summary>The guid of an earlier reply: the service answers that query again (used by the host's statistics).</summary>
        internal string Guid { get; set; }
    }

    public class FeatureSet
    {
        public FeatureSet() { Features = new List<Graphic>(); }
        public List<Graphic> Features { get; private set; }
    }

    public class QueryEventArgs : EventArgs
    {
        public FeatureSet FeatureSet { get; internal set; }
        public int TotalRcdNum { get; internal set; }
        public string ErrorMsg { get; internal set; }
        public string guid { get; internal set; }
        public object UserState { get; internal set; }
    }

    public class TaskFailedEventArgs : EventArgs
    {
        public TaskFailedEventArgs(Exception error) { Error = error; }
        public Exception Error { get; private set; }
    }

    /// <summary>A query's results as the module keeps them, with the layer they came from.</summary>
    public class QueryTaskResult
    {
        public FeatureSet FeatureSet { get; set; }
        public int TotalRcdNum { get; set; }
        public string ErrorMsg { get; set; }
        public int LayerID { get; set; }
        public string LayerName { get; set; }
        public string guid { get; set; }
    }

    public class QueryTask
    {
        private static readonly HttpClient http = new HttpClient();

        private readonly string url;

        public QueryTask(string url) { this.url = url; }

        public event EventHandler<QueryEventArgs> ExecuteCompleted;
        public event EventHandler<TaskFailedEventArgs> Failed;

        public void ExecuteAsync(Query query)
        {
            ExecuteAsync(query, null);
        }

        public void ExecuteAsync(Query query, object userState)
        {
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            string address = RequestUrl(query);
            Task.Run(() =>
            {
                QueryEventArgs result = null;
                Exception error = null;
                try { result = Read(http.GetStringAsync(address).GetAwaiter().GetResult()); }
                catch (Exception e) { error = e; }
                dispatcher.BeginInvoke(() =>
                {
                    if (result != null)
                    {
                        result.UserState = userState;
                        if (ExecuteCompleted != null) ExecuteCompleted(this, result);
                    }
                    else if (Failed != null) Failed(this, new TaskFailedEventArgs(error));
                });
            });
        }

        private string RequestUrl(Query q)
        {
            StringBuilder sb = new StringBuilder(url.TrimEnd('/')).Append("/query?f=json");
            sb.Append("&where=").Append(Uri.EscapeDataString(q.Where ?? ""));
            if (q.Geometry != null) sb.Append("&geometry=").Append(Uri.EscapeDataString(GeometryJson.Write(q.Geometry)));
            sb.Append("&outFields=").Append(Uri.EscapeDataString(q.OutFields.Count == 0 ? "*" : string.Join(",", q.OutFields)));
            sb.Append("&returnGeometry=").Append(q.ReturnGeometry ? "true" : "false");
            sb.Append("&paging=").Append(Uri.EscapeDataString(string.IsNullOrEmpty(q.Paging) ? "all" : q.Paging));
            if (!string.IsNullOrEmpty(q.Guid)) sb.Append("&guid=").Append(Uri.EscapeDataString(q.Guid));
            return sb.ToString();
        }

        private static QueryEventArgs Read(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                JsonElement root = doc.RootElement;
                QueryEventArgs e = new QueryEventArgs { FeatureSet = new FeatureSet() };
                JsonElement v;
                if (root.TryGetProperty("features", out v) && v.ValueKind == JsonValueKind.Array)
                {
                    foreach (JsonElement f in v.EnumerateArray())
                    {
                        Graphic g = new Graphic();
                        JsonElement a;
                        if (f.TryGetProperty("attributes", out a) && a.ValueKind == JsonValueKind.Object)
                            foreach (JsonProperty p in a.EnumerateObject()) g.Attributes[p.Name] = Value(p.Value);
                        if (f.TryGetProperty("geometry", out a) && a.ValueKind == JsonValueKind.Object) g.Geometry = GeometryJson.Read(a);
                        e.FeatureSet.Features.Add(g);
                    }
                }
                e.TotalRcdNum = root.TryGetProperty("totalRcdNum", out v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : e.FeatureSet.Features.Count;
                e.ErrorMsg = root.TryGetProperty("errorMsg", out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
                e.guid = root.TryGetProperty("guid", out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
                return e;
            }
        }

        /// <summary>An attribute value: text, a whole number (int or long), another number (double), a bool; null gives "".</summary>
        private static object Value(JsonElement v)
        {
            switch (v.ValueKind)
            {
                case JsonValueKind.String: return v.GetString();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number:
                    int i; long l;
                    if (v.TryGetInt32(out i)) return i;
                    if (v.TryGetInt64(out l)) return l;
                    return v.GetDouble();
                case JsonValueKind.Null: return "";
                default: return v.GetRawText();
            }
        }
    }

    /// <summary>Geometries to and from the JSON of the map-service protocol.</summary>
    internal static class GeometryJson
    {
        private static string N(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }

        private static string Points(IEnumerable<MapPoint> points)
        {
            List<string> s = new List<string>();
            foreach (MapPoint p in points) s.Add("[" + N(p.X) + "," + N(p.Y) + "]");
            return "[" + string.Join(",", s) + "]";
        }

        private static string Parts(IEnumerable<PointCollection> parts)
        {
            List<string> s = new List<string>();
            foreach (PointCollection part in parts) s.Add(Points(part));
            return "[" + string.Join(",", s) + "]";
        }

        internal static string Write(global::Zondy.MapGIS.CIVClient.Geometry.Geometry g)
        {
            MapPoint pt = g as MapPoint;
            if (pt != null) return "{\"x\":" + N(pt.X) + ",\"y\":" + N(pt.Y) + "}";
            Polyline line = g as Polyline;
            if (line != null) return "{\"paths\":" + Parts(line.Paths) + "}";
            Polygon area = g as Polygon;
            if (area != null) return "{\"rings\":" + Parts(area.Rings) + "}";
            MultiPoint mp = g as MultiPoint;
            if (mp != null) return "{\"points\":" + Points(mp.Points) + "}";
            Envelope e = g.Extent;
            if (e == null) return "{}";
            return "{\"xmin\":" + N(e.XMin) + ",\"ymin\":" + N(e.YMin) + ",\"xmax\":" + N(e.XMax) + ",\"ymax\":" + N(e.YMax) + "}";
        }

        private static PointCollection ReadPoints(JsonElement a)
        {
            PointCollection pc = new PointCollection();
            foreach (JsonElement p in a.EnumerateArray()) pc.Add(new MapPoint(p[0].GetDouble(), p[1].GetDouble()));
            return pc;
        }

        internal static global::Zondy.MapGIS.CIVClient.Geometry.Geometry Read(JsonElement o)
        {
            JsonElement v;
            if (o.TryGetProperty("x", out v)) return new MapPoint(v.GetDouble(), o.GetProperty("y").GetDouble());
            if (o.TryGetProperty("paths", out v))
            {
                Polyline line = new Polyline();
                foreach (JsonElement part in v.EnumerateArray()) line.Paths.Add(ReadPoints(part));
                return line;
            }
            if (o.TryGetProperty("rings", out v))
            {
                Polygon area = new Polygon();
                foreach (JsonElement part in v.EnumerateArray()) area.Rings.Add(ReadPoints(part));
                return area;
            }
            if (o.TryGetProperty("points", out v))
            {
                MultiPoint mp = new MultiPoint();
                foreach (MapPoint p in ReadPoints(v)) mp.Points.Add(p);
                return mp;
            }
            if (o.TryGetProperty("xmin", out v))
                return new Envelope(v.GetDouble(), o.GetProperty("ymin").GetDouble(), o.GetProperty("xmax").GetDouble(), o.GetProperty("ymax").GetDouble());
            return null;
        }
    }
}
