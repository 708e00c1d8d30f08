using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Windows.Controls;
using System.Windows.Threading;
using MapGISClientControl;
using Xunit;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Tasks;

namespace K9PatrolManage.Tests
{
    /// <summary>The replacement map service through the host stand-in's QueryTask and query dialogs.</summary>
    public class MapServiceTests : IClassFixture<PatrolServerFixture>
    {
        readonly string mapService;

        public MapServiceTests(PatrolServerFixture server)
        {
            mapService = server.PatrolServerUrl + "/MapService";
        }

        QueryEventArgs Run(int layer, Geometry area, string where)
        {
            QueryEventArgs result = null;
            QueryTask task = new QueryTask(mapService + "/" + layer);
            task.ExecuteCompleted += (s, e) => result = e;
            Query query = new Query { Geometry = area, Where = where, ReturnGeometry = true };
            query.OutFields.Add("*");
            task.ExecuteAsync(query);
            Assert.True(Dispatcher.RunUntil(() => result != null, TimeSpan.FromSeconds(30)));
            Assert.Equal("", result.ErrorMsg);
            return result;
        }

        static PointCollection Points(params double[] xy)
        {
            PointCollection points = new PointCollection();
            for (int i = 0; i < xy.Length; i += 2) points.Add(new MapPoint(xy[i], xy[i + 1]));
            return points;
        }

        [Fact]
        public void QueryGivesTheFeaturesInsideTheShapeThatMeetTheCondition()
        {
            Polygon area = new Polygon();
            area.Rings.Add(Points(1000, 3300, 1350, 3300, 1350, 3500, 1000, 3500));
            QueryEventArgs result = Run(1, area, "(口径 = 'DN100' or 口径 = 'DN150') and 安装日期 >= '2013-01-01'");

            Assert.Equal(2, result.TotalRcdNum);
            Assert.Equal(new[] { "FM-002", "FM-010" }, result.FeatureSet.Features.Select(f => (string)f.Attributes["编号"]));
            MapPoint at = (MapPoint)result.FeatureSet.Features[1].Geometry;
            Assert.Equal(1020, at.X);

            using (HttpClient http = new HttpClient())
            using (Stream json = http.GetStreamAsync(mapService + "/2?f=json").GetAwaiter().GetResult())
            {
                FeatureLayer layer = (FeatureLayer)new DataContractJsonSerializer(typeof(FeatureLayer)).ReadObject(json);
                Assert.Equal(new object[] { 2, "管线", "polyline", "管材" }, new object[] { layer.ID, layer.Name, layer.GeometryType, layer.Fields[2].Name });
            }
        }

        [Fact]
        public void StatisticsCountTheFeaturesOfTheQueryByItsGuid()
        {
            Polyline cut = new Polyline();
            cut.Paths.Add(Points(1350, 3000, 1350, 3500));
            QueryEventArgs result = Run(2, cut, "");
            Assert.Equal(new[] { "GX-001", "GX-004", "GX-010" }, result.FeatureSet.Features.Select(f => (string)f.Attributes["编号"]));

            SessionManage.Session.MapServiceUrl = mapService;
            StatAndAccount stat = new StatAndAccount(2, result.guid, null);
            StackPanel content = (StackPanel)stat.Content;
            ComboBox fields = (ComboBox)content.Children[0];
            StackPanel counts = (StackPanel)content.Children[1];
            Assert.True(Dispatcher.RunUntil(() => fields.Items.Count > 0, TimeSpan.FromSeconds(30)));
            fields.SelectedIndex = 2;
            Assert.True(Dispatcher.RunUntil(() => counts.Children.Count > 0, TimeSpan.FromSeconds(30)));
            Assert.Equal(new[] { "球墨铸铁：1", "钢管：1", "PE：1", "合计：3" }, counts.Children.Cast<TextBlock>().Select(t => t.Text));
        }
    }
}
