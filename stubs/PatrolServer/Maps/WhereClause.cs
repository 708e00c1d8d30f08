// Part of the replacement for the map service: the attribute condition of a feature query
// (the where of QueryTask), as the module and the host's ConditionWindow write it:
//   condition := term { or term }      term := factor { and factor }
//   factor    := ( condition ) | field op value
//   op        := = | <> | != | > | >= | < | <= | like
//   value     := 'text' ('' for a quote) | number
// Keywords in any case; fields by name (any case). Numbers compare as numbers when both sides read
// as numbers, else as text; like takes % and _ as wildcards; a null value matches nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace PatrolServer.Maps
{
    public static class WhereClause
    {
        /// <summary>
        /// The test of the condition over a feature's attributes (all features for an empty one).
        /// Throws FormatException, its message for the user, when the text cannot be read.
        /// </summary>
        public static Func<JsonObject, bool> Parse(string text, IEnumerable<string> fields)
        {
            Parser parser = new Parser(Tokens(text ?? ""), fields);
            if (parser.AtEnd) return attributes => true;
            Func<JsonObject, bool> test = parser.Condition();
            if (!parser.AtEnd) throw new FormatException("查询条件有误：多余的“" + parser.Next + "”");
            return test;
        }

        static List<string> Tokens(string text)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '(' || c == ')' || c == '=') { tokens.Add(c.ToString()); i++; continue; }
                if (c == '<' || c == '>' || c == '!')
                {
                    string two = i + 1 < text.Length ? text.Substring(i, 2) : "";
                    string op = two == "<>" || two == "<=" || two == ">=" || two == "!=" ? two : c.ToString();
                    if (op == "!") throw new FormatException("查询条件有误：无法识别“!”");
                    tokens.Add(op);
                    i += op.Length;
                    continue;
                }
                if (c == '\'')
                {
                    StringBuilder sb = new StringBuilder("'");
                    i++;
                    while (true)
                    {
                        if (i >= text.Length) throw new FormatException("查询条件有误：引号未闭合");
                        if (text[i] == '\'')
                        {
                            if (i + 1 < text.Length && text[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(text[i++]);
                    }
                    tokens.Add(sb.ToString());
                    continue;
                }
                int start = i;
                if (c == '-' || c == '+') i++;
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.')) i++;
                if (i == start || (i == start + 1 && (c == '-' || c == '+')))
                    throw new FormatException("查询条件有误：无法识别“" + c + "”");
                tokens.Add(text.Substring(start, i - start));
            }
            return tokens;
        }

        class Parser
        {
            static readonly string[] Operators = { "=", "<>", "!=", ">", ">=", "<", "<=", "like" };
            readonly List<string> tokens;
            readonly List<string> fields;
            int position;

            public Parser(List<string> tokens, IEnumerable<string> fields)
            {
                this.tokens = tokens;
                this.fields = fields.ToList();
            }

            public bool AtEnd { get { return position >= tokens.Count; } }
            public string Next { get { return AtEnd ? "" : tokens[position]; } }

            bool Take(string word)
            {
                if (AtEnd || !string.Equals(tokens[position], word, StringComparison.OrdinalIgnoreCase)) return false;
                position++;
                return true;
            }

            string TakeAny(string what)
            {
                if (AtEnd) throw new FormatException("查询条件有误：缺少" + what);
                return tokens[position++];
            }

            public Func<JsonObject, bool> Condition()
            {
                Func<JsonObject, bool> left = Term();
                while (Take("or"))
                {
                    Func<JsonObject, bool> a = left, b = Term();
                    left = attributes => a(attributes) || b(attributes);
                }
                return left;
            }

            Func<JsonObject, bool> Term()
            {
                Func<JsonObject, bool> left = Factor();
                while (Take("and"))
                {
                    Func<JsonObject, bool> a = left, b = Factor();
                    left = attributes => a(attributes) && b(attributes);
                }
                return left;
            }

            Func<JsonObject, bool> Factor()
            {
                if (Take("("))
                {
                    Func<JsonObject, bool> inner = Condition();
                    if (!Take(")")) throw new FormatException("查询条件有误：缺少“)”");
                    return inner;
                }
                string name = TakeAny("字段");
                string field = fields.FirstOrDefault(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
                if (field == null) throw new FormatException("查询条件有误：图层没有字段“" + name + "”");
                string op = TakeAny("运算符").ToLowerInvariant();
                // Only these operators are taken. So a clause with IS NULL, IN, BETWEEN or NOT
                // gives FormatException in this stub, unlike the SQL where clause of an ArcGIS
                // query, which accepts them.
                if (!Operators.Contains(op)) throw new FormatException("查询条件有误：无法识别运算符“" + op + "”");
                string literal = TakeAny("值");
                object value;
                double number;
                if (literal.StartsWith("'")) value = literal.Substring(1);
                else if (double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) value = number;
                else throw new FormatException("查询条件有误：值“" + literal + "”须是数字或加引号的文字");
                if (op == "like")
                {
                    Regex pattern = new Regex("^" + Regex.Escape(Convert.ToString(value, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    return attributes =>
                    {
                        object v = Value(attributes, field);
                        return v != null && pattern.IsMatch(Convert.ToString(v, CultureInfo.InvariantCulture));
                    };
                }
                return attributes =>
                {
                    object v = Value(attributes, field);
                    if (v == null) return false;
                    int order = Compare(v, value);
                    switch (op)
                    {
                        case "=": return order == 0;
                        case "<>": case "!=": return order != 0;
                        case ">": return order > 0;
                        case ">=": return order >= 0;
                        case "<": return order < 0;
                        default: return order <= 0;
                    }
                };
            }
        }

        /// <summary>An attribute as text, double or null; true and false count as 1 and 0.</summary>
        static object Value(JsonObject attributes, string field)
        {
            JsonNode node;
            if (!attributes.TryGetPropertyValue(field, out node) || node == null) return null;
            JsonValue v = node.AsValue();
            switch (v.GetValueKind())
            {
                case System.Text.Json.JsonValueKind.Number: return v.GetValue<double>();
                case System.Text.Json.JsonValueKind.True: return 1.0;
                case System.Text.Json.JsonValueKind.False: return 0.0;
                case System.Text.Json.JsonValueKind.String: return v.GetValue<string>();
                default: return null;
            }
        }

        static int Compare(object a, object b)
        {
            double x, y;
            if (Number(a, out x) && Number(b, out y)) return x.CompareTo(y);
            return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        static bool Number(object o, out double d)
        {
            if (o is double) { d = (double)o; return true; }
            return double.TryParse(o as string, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }
    }
}
