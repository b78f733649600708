// SQL Server stand-in: the SQL Server built-in functions that the jobs call and SQLite lacks, registered
// on each SQLite connection under their T-SQL names. Dates are text 'yyyy-MM-dd HH:mm:ss.fff' (the form
// SQLite's own date functions read); a failed conversion raises SQL Server's message as a SQLite error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Register(SqliteConnection c)
        {
            void F(string name, Func<object[], object> f) =>
                c.CreateFunction<object>(name, args => f(args.Select(a => a is DBNull ? null : a).ToArray()), false);
            bool Null(object[] a, int n) => a.Length < n || a.Take(n).Any(v => v == null);

            F("GETDATE", a => DateTime.Now.ToString(Values.DateFormat, Inv));
            F("GETUTCDATE", a => DateTime.UtcNow.ToString(Values.DateFormat, Inv));
            F("NEWID", a => Guid.NewGuid().ToString().ToUpperInvariant());
            F("SCOPE_IDENTITY", a => raw.sqlite3_last_insert_rowid(c.Handle) is long id && id != 0 ? id : null);
            F("LEN", a => Null(a, 1) ? null : (long)Str(a[0]).TrimEnd(' ').Length);
            F("CHARINDEX", a =>
            {
                if (Null(a, 2)) return null;
                string find = Str(a[0]), s = Str(a[1]);
                int start = a.Length > 2 && a[2] != null ? (int)Math.Clamp(Num(a[2]) - 1, 0, s.Length) : 0;
                return (long)(s.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1); // case-insensitive, as the _CI_ collation
            });
            F("PATINDEX", a =>
            {
                if (Null(a, 2)) return null;
                string p = Str(a[0]);
                var m = Regex.Match(Str(a[1]), (p.StartsWith("%") ? "" : "^") + Pattern(p.Trim('%')) + (p.EndsWith("%") ? "" : "$"), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return m.Success ? m.Index + 1L : 0L;
            });
            // x LIKE pattern calls like(pattern, x): SQLite's knows no [0-9] / [^a] classes. This one reads the pattern as
            // SQL Server does, case-insensitive as the _CI_ collation. LIKE … ESCAPE (three arguments) stays SQLite's.
            c.CreateFunction<object, object, object>("like", (p, x) => p is null or DBNull || x is null or DBNull ? null
                : Regex.IsMatch(Str(x), "^" + Pattern(Str(p)) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline) ? 1L : 0L);
            // The clamp to 0 turns a negative length into an empty string here. SQL Server's LEFT
            // raises "Invalid length parameter passed to the left function" instead, and RIGHT
            // below differs in the same way.
            F("LEFT", a => Null(a, 2) ? null : Str(a[0]).Substring(0, (int)Math.Clamp(Num(a[1]), 0, Str(a[0]).Length)));
            F("RIGHT", a =>
            {
                if (Null(a, 2)) return null;
                string s = Str(a[0]);
                return s.Substring(s.Length - (int)Math.Clamp(Num(a[1]), 0, s.Length));
            });
            F("STUFF", a =>
            {
                if (Null(a, 3)) return null;
                string s = Str(a[0]);
                long start = Num(a[1]), length = Num(a[2]);
                if (start < 1 || start > s.Length || length < 0) return null;
                return s.Remove((int)start - 1, (int)Math.Min(length, s.Length - start + 1)).Insert((int)start - 1, a.Length > 3 && a[3] != null ? Str(a[3]) : "");
            });
            // OBJECT_ID('[db.][dbo.]name'): the table's or view's rowid in SQLite's schema (temporary tables too), else NULL.
            F("OBJECT_ID", a =>
            {
                if (Null(a, 1)) return null;
                // Only the last dotted part of the name is looked up, so the database and schema
                // are ignored. The second argument that SQL Server's OBJECT_ID accepts as a type
                // filter is ignored too. The result is a SQLite rowid, negated for temporary
                // tables, not a SQL Server object id.
                raw.sqlite3_prepare_v2(c.Handle, "SELECT rowid FROM sqlite_master WHERE name = ?1 COLLATE NOCASE AND type IN ('table', 'view') " +
                    "UNION ALL SELECT -rowid FROM sqlite_temp_master WHERE name = ?1 COLLATE NOCASE", out sqlite3_stmt stmt);
                using (stmt)
                {
                    raw.sqlite3_bind_text(stmt, 1, Str(a[0]).Split('.').Last().Trim('[', ']', '"'));
                    return raw.sqlite3_step(stmt) == raw.SQLITE_ROW ? raw.sqlite3_column_int64(stmt, 0) : null;
                }
            });
            // SERVERPROPERTY('ProductVersion'): the version the stand-in gives at login (Session.PreLoginReply); other properties NULL.
            F("SERVERPROPERTY", a => !Null(a, 1) && Str(a[0]).Equals("ProductVersion", StringComparison.OrdinalIgnoreCase) ? "15.0.2000.0" : null);
            F("YEAR", a => Null(a, 1) ? null : (long)Date(a[0]).Year);
            F("MONTH", a => Null(a, 1) ? null : (long)Date(a[0]).Month);
            F("DAY", a => Null(a, 1) ? null : (long)Date(a[0]).Day);
            F("DATEPART", a => Null(a, 2) ? null : (long)Part(Str(a[0]), Date(a[1])));
            F("DATEADD", a => Null(a, 3) ? null : Add(Str(a[0]), Num(a[1]), Date(a[2])).ToString(Values.DateFormat, Inv));
            F("DATEDIFF", a => Null(a, 3) ? null : Diff(Str(a[0]), Date(a[1]), Date(a[2])));
            F("CONVERT", a => a.Length < 2 || a[1] == null ? null : Convert(Str(a[0]), a[1], a.Length > 2 && a[2] != null ? Num(a[2]) : (long?)null));
        }

        /// <summary>A LIKE pattern as a regular expression: % any text, _ one character, [..] a class as it stands.</summary>
        static string Pattern(string p) => string.Concat(Regex.Split(p, @"(\[[^\]]*\]|%|_)").Select(x =>
            x == "%" ? ".*" : x == "_" ? "." : x.StartsWith("[") && x.EndsWith("]") ? x : Regex.Escape(x)));

        static string Str(object v) => v switch
        {
            string s => s,
            double d => d.ToString(Inv),
            byte[] b => System.Text.Encoding.Unicode.GetString(b),
            _ => System.Convert.ToString(v, Inv)
        };

        static long Num(object v) => v switch
        {
            long l => l,
            double d => (long)Math.Truncate(d),
            _ => long.TryParse(Str(v).Trim(), NumberStyles.Integer, Inv, out long l) ? l
                : throw new FormatException($"Conversion failed when converting the varchar value '{Str(v)}' to data type int.")
        };

        // yyyyMMdd is read as SQL Server reads it; numbers are days since 1900-01-01, as SQL Server's datetime.
        static DateTime Date(object v, string format = null)
        {
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v));
            string s = Str(v).Trim();
            if (format != null && DateTime.TryParseExact(s, format, Inv, DateTimeStyles.None, out var exact)) return exact;
            if (DateTime.TryParseExact(s, "yyyyMMdd", Inv, DateTimeStyles.None, out exact)) return exact;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            throw new FormatException("Conversion failed when converting date and/or time from character string.");
        }

        static string Unit(string part) => part.Trim('\'', ' ').ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => "year",
            "quarter" or "qq" or "q" => "quarter",
            "month" or "mm" or "m" => "month",
            "dayofyear" or "dy" or "y" => "dayofyear",
            "day" or "dd" or "d" => "day",
            "week" or "wk" or "ww" => "week",
            "weekday" or "dw" or "w" => "weekday",
            "hour" or "hh" => "hour",
            "minute" or "mi" or "n" => "minute",
            "second" or "ss" or "s" => "second",
            "millisecond" or "ms" => "millisecond",
            var p => throw new ArgumentException($"'{p}' is not a recognized datepart option.")
        };

        /// <summary>
        /// Week and weekday always start on Sunday (weekday 1 is Sunday). That matches SQL Server
        /// only under DATEFIRST 7, the us_english default; SET DATEFIRST has no effect here.
        /// </summary>
        static int Part(string part, DateTime d) => Unit(part) switch
        {
            "year" => d.Year, "quarter" => (d.Month + 2) / 3, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
            "week" => Inv.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday), "weekday" => (int)d.DayOfWeek + 1,
            "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, _ => d.Millisecond
        };

        static DateTime Add(string part, long n, DateTime d) => Unit(part) switch
        {
            "year" => d.AddYears((int)n), "quarter" => d.AddMonths(3 * (int)n), "month" => d.AddMonths((int)n),
            "week" => d.AddDays(7 * n), "hour" => d.AddHours(n), "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n),
            "millisecond" => d.AddMilliseconds(n), _ => d.AddDays(n)
        };

        // DATEDIFF counts the boundaries crossed between the two dates (whole days, months … as SQL Server does).
        static long Diff(string part, DateTime a, DateTime b)
        {
            long Ticks(long unit) => b.Ticks / unit - a.Ticks / unit;
            return Unit(part) switch
            {
                "year" => b.Year - a.Year,
                "quarter" => (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3),
                "month" => (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month),
                "week" => (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
                "hour" => Ticks(TimeSpan.TicksPerHour),
                "minute" => Ticks(TimeSpan.TicksPerMinute),
                "second" => Ticks(TimeSpan.TicksPerSecond),
                "millisecond" => Ticks(TimeSpan.TicksPerMillisecond),
                _ => (b.Date - a.Date).Days
            };
        }

        // CONVERT styles for dates (those of the date and time styles table that the jobs use).
        static readonly Dictionary<long, string> Styles = new Dictionary<long, string>
        {
            [1] = "MM/dd/yy", [2] = "yy.MM.dd", [3] = "dd/MM/yy", [11] = "yy/MM/dd", [12] = "yyMMdd",
            [101] = "MM/dd/yyyy", [102] = "yyyy.MM.dd", [103] = "dd/MM/yyyy", [104] = "dd.MM.yyyy", [105] = "dd-MM-yyyy",
            [108] = "HH:mm:ss", [110] = "MM-dd-yyyy", [111] = "yyyy/MM/dd", [112] = "yyyyMMdd", [114] = "HH:mm:ss:fff",
            [20] = "yyyy-MM-dd HH:mm:ss", [120] = "yyyy-MM-dd HH:mm:ss", [21] = "yyyy-MM-dd HH:mm:ss.fff", [121] = "yyyy-MM-dd HH:mm:ss.fff",
            [23] = "yyyy-MM-dd", [24] = "HH:mm:ss", [126] = "yyyy-MM-ddTHH:mm:ss.fff"
        };

        /// <summary>CONVERT(type, value[, style]) with SQL Server's meaning for the type names.</summary>
        static object Convert(string type, object v, long? style)
        {
            var m = Regex.Match(type.ToLowerInvariant().Replace("[", "").Replace("]", ""), @"^\s*(\w+)\s*(\(\s*(\w+)\s*(,\s*(\d+)\s*)?\))?");
            string name = m.Groups[1].Value, length = m.Groups[3].Value;
            string format = style.HasValue && Styles.TryGetValue(style.Value, out var f) ? f : null;
            switch (name)
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "integer":
                    return v is long || v is double ? Num(v)
                        : long.TryParse(Str(v).Trim(), NumberStyles.Integer, Inv, out long i) ? i
                        : throw new FormatException($"Conversion failed when converting the varchar value '{Str(v)}' to data type {name}.");
                case "bit":
                    return v is string bs && bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L
                        : v is string bf && bf.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? 0L
                        : Number(v, name) != 0 ? 1L : 0L;
                case "decimal": case "numeric":
                    return Math.Round(Number(v, name), int.TryParse(m.Groups[5].Value, out int scale) ? scale : 0, MidpointRounding.AwayFromZero);
                case "money": case "smallmoney":
                    return Math.Round(Number(v, name), 4, MidpointRounding.AwayFromZero);
                case "float": case "real":
                    return Number(v, name);
                case "datetime": case "smalldatetime": case "datetime2": case "date": case "time":
                    var d = Date(v, format);
                    return d.ToString(name == "date" ? "yyyy-MM-dd" : name == "time" ? "HH:mm:ss.fff" : Values.DateFormat, Inv);
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                    string s = Str(v);
                    // With a style, any non-numeric string that parses as a date is rewritten in
                    // that style's form, so a yyyy-MM-dd string with style 103 comes back as
                    // dd/MM/yyyy. SQL Server ignores the style for a character source and keeps
                    // the text.
                    if (style.HasValue && v is string && !(v is string num && double.TryParse(num, NumberStyles.Float, Inv, out _)))
                        try { s = Date(v).ToString(format ?? Values.DateFormat, Inv); } catch (FormatException) { }
                    int max = length == "max" ? int.MaxValue : int.TryParse(length, out int n) ? n : 30;
                    return s.Length > max ? s.Substring(0, max) : s;
                case "uniqueidentifier":
                    return Guid.TryParse(Str(v), out var g) ? g.ToString().ToUpperInvariant()
                        : throw new FormatException("Conversion failed when converting from a character string to uniqueidentifier.");
                // Any other type name, including a misspelt one, returns the value unchanged; SQL
                // Server rejects a type it does not know with an error.
                default:
                    return v;
            }
        }

        static double Number(object v, string type) => v is long || v is double ? System.Convert.ToDouble(v, Inv)
            : double.TryParse(Str(v).Trim(), NumberStyles.Float, Inv, out double d) ? d
            : throw new FormatException($"Error converting data type varchar to {type}.");
    }
}
