using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;

namespace K9PatrolManage.Tests
{
    /// <summary>The replacement server on a free loopback port with a database of its own.</summary>
    public sealed class PatrolServerFixture : IDisposable
    {
        readonly WebApplication app;
        readonly string database = Path.Combine(Path.GetTempPath(), "patrol-" + Guid.NewGuid().ToString("N") + ".db");

        public PatrolServerFixture()
        {
            app = PatrolServer.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--Database", database });
            app.StartAsync().GetAwaiter().GetResult();
            PatrolServerUrl = app.Urls.First() + "/patrol";
        }

        /// <summary>Like the host's Session.PatrolServerURL: with an application path.</summary>
        public string PatrolServerUrl { get; private set; }

        /// <summary>Writes to the server's database what no service operation writes (what the handsets report).</summary>
        public void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new PatrolServer.PatrolDb(database).Open())
                PatrolServer.PatrolDb.Execute(connection, sql, values);
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
            SqliteConnection.ClearAllPools();
            File.Delete(database);
        }
    }
}
