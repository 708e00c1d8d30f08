// Part of the replacement for the module's server: PatrolService operations on the plans of point
// (点范围) and route (线范围) types: listing, details, making, assigning, deleting, checkpoints
// and feedback. Area plans are in AreaPlans.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class Plans
    {
        readonly PatrolDb db;

        public Plans(PatrolDb db)
        {
            this.db = db;
        }

        public ErrorMsg GetPlanListFromTable(string tableName, out List<PatrolPieceModel> pieces)
        {
            return ReadPieces(tableName, null, out pieces);
        }

        public ErrorMsg GetPlanListFromTableByPatrolManID(string tableName, string patrolmanid, out List<PatrolPieceModel> pieces)
        {
            int manId;
            if (!int.TryParse(patrolmanid, out manId))
            {
                pieces = new List<PatrolPieceModel>();
                return ErrorMsg.DBOperError;
            }
            return ReadPieces(tableName, manId, out pieces);
        }

        ErrorMsg ReadPieces(string tableName, int? manId, out List<PatrolPieceModel> pieces)
        {
            pieces = new List<PatrolPieceModel>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                int typeId = PatrolDb.Int(PatrolDb.Scalar(connection, "SELECT ID FROM PTMTTBL WHERE 计划表名 = @p0", tableName));
                bool line = PatrolDb.AreaTypeOf(connection, tableName) == "线范围";
                // Route plans: the share of their checkpoints reached (with an arrival record).
                Dictionary<int, string> rates = new Dictionary<int, string>();
                if (line)
                {
                    foreach (Dictionary<string, object> r in PatrolDb.Rows(connection,
                        "SELECT p.线路ID, COUNT(DISTINCT p.ID) AS total, COUNT(DISTINCT r.到位点ID) AS arrived FROM 到位点 p LEFT JOIN 巡检记录 r " + Arrivals +
                        "WHERE p.计划表名 = @p0 GROUP BY p.线路ID", tableName))
                        rates[PatrolDb.Int(r["线路ID"])] = (PatrolDb.Int(r["arrived"]) * 100 / PatrolDb.Int(r["total"])) + "%";
                }
                string sql = "SELECT * FROM " + PatrolDb.Quote(tableName) + (manId.HasValue ? " WHERE 巡检员ID = @p0" : "") + " ORDER BY ID";
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection, sql, manId.HasValue ? new object[] { manId.Value } : new object[0]))
                {
                    int id = PatrolDb.Int(r["ID"]);
                    string rate;
                    if (!rates.TryGetValue(id, out rate))
                        rate = line ? "0%" : null;
                    pieces.Add(Piece(r, typeId, rate));
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>The join of a checkpoint p to the arrival records r at it, those that the statistics count.</summary>
        const string Arrivals = "ON r.记录类型 = '到位' AND r.计划表名 = p.计划表名 AND r.计划ID = p.线路ID AND r.到位点ID = p.ID ";

        static object Get(Dictionary<string, object> row, string column)
        {
            object value;
            return row.TryGetValue(column, out value) ? value : null;
        }

        static PatrolPieceModel Piece(Dictionary<string, object> r, int typeId, string rate)
        {
            DateTime? end = PatrolDb.Date(Get(r, "计划结束时间"));
            bool arrived = PatrolDb.Flag(Get(r, "是否到位"));
            bool normal = PatrolDb.Flag(Get(r, "是否常规"));
            return new PatrolPieceModel
            {
                NID = PatrolDb.Int(r["ID"]),
                NPlanID = typeId,
                StrGeoArea = Get(r, "区域") as string,
                NPatrolManID = PatrolDb.Int(Get(r, "巡检员ID")),
                StrPatrolManName = Get(r, "巡检员") as string,
                StrPatrolDept = Get(r, "巡检单位") as string,
                DtmPlanTimeStart = PatrolDb.Date(Get(r, "计划开始时间")),
                DtmPlanTimeEnd = end,
                BIsAssigned = PatrolDb.Flag(Get(r, "是否分配")),
                DtmAssignTime = PatrolDb.Date(Get(r, "分配时间")),
                StrAssignMan = Get(r, "分配人") as string,
                StrAssignType = Get(r, "分配类型") as string,
                BIsGeted = PatrolDb.Flag(Get(r, "是否获取")),
                DtmGetTime = PatrolDb.Date(Get(r, "获取时间")),
                BIsArrived = arrived,
                DtmArriveTime = PatrolDb.Date(Get(r, "到位时间")),
                BIsFeeded = PatrolDb.Flag(Get(r, "是否反馈")),
                DtmFeedTime = PatrolDb.Date(Get(r, "反馈时间")),
                // Overdue: marked so, or a one-off plan whose time ran out before it was reached
                // (a regular plan starts anew each day).
                BIsOverTime = PatrolDb.Flag(Get(r, "是否超期")) || (!normal && !arrived && end.HasValue && end.Value < DateTime.Now),
                StrAddMan = Get(r, "计划录入人") as string,
                DtmAddTime = PatrolDb.Date(Get(r, "计划录入时间")),
                BIsNormal = normal,
                BIsUsed = PatrolDb.Flag(Get(r, "是否启用")),
                StrCompeteRate = rate
            };
        }

        /// <summary>One column per entry with its value as text; the row key is left out.</summary>
        public ErrorMsg GetRowPlanDetail(string tableName, int id, out List<TableColumn> rowPlanDetail)
        {
            rowPlanDetail = new List<TableColumn>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                Dictionary<string, object> row = PatrolDb.Rows(connection, "SELECT * FROM " + PatrolDb.Quote(tableName) + " WHERE ID = @p0", id).FirstOrDefault();
                if (row == null)
                    return ErrorMsg.DBOperError;
                foreach (Dictionary<string, object> column in PatrolDb.Columns(connection, tableName))
                {
                    if (PatrolDb.Flag(column["pk"]))
                        continue;
                    string name = (string)column["name"];
                    string type = PatrolDb.Text(column["type"]);
                    int paren = type.IndexOf('(');
                    object value = row[name];
                    rowPlanDetail.Add(new TableColumn
                    {
                        Name = name,
                        DataType = (paren < 0 ? type : type.Substring(0, paren)).Trim().ToLowerInvariant(),
                        Length = paren < 0 ? "" : type.Substring(paren),
                        CanBeNull = !PatrolDb.Flag(column["notnull"]),
                        Value = value is byte[] ? "" : PatrolDb.Text(value)
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// receivedPlans is the module's text "INSERT INTO table ( c1,c2 ) VALUES ( 'v',1 ) ;...".
        /// Each statement is read (its table must be tableName, its columns the table's) and its
        /// values are inserted as parameters, all or none.
        /// </summary>
        public ErrorMsg ImportRowPlanToTable(string tableName, string receivedPlans)
        {
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                List<InsertStatements.Insert> inserts = InsertStatements.Read(receivedPlans);
                if (inserts == null || inserts.Count == 0)
                    return ErrorMsg.DBOperError;
                Dictionary<string, string> columns = PatrolDb.Columns(connection, tableName)
                    .Where(c => !PatrolDb.Flag(c["pk"]))
                    .ToDictionary(c => (string)c["name"], c => (string)c["name"], StringComparer.OrdinalIgnoreCase);
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    foreach (InsertStatements.Insert insert in inserts)
                    {
                        if (insert.Table != tableName || insert.Columns.Any(c => !columns.ContainsKey(c)) || insert.Columns.Distinct(StringComparer.OrdinalIgnoreCase).Count() != insert.Columns.Count)
                            return ErrorMsg.DBOperError;
                        string sql = "INSERT INTO " + PatrolDb.Quote(tableName) + " (" + string.Join(", ", insert.Columns.Select(c => PatrolDb.Quote(columns[c])))
                            + ") VALUES (" + string.Join(", ", insert.Values.Select((v, i) => "@p" + i)) + ")";
                        PatrolDb.Execute(connection, sql, insert.Values.ToArray());
                    }
                    work.Commit();
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>Deletes the plans with their checkpoints, feedback and case links.</summary>
        public ErrorMsg DeleteRowPlanFromTable(string tableName, List<int> rowPlanIDs, string AreaType)
        {
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName) || rowPlanIDs == null)
                    return ErrorMsg.DBOperError;
                int deleted = 0;
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    foreach (int id in rowPlanIDs)
                    {
                        deleted += PatrolDb.Execute(connection, "DELETE FROM " + PatrolDb.Quote(tableName) + " WHERE ID = @p0", id);
                        if (AreaType == "线范围")
                        {
                            PatrolDb.Execute(connection, "DELETE FROM 反馈值 WHERE 计划表名 = @p0 AND 计划ID IN (SELECT ID FROM 到位点 WHERE 计划表名 = @p0 AND 线路ID = @p1)", tableName, id);
                            PatrolDb.Execute(connection, "DELETE FROM 到位点 WHERE 计划表名 = @p0 AND 线路ID = @p1", tableName, id);
                        }
                        PatrolDb.Execute(connection, "DELETE FROM 反馈值 WHERE 计划表名 = @p0 AND 计划ID = @p1", tableName, id);
                        PatrolDb.Execute(connection, "DELETE FROM 事件关联 WHERE 计划表名 = @p0 AND 计划ID = @p1", tableName, id);
                    }
                    work.Commit();
                }
                return deleted > 0 ? ErrorMsg.Success : ErrorMsg.DBOperError;
            }
        }

        /// <summary>
        /// Gives the chosen plans (or all with IsAll) to an inspector for a time span; a regular
        /// (常规) assignment repeats daily. changedRowCount is the number of plans given.
        /// </summary>
        public ErrorMsg AssignPointRowPlan(string tableName, AssignPointPlan pointPlan, out int changedRowCount)
        {
            changedRowCount = 0;
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName) || pointPlan == null)
                    return ErrorMsg.DBOperError;
                bool area = PatrolDb.AreaTypeOf(connection, tableName) == "区范围";
                string sql = "UPDATE " + PatrolDb.Quote(tableName) + " SET 巡检员ID = @p0, 巡检员 = @p1, 巡检单位 = @p2, 计划开始时间 = @p3, 计划结束时间 = @p4, " +
                    "是否分配 = 1, 分配时间 = @p5, 分配人 = @p6, 分配类型 = @p7, 是否获取 = 0, 获取时间 = NULL, 是否到位 = 0, 到位时间 = NULL" +
                    (area ? "" : ", 是否常规 = @p8, 是否启用 = @p9");
                object[] values = { pointPlan.CheckerID, pointPlan.CheckerName, pointPlan.PatrolDept, pointPlan.Start, pointPlan.End,
                    DateTime.Now, pointPlan.AssignerName, pointPlan.IsNormal ? "常规分配" : "临时分配", pointPlan.IsNormal, pointPlan.IsUsed };
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    if (pointPlan.IsAll)
                        changedRowCount = PatrolDb.Execute(connection, sql, values);
                    else
                    {
                        foreach (int id in pointPlan.PointIds ?? new List<int>())
                            changedRowCount += PatrolDb.Execute(connection, sql + " WHERE ID = @p10", values.Concat(new object[] { id }).ToArray());
                    }
                    work.Commit();
                }
            }
            return changedRowCount > 0 ? ErrorMsg.Success : ErrorMsg.DBOperError;
        }

        /// <summary>Adds a route plan (Area "x,y|x,y") to linePlan.TableName with its checkpoints.</summary>
        public ErrorMsg InsertLinePlanRow(LinePlanRow linePlan, List<LinePoint> LinePoints, out int pointCount)
        {
            pointCount = 0;
            using (SqliteConnection connection = db.Open())
            {
                if (linePlan == null || !PatrolDb.IsPlanTable(connection, linePlan.TableName)
                    || PatrolDb.AreaTypeOf(connection, linePlan.TableName) != "线范围" || string.IsNullOrEmpty(linePlan.Area))
                    return ErrorMsg.DBOperError;
                using (PatrolDb.Work work = PatrolDb.Begin(connection))
                {
                    PatrolDb.Execute(connection, "INSERT INTO " + PatrolDb.Quote(linePlan.TableName) + " (区域, 计划录入人, 计划录入时间, 是否常规, 是否启用) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        linePlan.Area, linePlan.AddMan, linePlan.AddTime, linePlan.IsNormal, linePlan.IsUsed);
                    long lineId = (long)PatrolDb.Scalar(connection, "SELECT last_insert_rowid()");
                    foreach (LinePoint point in LinePoints ?? new List<LinePoint>())
                    {
                        // A checkpoint takes the next ID of its route table's sequence: no plan of the table has it.
                        PatrolDb.Execute(connection, "UPDATE sqlite_sequence SET seq = seq + 1 WHERE name = @p0", linePlan.TableName);
                        pointCount += PatrolDb.Execute(connection,
                            "INSERT INTO 到位点 (计划表名, ID, 线路ID, 横座标, 纵座标, 开始时间, 结束时间, 位置, 备注) " +
                            "VALUES (@p0, (SELECT seq FROM sqlite_sequence WHERE name = @p0), @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                            linePlan.TableName, lineId, point.CoordernateX, point.CoordernateY, point.StartTime, point.EndTime, point.Position, point.Remark);
                    }
                    work.Commit();
                }
            }
            return ErrorMsg.Success;
        }

        public ErrorMsg GetLinePoints(string tableName, int lineID, out List<LinePoint> linePoints)
        {
            linePoints = new List<LinePoint>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                // A checkpoint is reached when an arrival at it is recorded; its time is the latest one's.
                foreach (Dictionary<string, object> r in PatrolDb.Rows(connection, "SELECT p.*, MAX(r.时间) AS 到位时间 FROM 到位点 p LEFT JOIN 巡检记录 r " + Arrivals +
                    "WHERE p.计划表名 = @p0 AND p.线路ID = @p1 GROUP BY p.ID ORDER BY p.ID", tableName, lineID))
                {
                    linePoints.Add(new LinePoint
                    {
                        ID = PatrolDb.Int(r["ID"]),
                        CoordernateX = r["横座标"] == null ? (double?)null : Convert.ToDouble(r["横座标"]),
                        CoordernateY = r["纵座标"] == null ? (double?)null : Convert.ToDouble(r["纵座标"]),
                        StartTime = r["开始时间"] as string,
                        EndTime = r["结束时间"] as string,
                        Position = r["位置"] as string,
                        Remark = r["备注"] as string,
                        IsArrived = r["到位时间"] != null,
                        ArriveTime = PatrolDb.Date(r["到位时间"])
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// The feedback reported for one plan (or checkpoint): a row per feedback word of the
        /// type, then "反馈时间"; empty while nothing was reported.
        /// </summary>
        public ErrorMsg GetPlanFeedBack(string tableName, int id, out List<FeedBackRow> feedBackDetail)
        {
            feedBackDetail = new List<FeedBackRow>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                List<Dictionary<string, object>> values = PatrolDb.Rows(connection, "SELECT * FROM 反馈值 WHERE 计划表名 = @p0 AND 计划ID = @p1", tableName, id);
                if (values.Count == 0)
                    return ErrorMsg.Success;
                foreach (Dictionary<string, object> word in PatrolDb.Rows(connection, "SELECT * FROM PatrolFeedBackWords WHERE 计划表名称 = @p0 ORDER BY ID", tableName))
                {
                    Dictionary<string, object> value = values.FirstOrDefault(v => (string)v["字段名"] == (string)word["字段名"]);
                    string images = value == null ? null : value["图片路径"] as string;
                    feedBackDetail.Add(new FeedBackRow
                    {
                        GroupName = word["分组名称"] as string,
                        Word = word["字段名"] as string,
                        DataType = word["数据类型"] as string,
                        MetaTableName = tableName,
                        CanActiveEvent = PatrolDb.Flag(word["可触发事件"]),
                        ActiveCondition = word["触发条件"] as string,
                        EventWord = word["事件描述"] as string,
                        Value = value == null ? "" : PatrolDb.Text(value["值"]),
                        ImageUrls = (images ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                    });
                }
                feedBackDetail.Add(new FeedBackRow
                {
                    Word = "反馈时间",
                    DataType = "string",
                    MetaTableName = tableName,
                    Value = values.Select(v => PatrolDb.Text(v["反馈时间"])).Max(),
                    ImageUrls = new List<string>()
                });
            }
            return ErrorMsg.Success;
        }
    }
}
