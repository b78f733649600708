// SQL Server stand-in: values between TDS and SQLite. RPC parameters are decoded from their TDS types
// and bound to SQLite; SQLite's result columns are sent with the SQL Server type their declared type
// names (int, bit, decimal(18,2), datetime, uniqueidentifier ...), or, where that does not fit the
// values, the type the values themselves have (integer -> INT/BIGINT, real -> FLOAT, text -> NVARCHAR,
// blob -> VARBINARY, all NULL -> NVARCHAR).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>
    /// Reading a parameter consumes its TYPE_INFO and value from a TdsReader by type byte, and Bind
    /// puts the resulting .NET value on a SQLite statement. For a result set, WriteResult picks one
    /// kind per column (declared type, else the values, and the values again when any row fails to
    /// convert). It then rewrites the caller's rows in place and writes them to a TdsWriter. The
    /// static constructor registers the code-page provider that Text needs for its non-Unicode
    /// pages.
    /// </summary>
    static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        static Values() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); }

        // ---- RPC parameters (TYPE_INFO followed by the value) ----

        public static object ReadParameter(TdsReader r)
        {
            byte type = r.U8(); // SqlClient sends the nullable form of each type
            if (type == 0x28) return r.U8() == 0 ? null : (object)Date3(r);  // DATEN
            if (type == 0x6A || type == 0x6C) { r.U8(); r.U8(); int scale = r.U8(); return ReadDecimal(r, r.U8(), scale); } // DECIMALN, NUMERICN
            if (type == 0x29 || type == 0x2A || type == 0x2B) return Time(r, type, r.U8()); // TIMEN, DATETIME2N, DATETIMEOFFSETN
            if (type == 0x26 || type == 0x68 || type == 0x6D || type == 0x6E || type == 0x6F || type == 0x24)
            {
                r.U8(); // maximum length
                int n = r.U8();
                if (n == 0) return null;
                switch (type)
                {
                    case 0x26: return n == 1 ? r.U8() : n == 2 ? (short)r.U16() : n == 4 ? r.I32() : r.I64(); // INTN
                    case 0x68: return r.U8() != 0;                                                          // BITN
                    case 0x6D: return n == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0); // FLTN
                    case 0x6E: return n == 4 ? r.I32() / 10000m : Money8(r);                                // MONEYN
                    case 0x6F: return n == 4 ? DateTime4(r) : DateTime8(r);                                 // DATETIMN
                    default: return new Guid(r.Bytes(16));                                                  // GUID
                }
            }
            bool chars = type == 0xE7 || type == 0xEF || type == 0xA7 || type == 0xAF; // (N)VARCHAR, (N)CHAR
            if (chars || type == 0xA5 || type == 0xAD)                               // VARBINARY, BINARY
            {
                int max = r.U16();
                var encoding = chars ? Text(type == 0xE7 || type == 0xEF, r.Bytes(5)) : null;
                byte[] bytes;
                if (max == 0xFFFF) bytes = r.Plp();
                else { int n = r.U16(); bytes = n == 0xFFFF ? null : r.Bytes(n); }
                return bytes == null ? null : encoding == null ? bytes : encoding.GetString(bytes);
            }
            if (type == 0x63 || type == 0x23 || type == 0x22)                        // NTEXT, TEXT, IMAGE
            {
                r.I32();
                var encoding = type == 0x22 ? null : Text(type == 0x63, r.Bytes(5));
                int n = r.I32();
                if (n == -1) return null;
                var bytes = r.Bytes(n);
                return encoding == null ? bytes : encoding.GetString(bytes);
            }
            throw new NotSupportedException($"The stand-in cannot read a parameter of TDS type 0x{type:X2}.");
        }

        // Varchar bytes come in the code page of the collation they carry (LCID in the low 20 bits).
        static Encoding Text(bool unicode, byte[] collation)
        {
            if (unicode) return Encoding.Unicode;
            int lcid = (collation[0] | collation[1] << 8 | collation[2] << 16) & 0xFFFFF;
            int codePage = collation[4] != 0 ? 1252 : lcid switch
            {
                0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 or 0x1404 => 950, 0x0411 => 932, 0x0412 => 949, _ => 1252
            };
            return Encoding.GetEncoding(codePage);
        }

        static DateTime DateTime8(TdsReader r) => Epoch1900.AddDays(r.I32()).AddMilliseconds((uint)r.I32() * 10 / 3.0);
        static DateTime DateTime4(TdsReader r) => Epoch1900.AddDays(r.U16()).AddMinutes(r.U16());
        static decimal Money8(TdsReader r) { long hi = r.I32(); long lo = (uint)r.I32(); return ((hi << 32) | lo) / 10000m; }
        static DateTime Date3(TdsReader r) => DateTime.MinValue.AddDays(r.U8() | r.U8() << 8 | r.U8() << 16);

        static object ReadDecimal(TdsReader r, int n, int scale)
        {
            if (n == 0) return null;
            byte sign = r.U8();
            var m = r.Bytes(n - 1);
            var p = new int[4];
            Buffer.BlockCopy(m, 0, p, 0, Math.Min(m.Length, 12));
            return new decimal(p[0], p[1], p[2], sign == 0, (byte)Math.Min(scale, 28));
        }

        static object Time(TdsReader r, byte type, int scale)
        {
            int n = r.U8();
            if (n == 0) return null;
            int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            var b = r.Bytes(timeLength);
            long units = 0;
            for (int i = timeLength - 1; i >= 0; i--) units = units << 8 | b[i];
            var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
            if (type == 0x29) return time;
            var value = Date3(r).Add(time);
            if (type == 0x2A) return value;
            return new DateTimeOffset(value, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes((short)r.U16()));
        }

        public static void Bind(sqlite3_stmt stmt, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(stmt, i); break;
                case bool b: raw.sqlite3_bind_int64(stmt, i, b ? 1 : 0); break;
                case byte or short or int or long: raw.sqlite3_bind_int64(stmt, i, System.Convert.ToInt64(v)); break;
                case float or double or decimal: raw.sqlite3_bind_double(stmt, i, System.Convert.ToDouble(v)); break;
                case DateTime d: raw.sqlite3_bind_text(stmt, i, d.ToString(DateFormat, Inv)); break;
                case DateTimeOffset o: raw.sqlite3_bind_text(stmt, i, o.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", Inv)); break;
                case TimeSpan t: raw.sqlite3_bind_text(stmt, i, t.ToString("c", Inv)); break;
                case Guid g: raw.sqlite3_bind_text(stmt, i, g.ToString().ToUpperInvariant()); break;
                case byte[] bytes: raw.sqlite3_bind_blob(stmt, i, bytes); break;
                default: raw.sqlite3_bind_text(stmt, i, v.ToString()); break;
            }
        }

        // ---- result sets ----

        public static object Column(sqlite3_stmt stmt, int i) => raw.sqlite3_column_type(stmt, i) switch
        {
            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
            raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
            raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
            raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
            _ => null
        };

        // Column kinds: i int, l bigint, s smallint, t tinyint, b bit, f float, m decimal, d datetime,
        // g uniqueidentifier, n nvarchar, x varbinary.
        static char FromDeclared(string declared, out int scale)
        {
            scale = 0;
            if (string.IsNullOrEmpty(declared)) return '?';
            string d = declared.Trim().Trim('[', ']').ToLowerInvariant();
            int paren = d.IndexOf('(');
            string name = (paren < 0 ? d : d.Substring(0, paren)).Trim().Trim('[', ']', ' ');
            if (paren > 0)
            {
                var args = d.Substring(paren + 1).TrimEnd(')', ' ').Split(',');
                if (args.Length > 1) int.TryParse(args[1].Trim(), out scale);
            }
            switch (name)
            {
                case "int": case "integer": return 'i';
                case "bigint": return 'l';
                case "smallint": return 's';
                case "tinyint": return 't';
                case "bit": return 'b';
                case "float": case "real": case "double": case "double precision": return 'f';
                case "decimal": case "numeric": return 'm';
                // Money columns become plain decimals of scale 4 here and are sent with the
                // decimal type, where SQL Server sends money and smallmoney as their own MONEY
                // types.
                case "money": case "smallmoney": scale = 4; return 'm';
                // Date, datetime2 and smalldatetime columns all go out as the 8-byte DATETIME type
                // here, where SQL Server sends each with its own type (date as DATEN, datetime2 as
                // DATETIME2N, smalldatetime in its 4-byte form).
                case "datetime": case "smalldatetime": case "datetime2": case "date": return 'd';
                case "uniqueidentifier": return 'g';
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml": return 'n';
                case "binary": case "varbinary": case "image": case "blob": return 'x';
                default: return '?';
            }
        }

        static char FromValues(IEnumerable<object> values)
        {
            var present = values.Where(v => v != null).ToList();
            if (present.Count == 0) return 'n';
            if (present.All(v => v is long)) return present.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 'i' : 'l';
            if (present.All(v => v is long || v is double)) return 'f';
            if (present.All(v => v is byte[])) return 'x';
            return 'n';
        }

        /// <summary>A SQLite value as the .NET value of a column kind; throws where it does not fit.</summary>
        static object Convert(char kind, object v, int scale)
        {
            if (v == null) return null;
            switch (kind)
            {
                case 'i': return checked((int)Whole(v));
                case 'l': return Whole(v);
                case 's': return checked((short)Whole(v));
                case 't': return checked((byte)Whole(v));
                case 'b': long bit = Whole(v); return bit == 0 ? false : bit == 1 ? true : throw new OverflowException();
                case 'f': return v is string ? throw new FormatException() : System.Convert.ToDouble(v, Inv);
                case 'm':
                    var m = decimal.Round(v is string s ? decimal.Parse(s, Inv) : System.Convert.ToDecimal(v, Inv), scale);
                    _ = Scaled(m, scale); // throws where the digits do not fit
                    return m;
                case 'd': return v is string text ? DateTime.Parse(text, Inv) : throw new FormatException();
                case 'g': return v is byte[] b ? new Guid(b) : Guid.Parse((string)v);
                case 'x': return (byte[])v;
                default:
                    return v switch
                    {
                        string s2 => s2,
                        byte[] b2 => "0x" + System.Convert.ToHexString(b2),
                        double f => f.ToString(Inv),
                        _ => System.Convert.ToString(v, Inv)
                    };
            }
        }

        static decimal Scaled(decimal m, int scale) => decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, scale));

        static long Whole(object v) => v is long l ? l : v is double d && d == Math.Floor(d) ? checked((long)d) : throw new FormatException();

        /// <summary>COLMETADATA and ROW tokens for a result set.</summary>
        public static void WriteResult(TdsWriter w, sqlite3_stmt stmt, List<object[]> rows)
        {
            int count = raw.sqlite3_column_count(stmt);
            var kinds = new char[count];
            var scales = new int[count];
            var max = new bool[count];
            for (int c = 0; c < count; c++)
            {
                kinds[c] = FromDeclared(raw.sqlite3_column_decltype(stmt, c).utf8_to_string(), out scales[c]);
                if (kinds[c] == '?') kinds[c] = FromValues(rows.Select(r => r[c]));
                try { foreach (var row in rows) Convert(kinds[c], row[c], scales[c]); }
                catch (Exception) { kinds[c] = FromValues(rows.Select(r => r[c])); }
                foreach (var row in rows) row[c] = Convert(kinds[c], row[c], scales[c]);
                max[c] = rows.Any(r => r[c] is string s && s.Length > 4000 || r[c] is byte[] b && b.Length > 8000);
            }

            w.U8(0x81); w.U16(count);
            for (int c = 0; c < count; c++)
            {
                w.I32(0); w.U16(0x0009); // user type; flags: nullable, updatable unknown
                switch (kinds[c])
                {
                    case 'i': w.U8(0x26); w.U8(4); break;
                    case 'l': w.U8(0x26); w.U8(8); break;
                    case 's': w.U8(0x26); w.U8(2); break;
                    case 't': w.U8(0x26); w.U8(1); break;
                    case 'b': w.U8(0x68); w.U8(1); break;
                    case 'f': w.U8(0x6D); w.U8(8); break;
                    // Every decimal column is described with precision 38 and a 17-byte maximum,
                    // whatever its declared precision, where SQL Server sends the column's own
                    // precision.
                    case 'm': w.U8(0x6A); w.U8(17); w.U8(38); w.U8(scales[c]); break;
                    case 'd': w.U8(0x6F); w.U8(8); break;
                    case 'g': w.U8(0x24); w.U8(16); break;
                    case 'x': w.U8(0xA5); w.U16(max[c] ? 0xFFFF : 8000); break;
                    default: w.U8(0xE7); w.U16(max[c] ? 0xFFFF : 8000); w.Bytes(Session.Collation); break;
                }
                string name = raw.sqlite3_column_name(stmt, c).utf8_to_string() ?? "";
                w.BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }

            foreach (var row in rows)
            {
                w.U8(0xD1);
                for (int c = 0; c < count; c++) WriteValue(w, kinds[c], max[c], scales[c], row[c]);
            }
        }

        static void WriteValue(TdsWriter w, char kind, bool max, int scale, object v)
        {
            if (kind == 'n' || kind == 'x')
            {
                var bytes = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                if (!max) { w.U16(bytes == null ? 0xFFFF : bytes.Length); if (bytes != null) w.Bytes(bytes); return; }
                if (bytes == null) { w.I64(-1); return; }
                w.I64(bytes.Length);
                if (bytes.Length > 0) { w.I32(bytes.Length); w.Bytes(bytes); }
                w.I32(0);
                return;
            }
            if (v == null) { w.U8(0); return; }
            switch (kind)
            {
                case 'i': w.U8(4); w.I32((int)v); break;
                case 'l': w.U8(8); w.I64((long)v); break;
                case 's': w.U8(2); w.U16((short)v); break;
                case 't': w.U8(1); w.U8((byte)v); break;
                case 'b': w.U8(1); w.U8((bool)v ? 1 : 0); break;
                case 'f': w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
                case 'g': w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
                case 'd':
                    var d = (DateTime)v;
                    long days = (long)(d.Date - Epoch1900).TotalDays, ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.U8(8); w.I32((int)days); w.I32((int)ticks);
                    break;
                case 'm':
                    var m = (decimal)v;
                    var bits = decimal.GetBits(Scaled(m, scale));
                    w.U8(17); w.U8(m < 0 ? 0 : 1);
                    w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
                    break;
            }
        }
    }
}
