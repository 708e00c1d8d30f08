// Part of the replacement for the module's server: PatrolService operations on area plans. They
// are the rows of 区域巡检, the area (区范围) type that the module names; their outline is the
// module's path "x,y|x,y|...|", and two areas may not cross.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class AreaPlans
    {
        public const string Table = "区域巡检";

        readonly PatrolDb db;

        public AreaPlans(PatrolDb db)
        {
            this.db = db;
        }

        /// <summary>
        /// Adds the area; one that crosses, touches or lies inside or around an existing area is
        /// refused with DBOperError, a name or outline that is missing or unreadable with Failed.
        /// </summary>
        public ErrorMsg CreateAreaPlan(PatrolArea area)
        {
            List<double[]> ring = area == null ? null : Ring(area.OriginalArea);
            if (ring == null || string.IsNullOrWhiteSpace(area.AreaName))
                return ErrorMsg.Failed;
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, Table))
                    return ErrorMsg.DBOperError;
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    foreach (Dictionary<string, object> other in PatrolDb.Rows(connection, "SELECT 区域 FROM " + PatrolDb.Quote(Table)))
                    {
                        List<double[]> existing = Ring(other["区域"] as string);
                        if (existing != null && Maps.Shape.Area(ring).Meets(Maps.Shape.Area(existing)))
                            return ErrorMsg.DBOperError;
                    }
                    string boundary = string.Join("|", ring.Concat(new[] { ring[0] }).Select(Point));
                    string rectangle = string.Join(",", new[] { ring.Min(p => p[0]), ring.Min(p => p[1]), ring.Max(p => p[0]), ring.Max(p => p[1]) }
                        .Select(v => v.ToString(CultureInfo.InvariantCulture)));
                    PatrolDb.Execute(connection, "INSERT INTO " + PatrolDb.Quote(Table) + " (区域名称, 区域, 区域边界, 外接矩形, 备注, 计划录入人, 计划录入时间) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        area.AreaName.Trim(), area.OriginalArea, boundary, rectangle, area.Remark ?? "", area.StrAddMan, area.DtmAddTime ?? DateTime.Now);
                    work.Commit();
                }
            }
            return ErrorMsg.Success;
        }

        public ErrorMsg GetAreaPlanList(out List<PatrolArea> areas)
        {
            areas = new List<PatrolArea>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, Table))
                    return ErrorMsg.DBOperError;
                int typeId = PatrolDb.Int(PatrolDb.Scalar(connection, "SELECT ID FROM PTMTTBL WHERE 计划表名 = @p0", Table));
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection, "SELECT * FROM " + PatrolDb.Quote(Table) + " ORDER BY ID"))
                {
                    areas.Add(new PatrolArea
                    {
                        ID = PatrolDb.Int(r["ID"]),
                        NPlanID = typeId,
                        AreaName = r["区域名称"] as string,
                        OriginalArea = r["区域"] as string,
                        AreaBoundary = r["区域边界"] as string,
                        CircumRectangle = r["外接矩形"] as string,
                        Remark = r["备注"] as string,
                        PatrolManID = PatrolDb.Int(r["巡检员ID"]),
                        PatrolManName = r["巡检员"] as string,
                        PatrolDept = r["巡检单位"] as string,
                        PlanStartTime = PatrolDb.Date(r["计划开始时间"]),
                        PlanEndTime = PatrolDb.Date(r["计划结束时间"]),
                        BIsAssigned = PatrolDb.Flag(r["是否分配"]),
                        DtmAssignTime = PatrolDb.Date(r["分配时间"]),
                        StrAssignMan = r["分配人"] as string,
                        StrAssignType = r["分配类型"] as string,
                        BIsGeted = PatrolDb.Flag(r["是否获取"]),
                        DtmGetTime = PatrolDb.Date(r["获取时间"]),
                        BIsArrived = PatrolDb.Flag(r["是否到位"]),
                        DtmArriveTime = PatrolDb.Date(r["到位时间"]),
                        StrAddMan = r["计划录入人"] as string,
                        DtmAddTime = PatrolDb.Date(r["计划录入时间"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        public ErrorMsg DeleteAreaPlan(List<int> areaIDs)
        {
            int deleted = 0;
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, Table))
                    return ErrorMsg.DBOperError;
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    foreach (int id in areaIDs ?? new List<int>())
                        deleted += PatrolDb.Execute(connection, "DELETE FROM " + PatrolDb.Quote(Table) + " WHERE ID = @p0", id);
                    work.Commit();
                }
            }
            return deleted > 0 ? ErrorMsg.Success : ErrorMsg.DBOperError;
        }

        static string Point(double[] p)
        {
            return p[0].ToString(CultureInfo.InvariantCulture) + "," + p[1].ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The vertices of "x,y|x,y|...", without a closing repeat; null below three.</summary>
        static List<double[]> Ring(string path)
        {
            List<double[]> ring = new List<double[]>();
            foreach (string part in (path ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = part.Split(',');
                double x, y;
                if (xy.Length != 2 || !double.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    || !double.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    return null;
                ring.Add(new[] { x, y });
            }
            if (ring.Count > 1 && ring[0][0] == ring[ring.Count - 1][0] && ring[0][1] == ring[ring.Count - 1][1])
                ring.RemoveAt(ring.Count - 1);
            return ring.Count >= 3 ? ring : null;
        }
    }
}
