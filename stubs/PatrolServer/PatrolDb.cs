// Part of the replacement for the module's server: its SQLite storage.
// The database file is made at start when it is missing, from the embedded schema*.sql files and
// then the basedata*.sql files, each group in name order; between them, the plan types that the
// schema lists get their tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace PatrolServer
{
    public class PatrolDb
    {
        /// <summary>How every date is stored.</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>The base plan types: each has a table of that name and no row in PTMTTBL.</summary>
        public static readonly string[] BaseTypes = { "点范围", "线范围", "区范围" };

        readonly string connectionString;

        public PatrolDb(string path)
        {
            connectionString = new SqliteConnectionStringBuilder { DataSource = path }.ToString();
            if (!File.Exists(path))
                Create(path);
        }

        void Create(string path)
        {
            Assembly assembly = typeof(PatrolDb).Assembly;
            string[] names = assembly.GetManifestResourceNames();
            try
            {
                using (SqliteConnection connection = Open())
                using (Work work = Begin(connection))
                {
                    foreach (string prefix in new[] { "schema", "basedata" })
                    {
                        foreach (string name in names.Where(n => n.StartsWith(prefix) && n.EndsWith(".sql")).OrderBy(n => n, StringComparer.Ordinal))
                        {
                            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                                Execute(connection, reader.ReadToEnd());
                        }
                        // The schema's plan types get their tables as a type made in the wizard does.
                        if (prefix == "schema")
                        {
                            foreach (Dictionary<string, object> type in Rows(connection, "SELECT 计划表名, 父类表名 FROM PTMTTBL ORDER BY ID"))
                                CreatePlanTable(connection, (string)type["计划表名"], (string)type["父类表名"], new string[0]);
                        }
                    }
                    work.Commit();
                }
            }
            catch
            {
                SqliteConnection.ClearAllPools();
                File.Delete(path);
                throw;
            }
        }

        public SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Begins a transaction on the connection that the helpers below take part in; it rolls
        /// back when disposed before Commit.
        /// </summary>
        public static Work Begin(SqliteConnection connection)
        {
            return new Work(connection);
        }

        public sealed class Work : IDisposable
        {
            readonly SqliteConnection connection;
            bool done;

            internal Work(SqliteConnection connection)
            {
                this.connection = connection;
                Execute(connection, "BEGIN IMMEDIATE");
            }

            public void Commit()
            {
                Execute(connection, "COMMIT");
                done = true;
            }

            public void Dispose()
            {
                if (!done)
                    Execute(connection, "ROLLBACK");
            }
        }

        /// <summary>A command whose values are bound as @p0, @p1 ...</summary>
        public static SqliteCommand Command(SqliteConnection connection, string sql, params object[] values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, Store(values[i]));
            return command;
        }

        public static int Execute(SqliteConnection connection, string sql, params object[] values)
        {
            using (SqliteCommand command = Command(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection connection, string sql, params object[] values)
        {
            using (SqliteCommand command = Command(connection, sql, values))
                return command.ExecuteScalar();
        }

        /// <summary>Every row as column name → value (DBNull as null).</summary>
        public static List<Dictionary<string, object>> Rows(SqliteConnection connection, string sql, params object[] values)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteCommand command = Command(connection, sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
            }
            return rows;
        }

        static object Store(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1 : 0;
            return value;
        }

        /// <summary>An identifier for SQL text: only for names checked against the schema.</summary>
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>True for a base plan table or the table of a type in PTMTTBL, when it exists.</summary>
        public static bool IsPlanTable(SqliteConnection connection, string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            bool known = BaseTypes.Contains(name)
                || Convert.ToInt64(Scalar(connection, "SELECT COUNT(*) FROM PTMTTBL WHERE 计划表名 = @p0", name)) > 0;
            return known && Convert.ToInt64(Scalar(connection, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0", name)) > 0;
        }

        /// <summary>The area type of a plan table: the base type's own name, or PTMTTBL's 区域类型.</summary>
        public static string AreaTypeOf(SqliteConnection connection, string table)
        {
            if (BaseTypes.Contains(table))
                return table;
            return Scalar(connection, "SELECT 区域类型 FROM PTMTTBL WHERE 计划表名 = @p0", table) as string;
        }

        /// <summary>
        /// Creates a plan type's table: the parent table's columns (the key as INTEGER PRIMARY KEY
        /// AUTOINCREMENT, the others with the parent's declared type, NOT NULL and default, which come
        /// from this schema, not from a caller), then the given column definitions.
        /// </summary>
        public static void CreatePlanTable(SqliteConnection connection, string table, string parent, IEnumerable<string> more)
        {
            List<string> definitions = new List<string>();
            foreach (Dictionary<string, object> column in Columns(connection, parent))
            {
                string name = Quote((string)column["name"]);
                if (Flag(column["pk"]))
                    definitions.Add(name + " INTEGER PRIMARY KEY AUTOINCREMENT");
                else
                    definitions.Add(name + " " + Text(column["type"]) + (Flag(column["notnull"]) ? " NOT NULL" : "")
                        + (column["dflt_value"] != null ? " DEFAULT " + column["dflt_value"] : ""));
            }
            Execute(connection, "CREATE TABLE " + Quote(table) + " (" + string.Join(", ", definitions.Concat(more)) + ")");
        }

        /// <summary>The columns of a table: name, declared type, not null, default text, primary key.</summary>
        public static List<Dictionary<string, object>> Columns(SqliteConnection connection, string table)
        {
            return Rows(connection, "SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@p0) ORDER BY cid", table);
        }

        public static DateTime? Date(object value)
        {
            if (value == null || value as string == "")
                return null;
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        public static bool Flag(object value)
        {
            return value != null && Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
        }

        public static int Int(object value)
        {
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A stored value as the module shows it: dates as yyyy-MM-dd HH:mm:ss, null as "".</summary>
        public static string Text(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
