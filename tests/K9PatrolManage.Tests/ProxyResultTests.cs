/*
 * Checks that the generated service proxy moves each part of a SOAP reply into its completed-event
 * args: the operation's status into Result and its out values into their own properties.
 * CallWithReply stands up a one-shot local HTTP endpoint that returns a fixed envelope, points a
 * PatrolServiceClient at it, and lets the test wire the Completed handler and start the call. The
 * handler completes a TaskCompletionSource, which is the test's only way to get the args back.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using K9PatrolManage.PatrolServices;
using Xunit;

namespace K9PatrolManage.Tests
{
    /// <summary>
    /// The completed args of the proxy read what its OnEnd packs: out values first, the result last.
    /// A loopback listener gives the SOAP reply that the server would send.
    /// </summary>
    public class ProxyResultTests
    {
        /// <summary>
        /// Data contract namespace for the reply's list items; the K9MetaTypes children are written
        /// with the prefix bound to it.
        /// </summary>
        const string Model = "http://schemas.datacontract.org/2004/07/Zondy.MapGISCitySvr.PatrolService.DatabaseOper.Model";

        static async Task<T> CallWithReply<T>(string replyBody, Action<PatrolServiceClient, TaskCompletionSource<T>> call)
        {
            // HttpListener cannot bind port 0, so a TcpListener on port 0 borrows a free port
            // number from the OS and is stopped at once so the HTTP listener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Serves exactly one request and ignores what the client sent, so the arguments a test
            // passes to the operation have no effect on the reply.
            var serve = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                // The test supplies only the body element; the SOAP 1.1 envelope around it is the
                // same for every test.
                byte[] body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + replyBody + "</s:Body></s:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            var client = new PatrolServiceClient(MapGISClientControl.Utility.BasicBinding, new EndpointAddress("http://127.0.0.1:" + port + "/PatrolService.svc"));
            var done = new TaskCompletionSource<T>();
            call(client, done);
            // Fails with a timeout after 60 seconds if the Completed event never fires, instead of
            // hanging the run.
            var result = await done.Task.WaitAsync(TimeSpan.FromSeconds(60));
            // Awaited after the result so that a failure inside the serving task still fails the
            // test.
            await serve;
            return result;
        }

        [Fact]
        public async Task GetPatrolMetaTypesGivesTheListAndTheStatus()
        {
            var e = await CallWithReply<GetPatrolMetaTypesCompletedEventArgs>(
                "<GetPatrolMetaTypesResponse xmlns=\"http://tempuri.org/\"><GetPatrolMetaTypesResult>Success</GetPatrolMetaTypesResult>" +
                "<K9MetaTypes xmlns:a=\"" + Model + "\"><a:K9PatrolMetaType><a:MetaTypeName>点范围</a:MetaTypeName></a:K9PatrolMetaType></K9MetaTypes></GetPatrolMetaTypesResponse>",
                (client, done) =>
                {
                    // The handler must be attached before the async call starts so the event
                    // cannot be missed.
                    client.GetPatrolMetaTypesCompleted += (s, args) => done.SetResult(args);
                    client.GetPatrolMetaTypesAsync();
                });
            Assert.Null(e.Error);
            // The status comes from the Result element, and the list comes from the sibling
            // element that follows it.
            Assert.Equal(ErrorMsg.Success, e.Result);
            Assert.Equal("点范围", Assert.Single(e.K9MetaTypes).MetaTypeName);
        }

        [Fact]
        public async Task DropPlanTypeByNameGivesTheFlagAndTheStatus()
        {
            // The reply pairs a failure status with a true flag, so the test can only pass if the
            // status and the out value are read from their own elements.
            var e = await CallWithReply<DropPlanTypeByNameCompletedEventArgs>(
                "<DropPlanTypeByNameResponse xmlns=\"http://tempuri.org/\"><DropPlanTypeByNameResult>DBOperError</DropPlanTypeByNameResult>" +
                "<IsDroped>true</IsDroped></DropPlanTypeByNameResponse>",
                (client, done) =>
                {
                    client.DropPlanTypeByNameCompleted += (s, args) => done.SetResult(args);
                    client.DropPlanTypeByNameAsync("巡检类型", false);
                });
            Assert.Null(e.Error);
            Assert.Equal(ErrorMsg.DBOperError, e.Result);
            Assert.True(e.IsDroped);
        }
    }
}
