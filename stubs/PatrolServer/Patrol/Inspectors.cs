// Part of the replacement for the module's server: PatrolService operations on inspectors. An
// inspector is a user (用户: login name, password, name, department) with a row in 巡检员; the
// inspector's ID is the user's. The photo an inspector screen posts to Handler.ashx
// (PhotoHandler.cs) is linked here and served at the address DownloadPatrolManPhoto returns.
using System;
using System.Collections.Generic;
using System.Linq;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Inspectors
    {
        const string Select =
            "SELECT u.ID, u.登录名, u.真实姓名, d.部门名称, i.手持端ID, h.号码, i.说明, i.是否存在, i.是否在线, i.照片 " +
            "FROM 巡检员 i JOIN 用户 u ON u.ID = i.用户ID LEFT JOIN 部门 d ON d.ID = u.部门ID LEFT JOIN 手持端 h ON h.ID = i.手持端ID ";

        readonly PatrolDb db;

        public Inspectors(PatrolDb db)
        {
            this.db = db;
        }

        public ErrorMsg GetPatrolMen(out List<PatrolMenMod> patrolmens)
        {
            using (SqliteConnection connection = db.Open())
                patrolmens = PatrolDb.Rows(connection, Select + "ORDER BY u.ID").Select(Man).ToList();
            return ErrorMsg.Success;
        }

        static PatrolMenMod Man(Dictionary<string, object> r)
        {
            return new PatrolMenMod
            {
                nPTMen_ID = PatrolDb.Int(r["ID"]),
                strPTMen_Logname = PatrolDb.Text(r["登录名"]),
                strPTMen_Name = PatrolDb.Text(r["真实姓名"]),
                strPTMen_Dept = PatrolDb.Text(r["部门名称"]),
                nPTMen_PhoneID = PatrolDb.Int(r["手持端ID"]),
                strPTMen_PhoneNum = PatrolDb.Text(r["号码"]),
                strPTMen_Detail = PatrolDb.Text(r["说明"]),
                nPTMen_Exist = PatrolDb.Int(r["是否存在"]),
                bIsOnline = PatrolDb.Flag(r["是否在线"])
            };
        }

        /// <summary>
        /// A handset may go to an inspector when it exists and no other inspector holds it;
        /// 0 (no handset) always may.
        /// </summary>
        static bool HandsetFree(SqliteConnection connection, int phoneId, int inspectorId)
        {
            if (phoneId == 0)
                return true;
            return PatrolDb.Scalar(connection, "SELECT ID FROM 手持端 WHERE ID = @p0", phoneId) != null
                && PatrolDb.Scalar(connection, "SELECT 用户ID FROM 巡检员 WHERE 手持端ID = @p0 AND 用户ID <> @p1", phoneId, inspectorId) == null;
        }

        /// <summary>
        /// Makes the user (login name, password, name, department deptid) and the inspector with
        /// the handset pmen.nPTMen_PhoneID. A name, login name or password left empty is refused
        /// (Failed); a login name in use, an unknown department or a handset held by another
        /// inspector too (DBOperError).
        /// </summary>
        public ErrorMsg AddPatrolMen(PatrolMenMod pmen, string ploginname, string ppwd, int deptid)
        {
            if (pmen == null || string.IsNullOrWhiteSpace(pmen.strPTMen_Name) || string.IsNullOrWhiteSpace(ploginname) || string.IsNullOrEmpty(ppwd))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                if (PatrolDb.Scalar(connection, "SELECT ID FROM 用户 WHERE 登录名 = @p0", ploginname.Trim()) != null
                    || PatrolDb.Scalar(connection, "SELECT ID FROM 部门 WHERE ID = @p0", deptid) == null
                    || !HandsetFree(connection, pmen.nPTMen_PhoneID, 0))
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "INSERT INTO 用户 (登录名, 密码, 真实姓名, 部门ID) VALUES (@p0, @p1, @p2, @p3)",
                    ploginname.Trim(), ppwd, pmen.strPTMen_Name.Trim(), deptid);
                PatrolDb.Execute(connection, "INSERT INTO 巡检员 (用户ID, 手持端ID, 说明) VALUES (last_insert_rowid(), @p0, @p1)",
                    pmen.nPTMen_PhoneID, pmen.strPTMen_Detail ?? "");
                work.Commit();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// Renames inspector pmen.nPTMen_ID and gives it handset nPTMen_PhoneID. The edit screen
        /// never offers the inspector's own handset and sends 0 when none is picked, so 0 keeps
        /// the handset; a null detail keeps the detail.
        /// </summary>
        public ErrorMsg EditPatrolMen(PatrolMenMod pmen)
        {
            if (pmen == null || string.IsNullOrWhiteSpace(pmen.strPTMen_Name))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                if (PatrolDb.Scalar(connection, "SELECT 用户ID FROM 巡检员 WHERE 用户ID = @p0", pmen.nPTMen_ID) == null
                    || !HandsetFree(connection, pmen.nPTMen_PhoneID, pmen.nPTMen_ID))
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "UPDATE 用户 SET 真实姓名 = @p0 WHERE ID = @p1", pmen.strPTMen_Name.Trim(), pmen.nPTMen_ID);
                if (pmen.nPTMen_PhoneID != 0)
                    PatrolDb.Execute(connection, "UPDATE 巡检员 SET 手持端ID = @p0 WHERE 用户ID = @p1", pmen.nPTMen_PhoneID, pmen.nPTMen_ID);
                if (pmen.strPTMen_Detail != null)
                    PatrolDb.Execute(connection, "UPDATE 巡检员 SET 说明 = @p0 WHERE 用户ID = @p1", pmen.strPTMen_Detail, pmen.nPTMen_ID);
                work.Commit();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// Removes the inspector with its login (the user and its workflow rights) and photos;
        /// its handset becomes free. What the handset reported stays.
        /// </summary>
        public ErrorMsg DelPatrolMen(int nPTMen_ID)
        {
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                string login = PatrolDb.Scalar(connection, "SELECT u.登录名 FROM 巡检员 i JOIN 用户 u ON u.ID = i.用户ID WHERE i.用户ID = @p0", nPTMen_ID) as string;
                if (login == null)
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "DELETE FROM 巡检员照片 WHERE 登录名 = @p0", login);
                PatrolDb.Execute(connection, "DELETE FROM 流程用户 WHERE 用户ID = @p0", nPTMen_ID);
                PatrolDb.Execute(connection, "DELETE FROM 巡检员 WHERE 用户ID = @p0", nPTMen_ID);
                PatrolDb.Execute(connection, "DELETE FROM 用户 WHERE ID = @p0", nPTMen_ID);
                work.Commit();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// The departments a user may put inspectors in: the user's own and those below it
        /// (whose code begins with its code). An unknown user has none (DBOperError).
        /// </summary>
        public ErrorMsg GetCurrentUserDept(int userID, out List<DeptMod> depts)
        {
            depts = new List<DeptMod>();
            using (SqliteConnection connection = db.Open())
            {
                string code = PatrolDb.Scalar(connection, "SELECT d.部门编码 FROM 用户 u JOIN 部门 d ON d.ID = u.部门ID WHERE u.ID = @p0", userID) as string;
                if (code == null)
                    return ErrorMsg.DBOperError;
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT ID, 部门编码, 部门名称 FROM 部门 WHERE substr(部门编码, 1, length(@p0)) = @p0 ORDER BY 部门编码", code))
                {
                    depts.Add(new DeptMod
                    {
                        deptIDk__BackingField = PatrolDb.Int(r["ID"]),
                        deptCodek__BackingField = PatrolDb.Text(r["部门编码"]),
                        deptNamek__BackingField = PatrolDb.Text(r["部门名称"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// Makes the photo posted under this login name and guid the inspector's photo; older
        /// photos of the login go. Failed when no such photo was posted or no inspector has the
        /// login name.
        /// </summary>
        public ErrorMsg UploadPatrolManPhoto(string userlogname, string userguid)
        {
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                string extension = PatrolDb.Scalar(connection, "SELECT 扩展名 FROM 巡检员照片 WHERE GUID = @p0 AND 登录名 = @p1", userguid ?? "", userlogname ?? "") as string;
                if (extension == null)
                    return ErrorMsg.Failed;
                int linked = PatrolDb.Execute(connection,
                    "UPDATE 巡检员 SET 照片 = @p0 WHERE 用户ID = (SELECT ID FROM 用户 WHERE 登录名 = @p1)", PhotoHandler.Address(userguid, extension), userlogname);
                if (linked == 0)
                    return ErrorMsg.Failed;
                PatrolDb.Execute(connection, "DELETE FROM 巡检员照片 WHERE 登录名 = @p0 AND GUID <> @p1", userlogname, userguid);
                work.Commit();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// The address of the inspector's photo under the application path
        /// ("PatrolManPhoto/guid.ext"). The inspector is named by login name; Failed when it has no
        /// photo.
        /// </summary>
        public ErrorMsg DownloadPatrolManPhoto(string userlogname, out string path)
        {
            using (SqliteConnection connection = db.Open())
            {
                path = PatrolDb.Scalar(connection,
                    "SELECT i.照片 FROM 巡检员 i JOIN 用户 u ON u.ID = i.用户ID WHERE u.登录名 = @p0", userlogname ?? "") as string;
            }
            if (string.IsNullOrEmpty(path))
            {
                path = "";
                return ErrorMsg.Failed;
            }
            return ErrorMsg.Success;
        }

        /// <summary>Keeps the message for the inspector's handset to fetch.</summary>
        public ErrorMsg SendPatrolMessage(PatrolMessage message)
        {
            if (message == null || string.IsNullOrWhiteSpace(message.StrDetail))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            {
                if (PatrolDb.Scalar(connection, "SELECT 用户ID FROM 巡检员 WHERE 用户ID = @p0", message.NUserId) == null)
                    return ErrorMsg.DBOperError;
                PatrolDb.Execute(connection, "INSERT INTO 巡检消息 (巡检员ID, 内容, 发送时间) VALUES (@p0, @p1, @p2)",
                    message.NUserId, message.StrDetail.Trim(), DateTime.Now);
            }
            return ErrorMsg.Success;
        }
    }
}
