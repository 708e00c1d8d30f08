// Part of the replacement for the module's server: PatrolService operations on what links reported
// cases to plans: a type's event link words (EVENTLINKWORDS) and each case's linked values (事件关联).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class EventLinks
    {
        readonly PatrolDb db;

        public EventLinks(PatrolDb db)
        {
            this.db = db;
        }

        public ErrorMsg GetAllEventLinkWords(string tableName, out List<EventLinkWord> linkWords)
        {
            using (SqliteConnection connection = db.Open())
            {
                linkWords = PatrolDb.Rows(connection, "SELECT 计划表名, 关联字段 FROM EVENTLINKWORDS WHERE 计划表名 = @p0 ORDER BY ID", tableName)
                    .Select(r => new EventLinkWord { TableName = r["计划表名"] as string, Word = r["关联字段"] as string }).ToList();
            }
            return ErrorMsg.Success;
        }

        /// <summary>The links of cases reported against one plan, grouped by case number.</summary>
        public ErrorMsg GetCaseLinks(string tableName, int planItemID, out List<EventLink> eventLinks)
        {
            using (SqliteConnection connection = db.Open())
            {
                eventLinks = PatrolDb.Rows(connection, "SELECT * FROM 事件关联 WHERE 计划表名 = @p0 AND 计划ID = @p1 ORDER BY 事件编号, ID", tableName, planItemID)
                    .Select(r => new EventLink
                    {
                        ID = PatrolDb.Int(r["ID"]),
                        CaseNo = r["事件编号"] as string,
                        TableName = r["计划表名"] as string,
                        PlanItemID = PatrolDb.Int(r["计划ID"]),
                        LinkWord = r["关联字段"] as string,
                        LinkValue = r["关联值"] as string,
                        ReportTime = PatrolDb.Date(r["上报时间"]),
                        GUID = r["GUID"] as string
                    }).ToList();
            }
            return ErrorMsg.Success;
        }

        /// <summary>"word:value;" for each event link word of the type that is a column of the plan.</summary>
        public ErrorMsg GetPointPlanEventLinkInfos(string tableName, int planItemID, out string linkInfos)
        {
            linkInfos = "";
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                Dictionary<string, object> row = PatrolDb.Rows(connection, "SELECT * FROM " + PatrolDb.Quote(tableName) + " WHERE ID = @p0", planItemID).FirstOrDefault();
                if (row == null)
                    return ErrorMsg.DBOperError;
                StringBuilder text = new StringBuilder();
                foreach (Dictionary<string, object> word in PatrolDb.Rows(connection, "SELECT 关联字段 FROM EVENTLINKWORDS WHERE 计划表名 = @p0 ORDER BY ID", tableName))
                {
                    string name = (string)word["关联字段"];
                    if (row.ContainsKey(name))
                        text.Append(name + ":" + PatrolDb.Text(row[name]) + ";");
                }
                linkInfos = text.ToString();
            }
            return ErrorMsg.Success;
        }
    }
}
