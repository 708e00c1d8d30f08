// Part of the replacement for the module's server: EventService operations on cases (事件): the
// lists of the case views (to-do, handled, archived), a case's detail, its edit and deletion, the
// flows a user may start a case in, and adding a case with its attachments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using K9PatrolManage.EventService;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Events
{
    public class Cases
    {
        /// <summary>The reply of AddEvent that the module takes for success.</summary>
        public const string Added = "事件添加成功";

        readonly PatrolDb db;

        public Cases(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// The cases waiting at a step for their handler userID, or every case not archived for ""
        /// (an administrator, the 所有事件 tab). ID0 is the open step's ID, the work item handed over.
        /// </summary>
        public List<EventInfo> GetUndoingEvents(string userID)
        {
            int user = 0;
            if (!string.IsNullOrEmpty(userID) && !int.TryParse(userID, out user))
                return new List<EventInfo>();
            using (SqliteConnection connection = db.Open())
            {
                return PatrolDb.Rows(connection,
                    "SELECT e.*, f.流程名称, h.环节名称, s.ID AS 步骤ID, s.接收时间, s.时限, " +
                    "(SELECT u.真实姓名 FROM 事件步骤 p JOIN 用户 u ON u.ID = p.承办人ID WHERE p.事件ID = e.ID AND p.完成时间 IS NOT NULL ORDER BY p.ID DESC LIMIT 1) AS 前承办人 " +
                    "FROM 事件 e JOIN 工作流 f ON f.ID = e.流程ID JOIN 事件步骤 s ON s.事件ID = e.ID AND s.完成时间 IS NULL " +
                    "JOIN 流程环节 h ON h.ID = s.环节ID WHERE e.是否归档 = 0 AND (@p0 = 0 OR e.当前承办人ID = @p0) ORDER BY e.上报时间 DESC, e.ID DESC", user)
                    .Select(r =>
                    {
                        double hours = Convert.ToDouble(r["时限"] ?? 0, CultureInfo.InvariantCulture);
                        double left = hours - (DateTime.Now - (PatrolDb.Date(r["接收时间"]) ?? DateTime.Now)).TotalHours;
                        return new EventInfo
                        {
                            ID0 = Convert.ToInt64(r["步骤ID"]),
                            EVENT_ID = PatrolDb.Int(r["ID"]),
                            CaseNo = r["事件编号"] as string,
                            CASENAME = PatrolDb.Text(r["事件名称"]),
                            FlowName = r["流程名称"] as string,
                            ActiveName = r["环节名称"] as string,
                            EVENT_ROAD = PatrolDb.Text(r["路段名"]),
                            Event_Position = PatrolDb.Text(r["事件位置"]),
                            EVENT_DETAIL = PatrolDb.Text(r["事件内容"]),
                            HAPPENTIME = PatrolDb.Date(r["上报时间"]) ?? DateTime.MinValue,
                            REPORT_NAME = PatrolDb.Text(r["上报人"]),
                            PreStepUnderTakenManName = PatrolDb.Text(r["前承办人"]),
                            StateFlag = hours > 0 && left < 0 ? "超期" : "在办",
                            TimeLimit = hours > 0 ? hours.ToString("0.#", CultureInfo.InvariantCulture) + "/" + Math.Max(0, left).ToString("0.#", CultureInfo.InvariantCulture) : ""
                        };
                    }).ToList();
            }
        }

        /// <summary>
        /// Cases not archived that the user has handed on from a step (0: every case with a handed
        /// step), each at the last step the user handled.
        /// </summary>
        public List<DoneEvent> GetAllDoingEvents(int userID)
        {
            return Handled(false, userID);
        }

        /// <summary>Archived cases the user took part in ("": every archived case).</summary>
        public List<DoneEvent> GetAllDoneEvents(string userID)
        {
            int user = 0;
            if (!string.IsNullOrEmpty(userID) && !int.TryParse(userID, out user))
                return new List<DoneEvent>();
            return Handled(true, user);
        }

        List<DoneEvent> Handled(bool archived, int userID)
        {
            List<DoneEvent> events = new List<DoneEvent>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> c in PatrolDb.Rows(connection,
                    "SELECT e.*, f.流程名称 FROM 事件 e JOIN 工作流 f ON f.ID = e.流程ID WHERE e.是否归档 = @p0 ORDER BY e.上报时间 DESC, e.ID DESC", archived))
                {
                    List<Dictionary<string, object>> steps = Steps(connection, PatrolDb.Int(c["ID"]));
                    int k = steps.FindLastIndex(s => s["完成时间"] != null && (userID == 0 || PatrolDb.Int(s["承办人ID"]) == userID));
                    if (k < 0)
                        continue;
                    events.Add(new DoneEvent
                    {
                        CaseNo = c["事件编号"] as string,
                        CaseName = PatrolDb.Text(c["事件名称"]),
                        CaseType = c["流程名称"] as string,
                        CaseState = archived ? "已归档" : "在办",
                        EventPosition = PatrolDb.Text(c["事件位置"]),
                        NowDing = steps[k]["环节名称"] as string,
                        UnderDate = PatrolDb.Text(archived ? c["归档时间"] : steps[k]["完成时间"]),
                        PreMan = k > 0 ? PatrolDb.Text(steps[k - 1]["真实姓名"]) : "",
                        SentTo = k + 1 < steps.Count ? PatrolDb.Text(steps[k + 1]["真实姓名"]) : "",
                        NextNodeName = k + 1 < steps.Count ? steps[k + 1]["环节名称"] as string : "归档"
                    });
                }
            }
            return events;
        }

        /// <summary>The steps a case has been at, in order, with their names and handlers' names.</summary>
        static List<Dictionary<string, object>> Steps(SqliteConnection connection, int caseID)
        {
            return PatrolDb.Rows(connection,
                "SELECT s.*, h.环节名称, u.真实姓名 FROM 事件步骤 s JOIN 流程环节 h ON h.ID = s.环节ID LEFT JOIN 用户 u ON u.ID = s.承办人ID " +
                "WHERE s.事件ID = @p0 ORDER BY s.ID", caseID);
        }

        /// <summary>
        /// The case with its course ("step(handler)" a line each, "归档" last once archived) and the
        /// paths of its attachments under the server's application path; null for an unknown case.
        /// </summary>
        public Detail GetDetailByCaseNo(string caseNo)
        {
            using (SqliteConnection connection = db.Open())
            {
                Dictionary<string, object> c = PatrolDb.Rows(connection, "SELECT * FROM 事件 WHERE 事件编号 = @p0", caseNo).FirstOrDefault();
                if (c == null)
                    return null;
                List<string> course = Steps(connection, PatrolDb.Int(c["ID"]))
                    .Select(s => s["环节名称"] + "(" + PatrolDb.Text(s["真实姓名"]) + ")").ToList();
                if (PatrolDb.Flag(c["是否归档"]))
                    course.Add("归档");
                return new Detail
                {
                    CASENO = caseNo,
                    EVENT_ROAD = PatrolDb.Text(c["路段名"]),
                    REPORT_NAME = PatrolDb.Text(c["上报人"]),
                    EVENT_POSITION = PatrolDb.Text(c["事件位置"]),
                    EVENT_DETAIL = PatrolDb.Text(c["事件内容"]),
                    HAPPENTIME = PatrolDb.Date(c["上报时间"]) ?? DateTime.MinValue,
                    Course = string.Join("\n", course),
                    Images = PatrolDb.Rows(connection, "SELECT 文件名 FROM 事件附件 WHERE 事件ID = @p0 ORDER BY ID", c["ID"])
                        .Select(r => EventMedia.PathOf(caseNo, (string)r["文件名"])).ToList()
                };
            }
        }

        public bool UpdateEventDetailOrRoad(string caseNo, string detail, string road)
        {
            using (SqliteConnection connection = db.Open())
                return PatrolDb.Execute(connection, "UPDATE 事件 SET 事件内容 = @p1, 路段名 = @p2 WHERE 事件编号 = @p0", caseNo, detail ?? "", road ?? "") > 0;
        }

        /// <summary>Deletes the case with its steps, attachments and links to plans.</summary>
        public bool DeleteEventByCaseNo(string caseNo)
        {
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                object id = PatrolDb.Scalar(connection, "SELECT ID FROM 事件 WHERE 事件编号 = @p0", caseNo);
                if (id == null)
                    return false;
                PatrolDb.Execute(connection, "DELETE FROM 事件步骤 WHERE 事件ID = @p0", id);
                PatrolDb.Execute(connection, "DELETE FROM 事件附件 WHERE 事件ID = @p0", id);
                PatrolDb.Execute(connection, "DELETE FROM 事件关联 WHERE 事件编号 = @p0", caseNo);
                PatrolDb.Execute(connection, "DELETE FROM 事件 WHERE ID = @p0", id);
                work.Commit();
                return true;
            }
        }

        /// <summary>Flow name → flow ID for each flow the user may start a case in (流程用户).</summary>
        public Dictionary<string, int> GetFlowNamesByUserID(int userID)
        {
            Dictionary<string, int> flows = new Dictionary<string, int>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT f.ID, f.流程名称 FROM 工作流 f JOIN 流程用户 u ON u.流程ID = f.ID WHERE u.用户ID = @p0 ORDER BY f.ID", userID))
                    flows[(string)r["流程名称"]] = PatrolDb.Int(r["ID"]);
            }
            return flows;
        }

        /// <summary>
        /// Reports a case in a flow the user may use: it gets the next number of the year
        /// (yyyy + 6 digits) and waits at the flow's first step with the reporting user. Replies
        /// <see cref="Added"/>, or the reason for a refusal.
        /// </summary>
        public string AddEvent(CaseInfo caseInfo)
        {
            if (caseInfo == null || string.IsNullOrWhiteSpace(caseInfo.CaseName))
                return "请填写事件名称";
            Dictionary<string, byte[]> medias = caseInfo.Medias ?? new Dictionary<string, byte[]>();
            foreach (KeyValuePair<string, byte[]> media in medias)
            {
                if (string.IsNullOrWhiteSpace(media.Key) || media.Key.Trim('.') == "" || Path.GetFileName(media.Key) != media.Key
                    || media.Key.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || media.Value == null)
                    return "附件“" + media.Key + "”无效";
            }
            DateTime now = DateTime.Now;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                string reporter = PatrolDb.Scalar(connection, "SELECT 真实姓名 FROM 用户 WHERE ID = @p0", caseInfo.UserID) as string;
                if (reporter == null)
                    return "上报人不存在";
                if (PatrolDb.Scalar(connection, "SELECT 1 FROM 流程用户 WHERE 流程ID = @p0 AND 用户ID = @p1", caseInfo.FlowID, caseInfo.UserID) == null)
                    return "无权在此业务流程中添加事件";
                object first = PatrolDb.Scalar(connection, "SELECT ID FROM 流程环节 WHERE 流程ID = @p0 ORDER BY 序号 LIMIT 1", caseInfo.FlowID);
                if (first == null)
                    return "此业务流程没有环节";
                string year = now.Year.ToString(CultureInfo.InvariantCulture);
                long last = Convert.ToInt64(PatrolDb.Scalar(connection,
                    "SELECT IFNULL(MAX(CAST(substr(事件编号, 5) AS INTEGER)), 0) FROM 事件 WHERE substr(事件编号, 1, 4) = @p0 AND length(事件编号) = 10", year));
                string caseNo = year + (last + 1).ToString("000000", CultureInfo.InvariantCulture);
                PatrolDb.Execute(connection,
                    "INSERT INTO 事件 (事件编号, 事件名称, 流程ID, 路段名, 事件位置, 事件内容, 上报人ID, 上报人, 上报时间, 当前环节ID, 当前承办人ID) " +
                    "VALUES (@p0, @p1, @p2, @p3, '', @p4, @p5, @p6, @p7, @p8, @p5)",
                    caseNo, caseInfo.CaseName.Trim(), caseInfo.FlowID, caseInfo.RoadName ?? "", caseInfo.Content ?? "", caseInfo.UserID, reporter, now, first);
                object id = PatrolDb.Scalar(connection, "SELECT last_insert_rowid()");
                PatrolDb.Execute(connection, "INSERT INTO 事件步骤 (事件ID, 环节ID, 承办人ID, 接收时间) VALUES (@p0, @p1, @p2, @p3)", id, first, caseInfo.UserID, now);
                foreach (KeyValuePair<string, byte[]> media in medias)
                    PatrolDb.Execute(connection, "INSERT INTO 事件附件 (事件ID, 文件名, 内容) VALUES (@p0, @p1, @p2)", id, media.Key, media.Value);
                work.Commit();
            }
            return Added;
        }
    }
}
