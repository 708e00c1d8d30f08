// Part of the replacement for the module's server: serves the attachments of cases (事件附件) at
// <app>/EventMedia/<case number>/<file name>, the address the module builds from a path of
// Detail.Images and the application path of Session.PatrolServerURL.
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Events
{
    public static class EventMedia
    {
        const string Folder = "EventMedia";

        /// <summary>The path of an attachment under the application path, as Detail.Images gives it.</summary>
        public static string PathOf(string caseNo, string file)
        {
            return Folder + "/" + caseNo + "/" + file;
        }

        /// <summary>True for a GET of /<app>/EventMedia/<case number>/<file name>.</summary>
        public static bool Serves(HttpRequest request)
        {
            string[] parts = (request.Path.Value ?? "").Split('/');
            return HttpMethods.IsGet(request.Method) && parts.Length == 5 && parts[2] == Folder;
        }

        public static async Task Handle(HttpContext context, PatrolDb db)
        {
            string[] parts = context.Request.Path.Value.Split('/');
            byte[] content;
            using (SqliteConnection connection = db.Open())
            {
                content = PatrolDb.Scalar(connection, "SELECT a.内容 FROM 事件附件 a JOIN 事件 e ON e.ID = a.事件ID WHERE e.事件编号 = @p0 AND a.文件名 = @p1",
                    parts[3], parts[4]) as byte[];
            }
            if (content == null)
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }
            string type;
            context.Response.ContentType = new FileExtensionContentTypeProvider().TryGetContentType(parts[4], out type) ? type : "application/octet-stream";
            await context.Response.Body.WriteAsync(content, 0, content.Length);
        }
    }
}
