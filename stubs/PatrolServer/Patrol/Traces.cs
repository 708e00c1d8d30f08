// Part of the replacement for the module's server: PatrolService operations on the positions the
// handsets reported (轨迹点) and the inspectors' alarms. A trace is cut into stretches where the
// handset was silent for more than SegmentGap; each stretch is one entry of GetHisLoction, keyed
// by its first time, as "time,x,y|time,x,y|" with times as yyyy-MM-dd HH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Traces
    {
        /// <summary>A longer silence ends a stretch of the trace (the inspector went offline).</summary>
        public static readonly TimeSpan SegmentGap = TimeSpan.FromMinutes(30);

        public class Point
        {
            public DateTime Time;
            public double X, Y;

            public string Position
            {
                get { return X.ToString(CultureInfo.InvariantCulture) + "," + Y.ToString(CultureInfo.InvariantCulture); }
            }
        }

        readonly PatrolDb db;

        public Traces(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>The inspector's positions from start to end (both included), in time order.</summary>
        public static List<Point> Read(SqliteConnection connection, int manId, DateTime start, DateTime end)
        {
            return PatrolDb.Rows(connection, "SELECT 时间, 横座标, 纵座标 FROM 轨迹点 WHERE 巡检员ID = @p0 AND 时间 >= @p1 AND 时间 <= @p2 ORDER BY 时间, ID",
                manId, start, end).Select(r => new Point
                {
                    Time = PatrolDb.Date(r["时间"]).Value,
                    X = Convert.ToDouble(r["横座标"], CultureInfo.InvariantCulture),
                    Y = Convert.ToDouble(r["纵座标"], CultureInfo.InvariantCulture)
                }).ToList();
        }

        /// <summary>The points cut where two neighbours lie more than SegmentGap apart.</summary>
        public static List<List<Point>> Segments(List<Point> points)
        {
            List<List<Point>> segments = new List<List<Point>>();
            foreach (Point p in points)
            {
                if (segments.Count == 0 || p.Time - segments[segments.Count - 1].Last().Time > SegmentGap)
                    segments.Add(new List<Point>());
                segments[segments.Count - 1].Add(p);
            }
            return segments;
        }

        /// <summary>
        /// Each inspector's latest position as "time,x,y" (only x and y are read by the module).
        /// </summary>
        public ErrorMsg GetAllCurLocation(out List<CurLocationMod> curLocations)
        {
            curLocations = new List<CurLocationMod>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT p.巡检员ID, p.时间, p.横座标, p.纵座标 FROM 轨迹点 p JOIN 巡检员 i ON i.用户ID = p.巡检员ID " +
                    "WHERE p.ID = (SELECT q.ID FROM 轨迹点 q WHERE q.巡检员ID = p.巡检员ID ORDER BY q.时间 DESC, q.ID DESC LIMIT 1) ORDER BY p.巡检员ID"))
                {
                    Point point = new Point
                    {
                        X = Convert.ToDouble(r["横座标"], CultureInfo.InvariantCulture),
                        Y = Convert.ToDouble(r["纵座标"], CultureInfo.InvariantCulture)
                    };
                    curLocations.Add(new CurLocationMod { PccPTManID = PatrolDb.Int(r["巡检员ID"]), CurLocate = PatrolDb.Text(r["时间"]) + "," + point.Position });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// The trace from startTime to endTime. type is the screen's display mode (show, replay,
        /// today's trace, comparison); the trace is the same for all of them.
        /// </summary>
        public Dictionary<DateTime, string> GetHisLoction(int PTManID, DateTime startTime, DateTime endTime, int type)
        {
            Dictionary<DateTime, string> trace = new Dictionary<DateTime, string>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (List<Point> segment in Segments(Read(connection, PTManID, startTime, endTime)))
                {
                    trace[segment[0].Time] = string.Concat(segment.Select(p =>
                        p.Time.ToString(PatrolDb.DateFormat, CultureInfo.InvariantCulture) + "," + p.Position + "|"));
                }
            }
            return trace;
        }

        /// <summary>
        /// The inspector's alarms (anomalies not cancelled) that began from startTime to endTime:
        /// start → end (start again while it lasts).
        /// </summary>
        public Dictionary<DateTime, DateTime> GetHisError(int PTManID, DateTime startTime, DateTime endTime)
        {
            Dictionary<DateTime, DateTime> alarms = new Dictionary<DateTime, DateTime>();
            using (SqliteConnection connection = db.Open())
            {
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                    "SELECT 开始时间, 结束时间 FROM 巡检异常 WHERE 巡检员ID = @p0 AND 是否未处理 = 1 AND 开始时间 >= @p1 AND 开始时间 <= @p2 ORDER BY 开始时间",
                    PTManID, startTime, endTime))
                {
                    DateTime start = PatrolDb.Date(r["开始时间"]).Value;
                    if (!alarms.ContainsKey(start))
                        alarms.Add(start, PatrolDb.Date(r["结束时间"]) ?? start);
                }
            }
            return alarms;
        }

        /// <summary>
        /// Deletes one stored point of the inspector per point sent, with its time and position. All or
        /// nothing: a point that matches none of the stored ones refuses the whole request
        /// (DBOperError), an empty request too (Failed).
        /// </summary>
        public ErrorMsg CommitTraceDelete(int patrolerID, List<TracePoint> points)
        {
            if (points == null || points.Count == 0)
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work work = PatrolDb.Begin(connection))
            {
                foreach (TracePoint point in points)
                {
                    string[] xy = (point.Position ?? "").Split(',');
                    double x, y;
                    if (xy.Length != 2 || !double.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                        || !double.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        return ErrorMsg.DBOperError;
                    if (PatrolDb.Execute(connection, "DELETE FROM 轨迹点 WHERE ID = (SELECT ID FROM 轨迹点 WHERE 巡检员ID = @p0 AND 时间 = @p1 AND 横座标 = @p2 AND 纵座标 = @p3 LIMIT 1)",
                        patrolerID, point.Time, x, y) == 0)
                        return ErrorMsg.DBOperError;
                }
                work.Commit();
            }
            return ErrorMsg.Success;
        }
    }
}
