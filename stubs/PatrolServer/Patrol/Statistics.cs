// Part of the replacement for the module's server: the inspectors' work statistics for a period,
// computed from what the handsets reported in it (positions, patrol records, anomalies) and the
// route plans assigned to each inspector. The texts are those of the statistics screen's columns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Statistics
    {
        readonly PatrolDb db;

        public Statistics(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// One row per inspector for start to end (both included):
        /// NORMALPOINTCOUNT / UNNORMALPOINTCOUNT "arrived/checkpoints/routes" over the regular /
        /// one-off route plans assigned to the inspector whose time overlaps the period (arrived:
        /// their checkpoints with an arrival record in it); EQUIPMENTCOUNT the point plans
        /// arrived at; REPORTEVENTCOUNT the events reported; ERRORCOUNT the anomalies begun and
        /// not cancelled; TRACEDISTANCE the metres walked and PATROLMANWORKTIME the minutes online,
        /// over the stretches of the trace (whole numbers).
        /// </summary>
        public ErrorMsg GetPatrolManStatistics(DateTime start, DateTime end, out List<PatrolManStatistics> statistics)
        {
            statistics = new List<PatrolManStatistics>();
            using (SqliteConnection connection = db.Open())
            {
                List<string> routeTables = new[] { "线范围" }
                    .Concat(PatrolDb.Rows(connection, "SELECT 计划表名 FROM PTMTTBL WHERE 区域类型 = '线范围'").Select(r => (string)r["计划表名"]))
                    .Where(t => PatrolDb.IsPlanTable(connection, t)).ToList();
                foreach (Dictionary<string, object> man in PatrolDb.Rows(connection,
                    "SELECT u.ID, u.真实姓名 FROM 巡检员 i JOIN 用户 u ON u.ID = i.用户ID ORDER BY u.ID"))
                {
                    int id = PatrolDb.Int(man["ID"]);
                    int[] normal = new int[3], oneOff = new int[3];
                    foreach (string table in routeTables)
                    {
                        foreach (Dictionary<string, object> route in PatrolDb.Rows(connection,
                            "SELECT ID, 是否常规 FROM " + PatrolDb.Quote(table) + " WHERE 巡检员ID = @p0 AND 是否启用 = 1 " +
                            "AND (计划开始时间 IS NULL OR 计划开始时间 <= @p1) AND (计划结束时间 IS NULL OR 计划结束时间 >= @p2)", id, end, start))
                        {
                            int[] counts = PatrolDb.Flag(route["是否常规"]) ? normal : oneOff;
                            counts[0] += PatrolDb.Int(PatrolDb.Scalar(connection,
                                "SELECT COUNT(DISTINCT r.到位点ID) FROM 巡检记录 r JOIN 到位点 p ON p.ID = r.到位点ID AND p.计划表名 = r.计划表名 AND p.线路ID = r.计划ID " +
                                "WHERE r.巡检员ID = @p0 AND r.记录类型 = '到位' AND r.计划表名 = @p1 AND r.计划ID = @p2 AND r.时间 >= @p3 AND r.时间 <= @p4",
                                id, table, route["ID"], start, end));
                            counts[1] += PatrolDb.Int(PatrolDb.Scalar(connection, "SELECT COUNT(*) FROM 到位点 WHERE 计划表名 = @p0 AND 线路ID = @p1", table, route["ID"]));
                            counts[2]++;
                        }
                    }
                    int equipment = PatrolDb.Rows(connection,
                        "SELECT DISTINCT 计划表名, 计划ID FROM 巡检记录 WHERE 巡检员ID = @p0 AND 记录类型 = '到位' AND 时间 >= @p1 AND 时间 <= @p2", id, start, end)
                        .Count(r => PatrolDb.AreaTypeOf(connection, r["计划表名"] as string) == "点范围");
                    object events = PatrolDb.Scalar(connection,
                        "SELECT COUNT(*) FROM 巡检记录 WHERE 巡检员ID = @p0 AND 记录类型 = '事件' AND 时间 >= @p1 AND 时间 <= @p2", id, start, end);
                    object errors = PatrolDb.Scalar(connection,
                        "SELECT COUNT(*) FROM 巡检异常 WHERE 巡检员ID = @p0 AND 是否未处理 = 1 AND 开始时间 >= @p1 AND 开始时间 <= @p2", id, start, end);
                    double metres = 0, minutes = 0;
                    foreach (List<Traces.Point> segment in Traces.Segments(Traces.Read(connection, id, start, end)))
                    {
                        for (int i = 1; i < segment.Count; i++)
                            metres += Math.Sqrt(Math.Pow(segment[i].X - segment[i - 1].X, 2) + Math.Pow(segment[i].Y - segment[i - 1].Y, 2));
                        minutes += (segment[segment.Count - 1].Time - segment[0].Time).TotalMinutes;
                    }
                    statistics.Add(new PatrolManStatistics
                    {
                        PATROLMANID = id.ToString(CultureInfo.InvariantCulture),
                        PATROLMANNAME = PatrolDb.Text(man["真实姓名"]),
                        NORMALPOINTCOUNT = string.Join("/", normal),
                        UNNORMALPOINTCOUNT = string.Join("/", oneOff),
                        EQUIPMENTCOUNT = equipment.ToString(CultureInfo.InvariantCulture),
                        REPORTEVENTCOUNT = PatrolDb.Text(events),
                        ERRORCOUNT = PatrolDb.Text(errors),
                        TRACEDISTANCE = ((int)Math.Round(metres)).ToString(CultureInfo.InvariantCulture),
                        PATROLMANWORKTIME = ((int)Math.Round(minutes)).ToString(CultureInfo.InvariantCulture)
                    });
                }
            }
            return ErrorMsg.Success;
        }
    }
}
