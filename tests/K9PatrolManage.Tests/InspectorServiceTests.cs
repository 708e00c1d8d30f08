using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Threading.Tasks;
using K9PatrolManage.PatrolServices;
using MapGISClientControl.MemberRuntime;
using Xunit;

namespace K9PatrolManage.Tests
{
    /// <summary>
    /// Inspectors, traces, statistics, photos and passwords through the module's proxies against
    /// the replacement server and its base data (dated relative to today).
    /// </summary>
    public class InspectorServiceTests : IClassFixture<PatrolServerFixture>
    {
        readonly PatrolServerFixture server;

        public InspectorServiceTests(PatrolServerFixture server)
        {
            this.server = server;
        }

        async Task<int> WangWu()
        {
            var men = await server.Call<List<PatrolServices.PatrolMenMod>>((client, done) =>
            {
                client.GetPatrolMenCompleted += (s, e) => done.SetResult(e.patrolmens);
                client.GetPatrolMenAsync();
            });
            return men.Single(m => m.strPTMen_Logname == "wangwu").nPTMen_ID;
        }

        Task<Dictionary<DateTime, string>> Trace(int man, DateTime day)
        {
            return server.Call<Dictionary<DateTime, string>>((client, done) =>
            {
                client.GetHisLoctionCompleted += (s, e) => done.SetResult(e.Result);
                client.GetHisLoctionAsync(man, day, day.AddDays(1).AddSeconds(-1), 0);
            });
        }

        Task<ErrorMsg> Delete(int man, params TracePoint[] points)
        {
            return server.Call<ErrorMsg>((client, done) =>
            {
                client.CommitTraceDeleteCompleted += (s, e) => done.SetResult(e.Result);
                client.CommitTraceDeleteAsync(man, points.ToList());
            });
        }

        [Fact]
        public async Task TraceDeletionRemovesExactlyThePointsSent()
        {
            int man = await WangWu();
            DateTime day = DateTime.Today.AddDays(-2);
            var before = await Trace(man, day);
            var stretch = Assert.Single(before);
            // Each record "time,x,y|", as PatrolTraceController splits it.
            List<string> records = stretch.Value.TrimEnd('|').Split('|').ToList();
            Assert.Equal(12, records.Count);
            TracePoint Point(string record) => new TracePoint
            {
                TraceTime = stretch.Key,
                Time = DateTime.Parse(record.Substring(0, record.IndexOf(',')), CultureInfo.InvariantCulture),
                Position = record.Substring(record.IndexOf(',') + 1)
            };

            Assert.Equal(ErrorMsg.Success, await Delete(man, Point(records[3]), Point(records[7])));
            var after = Assert.Single(await Trace(man, day));
            Assert.Equal(records.Where((r, i) => i != 3 && i != 7), after.Value.TrimEnd('|').Split('|'));

            // A point no longer stored refuses the request, and the other point sent with it stays.
            Assert.Equal(ErrorMsg.DBOperError, await Delete(man, Point(records[5]), Point(records[3])));
            Assert.Contains(records[5], (await Trace(man, day)).Single().Value);
        }

        [Fact]
        public async Task StatisticsCountWhatLiesInThePeriod()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            var rows = await server.Call<List<PatrolManStatistics>>((client, done) =>
            {
                client.GetPatrolManStatisticsCompleted += (s, e) => done.SetResult(e.statistics);
                client.GetPatrolManStatisticsAsync(yesterday, yesterday.AddDays(1).AddSeconds(-1));
            });
            // Base data of yesterday only (the day before and today hold more of each).
            var wang = rows.Single(r => r.PATROLMANNAME == "王五");
            Assert.Equal(("2/3/1", "2/2/1", "2", "1", "1", "950", "75"),
                (wang.NORMALPOINTCOUNT, wang.UNNORMALPOINTCOUNT, wang.EQUIPMENTCOUNT, wang.REPORTEVENTCOUNT, wang.ERRORCOUNT, wang.TRACEDISTANCE, wang.PATROLMANWORKTIME));
            var zhao = rows.Single(r => r.PATROLMANNAME == "赵六");
            // 赵六's anomaly of yesterday was cancelled.
            Assert.Equal(("0/0/0", "0", "1", "0", "180", "30"),
                (zhao.NORMALPOINTCOUNT, zhao.EQUIPMENTCOUNT, zhao.REPORTEVENTCOUNT, zhao.ERRORCOUNT, zhao.TRACEDISTANCE, zhao.PATROLMANWORKTIME));
        }

        [Fact]
        public async Task PostedPhotoIsServedAtTheInspectorsPhotoAddress()
        {
            byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 };
            string guid = Guid.NewGuid().ToString("N");
            Uri service = new Uri(server.PatrolServerUrl + "/PatrolService.svc");
            string app = service.AbsolutePath.Substring(1, service.AbsolutePath.IndexOf('/', 1) - 1);
            using var http = new HttpClient();
            var posted = await http.PostAsync("http://" + service.Host + ":" + service.Port + "/" + app + "/Handler.ashx?flg=uploadpatrolmanphoto&newusername=wangwu&guid=" + guid,
                new ByteArrayContent(photo));
            posted.EnsureSuccessStatusCode();
            Assert.Equal(ErrorMsg.Success, await server.Call<ErrorMsg>((client, done) =>
            {
                client.UploadPatrolManPhotoCompleted += (s, e) => done.SetResult(e.Result);
                client.UploadPatrolManPhotoAsync("wangwu", guid);
            }));

            // PatrolManDetail asks by the login name and joins the path to the application root.
            var download = await server.Call<DownloadPatrolManPhotoCompletedEventArgs>((client, done) =>
            {
                client.DownloadPatrolManPhotoCompleted += (s, e) => done.SetResult(e);
                client.DownloadPatrolManPhotoAsync("wangwu");
            });
            Assert.Equal(ErrorMsg.Success, download.Result);
            string[] parts = server.PatrolServerUrl.Split('/');
            Assert.Equal(photo, await http.GetByteArrayAsync(parts[0] + "/" + parts[1] + "/" + parts[2] + "/" + parts[3] + "/" + download.path));
        }

        [Fact]
        public async Task WrongOldPasswordIsRefused()
        {
            Task<string> Change(string oldPwd, string newPwd)
            {
                // As PasswordManager makes its client.
                var client = new MemberServiceClient(new BasicHttpBinding { MaxBufferSize = int.MaxValue, MaxReceivedMessageSize = 2147483647L },
                    new EndpointAddress(server.PatrolServerUrl + "/MemberService.svc"));
                var done = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
                client.ChangeUserPasswordCompleted += (s, e) => done.SetResult(e.Result);
                client.ChangeUserPasswordAsync(2, oldPwd, newPwd);
                return done.Task.WaitAsync(TimeSpan.FromSeconds(60));
            }
            Assert.False(string.IsNullOrEmpty(await Change("wrong", "abc")));
            Assert.Equal("", await Change("123456", "654321"));
            Assert.False(string.IsNullOrEmpty(await Change("123456", "abc")));
            Assert.Equal("", await Change("654321", "123456"));
        }
    }
}
