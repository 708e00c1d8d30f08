// Replacement for the map service that the module and the GIS host ask at Session.MapServiceUrl,
// served under any path with a segment containing "MapService" (e.g. /patrol/MapService):
//   GET <MapService>/<layerId>?f=json        the layer's description (read as FeatureLayer)
//   GET <MapService>/<layerId>/query?f=json&where=&geometry=&outFields=&returnGeometry=&paging=[&guid=]
// answered from the layers and features of mapdata.json. A query's matches are kept under the guid
// of its reply (the last 100 queries) so that &guid= answers the same set again. Failures are
// replied as {"errorMsg":"…"}, which the module shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace PatrolServer.Maps
{
    public class MapService
    {
        const int Remembered = 100;
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        class Feature
        {
            public JsonObject Attributes;
            public JsonNode Geometry;
            public Shape Shape;
        }

        class Layer
        {
            public string Description;
            public List<string> Fields;
            public List<Feature> Features;
        }

        class Answer
        {
            public int LayerId;
            public List<Feature> Matches;
        }

        readonly Dictionary<int, Layer> layers = new Dictionary<int, Layer>();
        readonly Dictionary<string, Answer> answers = new Dictionary<string, Answer>();
        readonly Queue<string> order = new Queue<string>();

        /// <summary>The service over the layers of mapdata.json (shipped in the program).</summary>
        public MapService()
        {
            JsonNode data;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("mapdata.json"))
                data = JsonNode.Parse(stream);
            foreach (JsonNode node in data["layers"].AsArray())
            {
                Layer layer = new Layer { Fields = new List<string>(), Features = new List<Feature>() };
                layer.Description = new JsonObject
                {
                    ["id"] = node["id"].DeepClone(),
                    ["name"] = node["name"].DeepClone(),
                    ["geometryType"] = node["geometryType"].DeepClone(),
                    ["fields"] = node["fields"].DeepClone()
                }.ToJsonString(Options);
                foreach (JsonNode field in node["fields"].AsArray()) layer.Fields.Add((string)field["name"]);
                foreach (JsonNode f in node["features"].AsArray())
                {
                    // Reading every node once here leaves the trees fully built, so requests only read them.
                    Feature feature = new Feature { Attributes = f["attributes"].AsObject(), Geometry = f["geometry"], Shape = Shape.Read(f["geometry"]) };
                    feature.Attributes.ToList();
                    layer.Features.Add(feature);
                }
                layers.Add((int)node["id"], layer);
            }
        }

        /// <summary>True for a GET of &lt;…MapService…&gt;/&lt;layer&gt; or &lt;…MapService…&gt;/&lt;layer&gt;/query.</summary>
        public bool Serves(HttpRequest request)
        {
            return HttpMethods.IsGet(request.Method) && Rest(request) != null;
        }

        /// <summary>The segments after the last one containing "MapService": the layer, and "query" for a query.</summary>
        static string[] Rest(HttpRequest request)
        {
            string[] parts = (request.Path.Value ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
            int at = Array.FindLastIndex(parts, p => p.Contains("MapService", StringComparison.OrdinalIgnoreCase));
            if (at < 0) return null;
            string[] rest = parts.Skip(at + 1).ToArray();
            if (rest.Length == 1 || (rest.Length == 2 && string.Equals(rest[1], "query", StringComparison.OrdinalIgnoreCase))) return rest;
            return null;
        }

        public Task Handle(HttpContext context)
        {
            string[] rest = Rest(context.Request);
            string reply;
            try
            {
                int id;
                Layer layer;
                if (!int.TryParse(rest[0], out id) || !layers.TryGetValue(id, out layer)) throw new FormatException("图层 " + rest[0] + " 不存在");
                reply = rest.Length == 1 ? layer.Description : Query(id, layer, context.Request.Query).ToJsonString(Options);
            }
            catch (FormatException e)
            {
                reply = new JsonObject { ["totalRcdNum"] = 0, ["guid"] = "", ["errorMsg"] = e.Message, ["features"] = new JsonArray() }.ToJsonString(Options);
            }
            context.Response.ContentType = "application/json; charset=utf-8";
            return context.Response.WriteAsync(reply);
        }

        JsonObject Query(int id, Layer layer, IQueryCollection query)
        {
            string guid = query["guid"].ToString();
            List<Feature> matches;
            if (guid.Length > 0)
            {
                Answer earlier;
                lock (answers)
                    if (!answers.TryGetValue(guid, out earlier) || earlier.LayerId != id) throw new FormatException("查询 " + guid + " 已过期，请重新查询");
                matches = earlier.Matches;
            }
            else
            {
                Func<JsonObject, bool> where = WhereClause.Parse(query["where"].ToString(), layer.Fields);
                string geometry = query["geometry"].ToString();
                Shape area = null;
                if (geometry.Length > 0)
                {
                    JsonNode node;
                    try { node = JsonNode.Parse(geometry); }
                    catch (JsonException) { throw new FormatException("查询范围无法解析"); }
                    area = Shape.Read(node);
                }
                matches = layer.Features.Where(f => where(f.Attributes) && (area == null || area.Meets(f.Shape))).ToList();
                guid = Guid.NewGuid().ToString();
                lock (answers)
                {
                    answers[guid] = new Answer { LayerId = id, Matches = matches };
                    order.Enqueue(guid);
                    if (order.Count > Remembered) answers.Remove(order.Dequeue());
                }
            }

            List<string> fields = OutFields(layer, query["outFields"].ToString());
            bool withGeometry = string.Equals(query["returnGeometry"].ToString(), "true", StringComparison.OrdinalIgnoreCase);
            JsonArray features = new JsonArray();
            foreach (Feature f in Page(matches, query["paging"].ToString()))
            {
                JsonObject attributes = new JsonObject();
                foreach (string field in fields)
                {
                    JsonNode value;
                    f.Attributes.TryGetPropertyValue(field, out value);
                    attributes[field] = value == null ? null : value.DeepClone();
                }
                JsonObject feature = new JsonObject { ["attributes"] = attributes };
                if (withGeometry) feature["geometry"] = f.Geometry.DeepClone();
                features.Add(feature);
            }
            return new JsonObject { ["totalRcdNum"] = matches.Count, ["guid"] = guid, ["errorMsg"] = "", ["features"] = features };
        }

        /// <summary>The layer's fields named in outFields ("*" or empty: all), in the order given.</summary>
        static List<string> OutFields(Layer layer, string outFields)
        {
            List<string> fields = new List<string>();
            foreach (string name in outFields.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (name == "*") return layer.Fields;
                string field = layer.Fields.FirstOrDefault(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
                if (field == null) throw new FormatException("图层没有字段“" + name + "”");
                if (!fields.Contains(field)) fields.Add(field);
            }
            return fields.Count == 0 ? layer.Fields : fields;
        }

        /// <summary>"all" (or empty) gives every match; "mid:a,b" the a-th to b-th, 1-based and inclusive.</summary>
        static IEnumerable<Feature> Page(List<Feature> matches, string paging)
        {
            if (paging.Length == 0 || paging == "all") return matches;
            string[] range = paging.StartsWith("mid:") ? paging.Substring(4).Split(',') : new string[0];
            int from, to;
            if (range.Length != 2 || !int.TryParse(range[0], out from) || !int.TryParse(range[1], out to) || from < 1)
                throw new FormatException("分页参数“" + paging + "”无法识别");
            return matches.Skip(from - 1).Take(Math.Max(0, to - from + 1));
        }
    }
}
