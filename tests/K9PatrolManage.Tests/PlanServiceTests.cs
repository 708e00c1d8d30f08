using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K9PatrolManage.PatrolServices;
using Xunit;

namespace K9PatrolManage.Tests
{
    using TableColumn = K9PatrolManage.PatrolServices.TableColumn;

    /// <summary>Plan types and plans through the module's proxies against the replacement server.</summary>
    public class PlanServiceTests : IClassFixture<PatrolServerFixture>
    {
        readonly PatrolServerFixture server;

        public PlanServiceTests(PatrolServerFixture server)
        {
            this.server = server;
        }

        Task<ExecuteCreateProcessCompletedEventArgs> Create(string name, string baseName, List<TableColumn> columns)
        {
            return server.Call<ExecuteCreateProcessCompletedEventArgs>((client, done) =>
            {
                client.ExecuteCreateProcessCompleted += (s, e) => done.SetResult(e);
                client.ExecuteCreateProcessAsync(name, baseName, "点范围", "消防栓", 4, false, true,
                    new List<EventLinkWord> { new EventLinkWord { TableName = name, Word = "位置" } },
                    new List<PatrolServices.FeedBackRow> { new PatrolServices.FeedBackRow { Word = "是否漏水", DataType = "bool", MetaTableName = name, ActiveCondition = "", EventWord = "" } },
                    columns);
            });
        }

        Task<List<K9PatrolMetaType>> MetaTypes()
        {
            return server.Call<List<K9PatrolMetaType>>((client, done) =>
            {
                client.GetPatrolMetaTypesCompleted += (s, e) => done.SetResult(e.Result == ErrorMsg.Success ? e.K9MetaTypes : null);
                client.GetPatrolMetaTypesAsync();
            });
        }

        Task<GetTableColumnsCompletedEventArgs> Columns(string table)
        {
            return server.Call<GetTableColumnsCompletedEventArgs>((client, done) =>
            {
                client.GetTableColumnsCompleted += (s, e) => done.SetResult(e);
                client.GetTableColumnsAsync(table);
            });
        }

        [Fact]
        public async Task CreatedTypeIsListedDescribedAndDropped()
        {
            var created = await Create("消防栓巡检", "点范围",
                new List<TableColumn> { new TableColumn { Name = "口径", DataType = "varchar", Length = "(20)", CanBeNull = true, DefaultValue = "DN100" } });
            Assert.Equal(ErrorMsg.Success, created.Result);

            K9PatrolMetaType type = Assert.Single(await MetaTypes(), t => t.MetaTypeName == "消防栓巡检");
            Assert.Equal("点范围", type.MetaDataBaseType);
            Assert.Equal("点范围", type.MtParentTypeName);
            var columns = await Columns("消防栓巡检");
            Assert.Equal(ErrorMsg.Success, columns.Result);
            Assert.Contains(columns.Columns, c => c.Name == "计划录入时间" && c.DataType == "datetime");
            TableColumn added = Assert.Single(columns.Columns, c => c.Name == "口径");
            Assert.Equal(("varchar", "(20)", "DN100"), (added.DataType, added.Length, added.DefaultValue));

            var dropped = await server.Call<DropPlanTypeByNameCompletedEventArgs>((client, done) =>
            {
                client.DropPlanTypeByNameCompleted += (s, e) => done.SetResult(e);
                client.DropPlanTypeByNameAsync("消防栓巡检", false);
            });
            Assert.Equal(ErrorMsg.Success, dropped.Result);
            Assert.True(dropped.IsDroped);
            Assert.DoesNotContain(await MetaTypes(), t => t.MetaTypeName == "消防栓巡检");
            Assert.Equal(ErrorMsg.DBOperError, (await Columns("消防栓巡检")).Result);
        }

        [Fact]
        public async Task TakenNameAndMissingParentAreRefused()
        {
            Assert.Equal(ErrorMsg.DBOperError, (await Create("阀门巡检", "点范围", new List<TableColumn>())).Result);
            Assert.Equal(ErrorMsg.DBOperError, (await Create("新类型", "无此类型", new List<TableColumn>())).Result);
            Assert.DoesNotContain(await MetaTypes(), t => t.MetaTypeName == "新类型");
            Assert.Equal(ErrorMsg.DBOperError, (await Columns("无此类型")).Result);
        }

        [Fact]
        public async Task AreaCrossingAnotherIsRefused()
        {
            Task<ErrorMsg> CreateArea(string name, string path)
            {
                return server.Call<ErrorMsg>((client, done) =>
                {
                    client.CreateAreaPlanCompleted += (s, e) => done.SetResult(e.Result);
                    client.CreateAreaPlanAsync(new PatrolArea { AreaName = name, Remark = "", OriginalArea = path });
                });
            }
            Assert.Equal(ErrorMsg.Success, await CreateArea("东区", "5000,5000|5100,5000|5100,5100|5000,5100|"));
            Assert.Equal(ErrorMsg.DBOperError, await CreateArea("东区扩展", "5050,5050|5150,5050|5150,5150|5050,5150|"));

            var areas = await server.Call<List<PatrolArea>>((client, done) =>
            {
                client.GetAreaPlanListCompleted += (s, e) => done.SetResult(e.areas);
                client.GetAreaPlanListAsync();
            });
            Assert.Contains(areas, a => a.AreaName == "东区" && a.CircumRectangle == "5000,5000,5100,5100");
            Assert.DoesNotContain(areas, a => a.AreaName == "东区扩展");
        }

        [Fact]
        public async Task PointPlansFromTheModulesInsertTextAreListed()
        {
            // As PatrolPlanToolbar writes it: quoted text with '' for a quote, GETDATE() last.
            string plans = "INSERT INTO 阀门巡检 ( 区域,位置,口径,是否启用,计划录入人,计划录入时间 ) VALUES ( '7,8','O''Neil路','DN50',1,'张三',GETDATE() ) ;" +
                           "INSERT INTO 阀门巡检 ( 区域,位置,口径,是否启用,计划录入人,计划录入时间 ) VALUES ( '9,10','新路','DN80',1,'张三',GETDATE() )";
            ErrorMsg imported = await server.Call<ErrorMsg>((client, done) =>
            {
                client.ImportRowPlanToTableCompleted += (s, e) => done.SetResult(e.Result);
                client.ImportRowPlanToTableAsync("阀门巡检", plans);
            });
            Assert.Equal(ErrorMsg.Success, imported);

            var pieces = await server.Call<List<PatrolServices.PatrolPieceModel>>((client, done) =>
            {
                client.GetPlanListFromTableCompleted += (s, e) => done.SetResult(e.pieces);
                client.GetPlanListFromTableAsync("阀门巡检");
            });
            var added = pieces.Where(p => p.StrAddMan == "张三").ToList();
            Assert.Equal(new[] { "7,8", "9,10" }, added.Select(p => p.StrGeoArea));
            Assert.All(added, p => Assert.True(p.BIsUsed && p.DtmAddTime.HasValue && !p.BIsAssigned));

            var detail = await server.Call<List<TableColumn>>((client, done) =>
            {
                client.GetRowPlanDetailCompleted += (s, e) => done.SetResult(e.rowPlanDetail);
                client.GetRowPlanDetailAsync("阀门巡检", added[0].NID);
            });
            Assert.Equal("O'Neil路", detail.Single(c => c.Name == "位置").Value);
        }
    }
}
