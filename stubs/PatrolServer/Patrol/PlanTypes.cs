// Part of the replacement for the module's server: PatrolService operations on plan types
// (the PTMTTBL rows, each type's table, its feedback words and event link words).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using K9PatrolManage.PatrolServices;
using Microsoft.Data.Sqlite;

namespace PatrolServer.Patrol
{
    public class PlanTypes
    {
        readonly PatrolDb db;

        public PlanTypes(PatrolDb db)
        {
            this.db = db;
        }

        static readonly string[] NumericTypes = { "int", "smallint", "decimal", "bigint" };

        public ErrorMsg GetPatrolMetaTypes(out List<K9PatrolMetaType> K9MetaTypes)
        {
            using (SqliteConnection connection = db.Open())
            {
                K9MetaTypes = PatrolDb.Rows(connection, "SELECT * FROM PTMTTBL ORDER BY ID").Select(r => new K9PatrolMetaType
                {
                    MtID = PatrolDb.Int(r["ID"]),
                    MetaTypeName = r["计划表名"] as string,
                    MetaTypeAlias = r["计划别名"] as string,
                    MtParentTypeName = r["父类表名"] as string,
                    HasChildren = PatrolDb.Flag(r["有无子类"]),
                    Equipment = r["设备类型"] as string,
                    LayerID = PatrolDb.Int(r["设备图层"]),
                    MetaDataBaseType = r["区域类型"] as string,
                    NeedFeedBack = PatrolDb.Flag(r["是否需反馈"]),
                    SupportGroup = PatrolDb.Flag(r["支持分组"]),
                    DataBase = r["db"] as string,
                    DBOwner = r["owner"] as string,
                    DBUser = r["user"] as string
                }).ToList();
            }
            return ErrorMsg.Success;
        }

