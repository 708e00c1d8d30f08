// Part of the replacement for the module's server: reads the INSERT text that the module sends to
// ImportRowPlanToTable ("INSERT INTO t ( a,b ) VALUES ( 'x',1 ) ;..."), so that its values can be
// bound as parameters instead of running the text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace PatrolServer.Patrol
{
    public static class InsertStatements
    {
        public class Insert
        {
            public string Table;
            public List<string> Columns;
            public List<object> Values;
        }

        static readonly Regex Statement = new Regex(@"^INSERT\s+INTO\s+(?<table>[^\s(]+)\s*\((?<columns>[^)]*)\)\s*VALUES\s*\((?<values>.*)\)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// The statements of text, or null when one is not an INSERT of literal values. Values:
        /// 'text' ('' for a quote), numbers, NULL, GETDATE() (now) and @MEDIA (no media: null).
        /// </summary>
        public static List<Insert> Read(string text)
        {
            List<Insert> inserts = new List<Insert>();
            foreach (string part in Split(text ?? "", ';'))
            {
                string statement = part.Trim();
                if (statement == "")
                    continue;
                Match match = Statement.Match(statement);
                if (!match.Success)
                    return null;
                Insert insert = new Insert { Table = match.Groups["table"].Value.Trim('[', ']', '"'), Columns = new List<string>(), Values = new List<object>() };
                foreach (string column in match.Groups["columns"].Value.Split(','))
                    insert.Columns.Add(column.Trim().Trim('[', ']', '"'));
                foreach (string item in Split(match.Groups["values"].Value, ','))
                {
                    object value;
                    if (!TryValue(item.Trim(), out value))
                        return null;
                    insert.Values.Add(value);
                }
                if (insert.Columns.Count != insert.Values.Count || insert.Columns.Contains(""))
                    return null;
                inserts.Add(insert);
            }
            return inserts;
        }

        /// <summary>Splits at separator outside '...' literals.</summary>
        static List<string> Split(string text, char separator)
        {
            List<string> parts = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'')
                    quoted = !quoted;
                if (c == separator && !quoted)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            parts.Add(current.ToString());
            return parts;
        }

        static bool TryValue(string item, out object value)
        {
            value = null;
            if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
            {
                string inner = item.Substring(1, item.Length - 2);
                if (inner.Replace("''", "").Contains("'"))
                    return false;
                value = inner.Replace("''", "'");
                return true;
            }
            if (item.Equals("GETDATE()", StringComparison.OrdinalIgnoreCase))
            {
                value = DateTime.Now;
                return true;
            }
            if (item.Equals("@MEDIA", StringComparison.OrdinalIgnoreCase) || item.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                return true;
            long whole;
            if (long.TryParse(item, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out whole))
            {
                value = whole;
                return true;
            }
            double number;
            if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return true;
            }
            return false;
        }
    }
}
