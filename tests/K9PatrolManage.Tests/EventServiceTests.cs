using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Threading.Tasks;
using K9PatrolManage.EventService;
using MapGISClientControl.MemberRuntime;
using Xunit;

namespace K9PatrolManage.Tests
{
    /// <summary>Cases through the module's event proxy against the replacement server.</summary>
    public class EventServiceTests : IClassFixture<PatrolServerFixture>
    {
        const int Admin = 1, Zhang = 2, RepairFlow = 2;
        readonly PatrolServerFixture server;

        public EventServiceTests(PatrolServerFixture server)
        {
            this.server = server;
        }

        /// <summary>Calls the proxy made as BaseEventManager makes it and waits for its completion.</summary>
        Task<T> Call<T>(Action<EventServiceClient, TaskCompletionSource<T>> call)
        {
            EventServiceClient client = new EventServiceClient(MapGISClientControl.Utility.BasicBinding,
                new EndpointAddress(server.PatrolServerUrl + "/EventService.svc"));
            TaskCompletionSource<T> done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            call(client, done);
            return done.Task.WaitAsync(TimeSpan.FromSeconds(60));
        }

        Task<string> Add(string name, Dictionary<string, byte[]> medias)
        {
            return Call<string>((c, done) =>
            {
                c.AddEventCompleted += (s, e) => done.SetResult(e.Result);
                c.AddEventAsync(new CaseInfo { UserID = Admin, UserName = "系统管理员", FlowID = RepairFlow, CaseName = name, RoadName = "解放路", Content = "渗水", Medias = medias });
            });
        }

        Task<List<EventInfo>> ToDo(int user)
        {
            return Call<List<EventInfo>>((c, done) =>
            {
                c.GetUndoingEventsCompleted += (s, e) => done.SetResult(e.Result);
                c.GetUndoingEventsAsync(user.ToString());
            });
        }

        Task<string> Hand(EventInfo item, TreeNodeSerializable user)
        {
            string[] value = user.Value.Split('/');
            return Call<string>((c, done) =>
            {
                c.HandoverCaseCompleted += (s, e) => done.SetResult(e.Result);
                c.HandoverCaseAsync((int)item.ID0, Admin, HandoverDirection.Forward, "请抢修",
                    new List<ActivityAndUserPolymer> { new ActivityAndUserPolymer { ActivityID = int.Parse(value[0]), UserID = int.Parse(value[1]), Preset_TimeLimite = 24 } });
            });
        }

        [Fact]
        public async Task AddedCaseIsHandedOverThenArchived()
        {
            Assert.Equal("事件添加成功", await Add("中山路管线破裂", null));
            EventInfo added = Assert.Single(await ToDo(Admin), i => i.CASENAME == "中山路管线破裂");
            Assert.Equal("上报", added.ActiveName);

            StepHandoverInfo info = await Call<StepHandoverInfo>((c, done) =>
            {
                c.GetStepHandoverInfoCompleted += (s, e) => done.SetResult(e.Result);
                c.GetStepHandoverInfoAsync(added.ID0);
            });
            Assert.True(info.HandoverDirections.ContainsKey(HandoverDirection.Forward));
            Assert.Equal(added.CaseNo, info.Info.CaseNo);
            TreeNodeSerializable zhang = Assert.Single(info.UserTree.ChildNodes);
            Assert.True(zhang.ShowCheckBox);
            Assert.EndsWith("/" + Zhang, zhang.Value);

            Assert.Equal("", await Hand(added, zhang));
            Assert.NotEqual("", await Hand(added, zhang));
            Assert.DoesNotContain(await ToDo(Admin), i => i.CaseNo == added.CaseNo);
            EventInfo atRepair = Assert.Single(await ToDo(Zhang), i => i.CaseNo == added.CaseNo);
            Assert.Equal(("抢修", "系统管理员"), (atRepair.ActiveName, atRepair.PreStepUnderTakenManName));
            DoneEvent doing = Assert.Single(await Call<List<DoneEvent>>((c, done) =>
            {
                c.GetAllDoingEventsCompleted += (s, e) => done.SetResult(e.Result);
                c.GetAllDoingEventsAsync(Admin);
            }), d => d.CaseNo == added.CaseNo);
            Assert.Equal(("上报", "张三", "抢修"), (doing.NowDing, doing.SentTo, doing.NextNodeName));

            StepHandoverInfo last = await Call<StepHandoverInfo>((c, done) =>
            {
                c.GetStepHandoverInfoCompleted += (s, e) => done.SetResult(e.Result);
                c.GetStepHandoverInfoAsync(atRepair.ID0);
            });
            Assert.False(last.HandoverDirections.ContainsKey(HandoverDirection.Forward));
            Assert.True(await Call<bool>((c, done) =>
            {
                c.ArchiveCaseCompleted += (s, e) => done.SetResult(e.Error == null);
                c.ArchiveCaseAsync(added.CaseNo);
            }));
            Assert.DoesNotContain(await ToDo(Zhang), i => i.CaseNo == added.CaseNo);
            List<DoneEvent> archived = await Call<List<DoneEvent>>((c, done) =>
            {
                c.GetAllDoneEventsCompleted += (s, e) => done.SetResult(e.Result);
                c.GetAllDoneEventsAsync(Zhang.ToString());
            });
            Assert.Equal("已归档", Assert.Single(archived, d => d.CaseNo == added.CaseNo).CaseState);
        }

        [Fact]
        public async Task AttachmentIsServedAtTheAddressTheModuleBuilds()
        {
            byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            Assert.Equal("事件添加成功", await Add("照片测试", new Dictionary<string, byte[]> { { "现场_0.png", photo } }));
            string caseNo = Assert.Single(await ToDo(Admin), i => i.CASENAME == "照片测试").CaseNo;
            Detail detail = await Call<Detail>((c, done) =>
            {
                c.GetDetailByCaseNoCompleted += (s, e) => done.SetResult(e.Result);
                c.GetDetailByCaseNoAsync(caseNo);
            });
            string url = server.PatrolServerUrl;
            // As ShowDetail builds it: scheme, host and the first path segment of the server URL.
            Uri address = new Uri(url.Split('/')[0] + "/" + url.Split('/')[1] + "/" + url.Split('/')[2] + "/" + url.Split('/')[3] + "/" + Assert.Single(detail.Images));
            using (HttpClient http = new HttpClient())
                Assert.Equal(photo, await http.GetByteArrayAsync(address));
        }
    }
}
