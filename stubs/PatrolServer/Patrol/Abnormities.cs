// Part of the replacement for the module's server: PatrolService operations on patrol anomalies
// (巡检异常). The anomaly screen sends its type combo's index as abType: "0" all, "1" open (the
// screen's first load), "2" cancelled; after a cancel it reloads "0", where the cancelled one
// shows with its reason.
using System;
using System.Collections.Generic;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Abnormities
    {
        readonly PatrolDb db;

        public Abnormities(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// The anomalies of type abType that began up to the end of endTime's day (the screen
        /// sends a picked date at midnight, or now); another type is refused (Failed).
        /// </summary>
        public ErrorMsg GetAbnormities(string abType, DateTime endTime, out List<PatrolAbnormity> abnormities)
        {
            abnormities = new List<PatrolAbnormity>();
            string filter;
            switch (abType)
            {
                case "0": filter = ""; break;
                case "1": filter = " AND a.是否未处理 = 1"; break;
                case "2": filter = " AND a.是否未处理 = 0"; break;
                default: return ErrorMsg.Failed;
            }
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT a.*, u.真实姓名, d.部门名称 FROM 巡检异常 a LEFT JOIN 用户 u ON u.ID = a.巡检员ID LEFT JOIN 部门 d ON d.ID = u.部门ID " +
                    "WHERE a.开始时间 < @p0" + filter + " ORDER BY a.开始时间 DESC, a.ID DESC", endTime.Date.AddDays(1)))
                {
                    abnormities.Add(new PatrolAbnormity
                    {
                        ID = PatrolDb.Int(r["ID"]),
                        PatrolManName = PatrolDb.Text(r["真实姓名"]),
                        PatrolDept = PatrolDb.Text(r["部门名称"]),
                        ErrStartTime = PatrolDb.Date(r["开始时间"]),
                        ErrEndTime = PatrolDb.Date(r["结束时间"]),
                        ErrDetail = PatrolDb.Text(r["异常详情"]),
                        ErrReason = PatrolDb.Text(r["处理意见"]),
                        IsExist = PatrolDb.Flag(r["是否未处理"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// Cancels anomaly abnormity.ID with the reason abnormity.ErrReason, which is required
        /// (Failed without); an unknown ID is refused (DBOperError).
        /// </summary>
        public ErrorMsg ManageAbnormity(PatrolAbnormity abnormity)
        {
            if (abnormity == null || string.IsNullOrWhiteSpace(abnormity.ErrReason))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            {
                return PatrolDb.Execute(connection, "UPDATE 巡检异常 SET 是否未处理 = 0, 处理意见 = @p0 WHERE ID = @p1",
                    abnormity.ErrReason.Trim(), abnormity.ID) > 0 ? ErrorMsg.Success : ErrorMsg.DBOperError;
            }
        }
    }
}
