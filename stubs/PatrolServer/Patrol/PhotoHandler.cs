// Part of the replacement for the module's server: the photo upload handler that the inspector
// screen posts to (<app>/Handler.ashx?flg=uploadpatrolmanphoto&newusername=<login>&guid=<guid>,
// the body is the file), and the photo addresses that DownloadPatrolManPhoto returns
// (<app>/PatrolManPhoto/<guid>.<jpg|png|bmp>). Photos are kept in the database (巡检员照片);
// UploadPatrolManPhoto (Inspectors.cs) links one to its inspector.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class PhotoHandler
    {
        const string Folder = "PatrolManPhoto";

        readonly PatrolDb db;

        public PhotoHandler(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>The address of a photo under the application path.</summary>
        public static string Address(string guid, string extension)
        {
            return Folder + "/" + guid + "." + extension;
        }

        /// <summary>True for a path ending in /Handler.ashx or /PatrolManPhoto/file.</summary>
        public bool Serves(HttpRequest request)
        {
            string path = request.Path.Value ?? "";
            return path.EndsWith("/Handler.ashx", StringComparison.OrdinalIgnoreCase)
                || path.Contains("/" + Folder + "/", StringComparison.OrdinalIgnoreCase);
        }

        public Task Handle(HttpContext context)
        {
            return (context.Request.Path.Value ?? "").EndsWith("/Handler.ashx", StringComparison.OrdinalIgnoreCase) ? Upload(context) : Download(context);
        }

        /// <summary>
        /// Keeps the posted photo (JPEG, PNG or BMP, told by its first bytes) under the login name
        /// and guid (the screen sends the guid HTML-encoded); posting the same guid again replaces it.
        /// </summary>
        async Task Upload(HttpContext context)
        {
            IQueryCollection query = context.Request.Query;
            string login = query["newusername"].ToString().Trim();
            string guid = WebUtility.HtmlDecode(query["guid"].ToString()).Trim();
            if (!HttpMethods.IsPost(context.Request.Method) || query["flg"] != "uploadpatrolmanphoto"
                || login.Length == 0 || guid.Length == 0 || guid.Length > 50 || !guid.All(c => char.IsAsciiLetterOrDigit(c) || c == '-'))
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            MemoryStream body = new MemoryStream();
            await context.Request.Body.CopyToAsync(body);
            byte[] photo = body.ToArray();
            string extension = Format(photo);
            if (extension == null)
            {
                context.Response.StatusCode = StatusCodes.Status415UnsupportedMediaType;
                return;
            }
            using (SqliteConnection connection = db.Open())
            {
                PatrolDb.Execute(connection, "INSERT OR REPLACE INTO 巡检员照片 (GUID, 登录名, 扩展名, 内容, 上传时间) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    guid, login, extension, photo, DateTime.Now);
            }
        }

        static string Format(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF)
                return "jpg";
            if (data.Length > 8 && data.Take(8).SequenceEqual(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }))
                return "png";
            if (data.Length > 2 && data[0] == 'B' && data[1] == 'M')
                return "bmp";
            return null;
        }

        /// <summary>Serves a stored photo by the file name of its address.</summary>
        async Task Download(HttpContext context)
        {
            string path = context.Request.Path.Value;
            string file = path.Substring(path.LastIndexOf('/') + 1);
            int dot = file.LastIndexOf('.');
            byte[] photo = null;
            if (dot > 0 && HttpMethods.IsGet(context.Request.Method))
            {
                using (SqliteConnection connection = db.Open())
                    photo = PatrolDb.Scalar(connection, "SELECT 内容 FROM 巡检员照片 WHERE GUID = @p0 AND 扩展名 = @p1",
                        file.Substring(0, dot), file.Substring(dot + 1)) as byte[];
            }
            if (photo == null)
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }
            string extension = file.Substring(dot + 1);
            context.Response.ContentType = extension == "jpg" ? "image/jpeg" : "image/" + extension;
            await context.Response.Body.WriteAsync(photo, 0, photo.Length);
        }
    }
}
