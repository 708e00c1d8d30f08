// Replacement for the module's server: PatrolService.svc and EventService.svc (SOAP 1.1, as
// BasicHttpBinding sends it) under any application path, on SQLite; MemberService.svc and the
// inspector photo handler (Handler.ashx, PatrolManPhoto/) beside them; the map service under any
// path with a segment containing "MapService" (Session.MapServiceUrl e.g. http://127.0.0.1:5080/patrol/MapService).
// Start: dotnet run --project stubs/PatrolServer -- --urls http://127.0.0.1:5080 [--Database file]
// The module's Session.PatrolServerURL is then e.g. http://127.0.0.1:5080/patrol.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace PatrolServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// The server for these arguments (--urls, --Database); a relative database path is taken
        /// from the program's folder, where appsettings.json names patrol.db.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory
            });
            WebApplication app = builder.Build();
            string database = Path.GetFullPath(app.Configuration["Database"] ?? "patrol.db", AppContext.BaseDirectory);
            PatrolDb db = new PatrolDb(database);
            Soap.SoapServices soap = Services.Create(db);
            app.MapWhen(context => soap.Serves(context.Request), branch => branch.Run(soap.Handle));
            app.MapWhen(context => Events.EventMedia.Serves(context.Request), branch => branch.Run(context => Events.EventMedia.Handle(context, db)));
            Patrol.PhotoHandler photos = new Patrol.PhotoHandler(db);
            app.MapWhen(context => photos.Serves(context.Request), branch => branch.Run(photos.Handle));
            Maps.MapService maps = new Maps.MapService();
            app.MapWhen(context => maps.Serves(context.Request), branch => branch.Run(maps.Handle));
            return app;
        }
    }
}