        public ErrorMsg GetMetaTypePlans(out List<PTMTTBL> metaTypePlans)
        {
            using (SqliteConnection connection = db.Open())
            {
                metaTypePlans = PatrolDb.Rows(connection, "SELECT * FROM PTMTTBL ORDER BY ID").Select(r => new PTMTTBL
                {
                    NMTID = PatrolDb.Int(r["ID"]),
                    StrPlanTableName = r["计划表名"] as string,
                    StrPlanTypeAlias = r["计划别名"] as string,
                    StrParentTabelName = r["父类表名"] as string,
                    BHasChildren = PatrolDb.Flag(r["有无子类"]),
                    StrEquipmentName = r["设备类型"] as string,
                    NLayerID = PatrolDb.Int(r["设备图层"]),
                    StrAreaType = r["区域类型"] as string,
                    BNeedFeedBack = PatrolDb.Flag(r["是否需反馈"]),
                    BIsSupportGroup = PatrolDb.Flag(r["支持分组"]),
                    StrDataBase = r["db"] as string,
                    StrOwner = r["owner"] as string,
                    StrUser = r["user"] as string
                }).ToList();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// A plan type's columns without its row key, as the module declares them: DataType
        /// "varchar", Length "(50)"; DefaultValue without quotes.
        /// </summary>
        public ErrorMsg GetTableColumns(string tableName, out List<TableColumn> Columns)
        {
            Columns = new List<TableColumn>();
            using (SqliteConnection connection = db.Open())
            {
                if (!PatrolDb.IsPlanTable(connection, tableName))
                    return ErrorMsg.DBOperError;
                foreach (Dictionary<string, object> column in PatrolDb.Columns(connection, tableName))
                {
                    if (PatrolDb.Flag(column["pk"]))
                        continue;
                    string type = PatrolDb.Text(column["type"]);
                    int paren = type.IndexOf('(');
                    string defaultValue = column["dflt_value"] as string;
                    if (defaultValue != null && defaultValue.Length > 1 && defaultValue[0] == '\'')
                        defaultValue = defaultValue.Substring(1, defaultValue.Length - 2).Replace("''", "'");
                    Columns.Add(new TableColumn
                    {
                        Name = (string)column["name"],
                        DataType = (paren < 0 ? type : type.Substring(0, paren)).Trim().ToLowerInvariant(),
                        Length = paren < 0 ? "" : type.Substring(paren),
                        CanBeNull = !PatrolDb.Flag(column["notnull"]),
                        DefaultValue = defaultValue ?? ""
                    });
                }
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// Makes a plan type: its table (the parent type's columns, then the chosen ones), its
        /// PTMTTBL row, its feedback words and its event link words. A taken name, a parent that
        /// is no plan type, an area type other than the parent's, or a column that cannot be
        /// declared is refused with DBOperError and nothing is written.
        /// </summary>
        public ErrorMsg ExecuteCreateProcess(string newTypeName, string baseTypeName, string areaType, string equipName, int layerId, bool hasChildren, bool isFeedBack, List<EventLinkWord> linkWords, List<FeedBackRow> feedBacks, List<TableColumn> tableColumns)
        {
            newTypeName = (newTypeName ?? "").Trim();
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work transaction = PatrolDb.Begin(connection))
            {
                if (newTypeName == "" || newTypeName.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase)
                    || Convert.ToInt64(PatrolDb.Scalar(connection, "SELECT COUNT(*) FROM sqlite_master WHERE lower(name) = lower(@p0)", newTypeName)) > 0
                    || Convert.ToInt64(PatrolDb.Scalar(connection, "SELECT COUNT(*) FROM PTMTTBL WHERE 计划表名 = @p0", newTypeName)) > 0)
                    return ErrorMsg.DBOperError;
                if (!PatrolDb.IsPlanTable(connection, baseTypeName) || PatrolDb.AreaTypeOf(connection, baseTypeName) != areaType)
                    return ErrorMsg.DBOperError;

                List<string> definitions = new List<string>();
                HashSet<string> names = new HashSet<string>(PatrolDb.Columns(connection, baseTypeName).Select(c => (string)c["name"]), StringComparer.OrdinalIgnoreCase);
                foreach (TableColumn column in tableColumns ?? new List<TableColumn>())
                {
                    string name = (column.Name ?? "").Trim();
                    if (name == "" || names.Contains(name))
                        continue;
                    string definition = Declare(column);
                    if (definition == null)
                        return ErrorMsg.DBOperError;
                    names.Add(name);
                    definitions.Add(PatrolDb.Quote(name) + " " + definition);
                }
                PatrolDb.CreatePlanTable(connection, newTypeName, baseTypeName, definitions);

                bool grouped = feedBacks != null && feedBacks.Any(f => !string.IsNullOrEmpty(f.GroupName));
                PatrolDb.Execute(connection,
                    "INSERT INTO PTMTTBL (计划表名, 计划别名, 父类表名, 有无子类, 设备类型, 设备图层, 区域类型, 是否需反馈, 支持分组, db, owner, \"user\") " +
                    "VALUES (@p0, @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, '', '', '')",
                    newTypeName, baseTypeName, hasChildren, equipName ?? "", layerId, areaType, isFeedBack, grouped);
                PatrolDb.Execute(connection, "UPDATE PTMTTBL SET 有无子类 = 1 WHERE 计划表名 = @p0", baseTypeName);
                foreach (FeedBackRow feedBack in feedBacks ?? new List<FeedBackRow>())
                {
                    PatrolDb.Execute(connection,
                        "INSERT INTO PatrolFeedBackWords (字段名, 数据类型, 计划表名称, 可触发事件, 触发条件, 事件描述, 分组名称) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                        feedBack.Word, feedBack.DataType, newTypeName, feedBack.CanActiveEvent, feedBack.ActiveCondition ?? "", feedBack.EventWord ?? "", feedBack.GroupName ?? "");
                }
                foreach (EventLinkWord word in linkWords ?? new List<EventLinkWord>())
                    PatrolDb.Execute(connection, "INSERT INTO EVENTLINKWORDS (计划表名, 关联字段) VALUES (@p0, @p1)", newTypeName, word.Word);
                transaction.Commit();
            }
            return ErrorMsg.Success;
        }

        /// <summary>
        /// The declared type of a new column ("varchar(50) NOT NULL DEFAULT 'x'"), or null when its
        /// type, length or default cannot be declared. A default is a checked number or a quoted
        /// string: a column default can't be a bound parameter.
        /// </summary>
        static string Declare(TableColumn column)
        {
            string type = (column.DataType ?? "").Trim().ToLowerInvariant();
            string length = (column.Length ?? "").Trim();
            if (!Regex.IsMatch(type, "^[a-z]+$") || !Regex.IsMatch(length, @"^(\(\d+(,\d+)?\))?$"))
                return null;
            StringBuilder definition = new StringBuilder(type + length);
            string defaultValue = column.DefaultValue ?? "";
            if (defaultValue != "")
            {
                if (NumericTypes.Contains(type))
                {
                    double number;
                    if (!double.TryParse(defaultValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        return null;
                    defaultValue = number.ToString(CultureInfo.InvariantCulture);
                }
                else
                    defaultValue = "'" + defaultValue.Replace("'", "''") + "'";
            }
            else if (!column.CanBeNull)
                defaultValue = NumericTypes.Contains(type) ? "0" : "''";
            if (!column.CanBeNull)
                definition.Append(" NOT NULL");
            if (defaultValue != "")
                definition.Append(" DEFAULT " + defaultValue);
            return definition.ToString();
        }

        /// <summary>
        /// Drops a plan type: its table, PTMTTBL row, words, feedback, checkpoints and case links.
        /// With conjunct its sub-types go too; without, they move up to its parent.
        /// </summary>
        public ErrorMsg DropPlanTypeByName(string tableName, bool conjunct, out bool IsDroped)
        {
            IsDroped = false;
            using (SqliteConnection connection = db.Open())
            using (PatrolDb.Work transaction = PatrolDb.Begin(connection))
            {
                object parent = PatrolDb.Scalar(connection, "SELECT 父类表名 FROM PTMTTBL WHERE 计划表名 = @p0", tableName);
                if (parent == null)
                    return ErrorMsg.DBOperError;
                List<string> dropped = new List<string> { tableName };
                if (conjunct)
                {
                    for (int i = 0; i < dropped.Count; i++)
                        foreach (Dictionary<string, object> child in PatrolDb.Rows(connection, "SELECT 计划表名 FROM PTMTTBL WHERE 父类表名 = @p0", dropped[i]))
                            dropped.Add((string)child["计划表名"]);
                }
                else
                    PatrolDb.Execute(connection, "UPDATE PTMTTBL SET 父类表名 = @p0 WHERE 父类表名 = @p1", parent, tableName);
                foreach (string name in dropped)
                {
                    PatrolDb.Execute(connection, "DROP TABLE IF EXISTS " + PatrolDb.Quote(name));
                    PatrolDb.Execute(connection, "DELETE FROM PTMTTBL WHERE 计划表名 = @p0", name);
                    PatrolDb.Execute(connection, "DELETE FROM PatrolFeedBackWords WHERE 计划表名称 = @p0", name);
                    PatrolDb.Execute(connection, "DELETE FROM EVENTLINKWORDS WHERE 计划表名 = @p0", name);
                    PatrolDb.Execute(connection, "DELETE FROM 反馈值 WHERE 计划表名 = @p0", name);
                    PatrolDb.Execute(connection, "DELETE FROM 到位点 WHERE 计划表名 = @p0", name);
                    PatrolDb.Execute(connection, "DELETE FROM 事件关联 WHERE 计划表名 = @p0", name);
                }
                transaction.Commit();
            }
            IsDroped = true;
            return ErrorMsg.Success;
        }
    }
}
