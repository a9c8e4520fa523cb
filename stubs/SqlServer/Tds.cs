// The TDS 7.4 side: one TdsSession per client connection, as Mono's managed System.Data.SqlClient speaks it
// (PRELOGIN without encryption, LOGIN7, SQL batch, RPC sp_executesql, transaction manager, attention).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsSession
    {
        const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, TransactionManager = 0x0E, Attention = 0x06;
        const int PacketSize = 4096;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        static long lastTransaction;

        readonly TcpClient client;
        readonly Stream stream;
        readonly Database database;
        DbSession db;
        long transactionId;

        public TdsSession(TcpClient client, Database database)
        {
            this.client = client;
            this.database = database;
            client.NoDelay = true;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var (type, status, payload) = ReadMessage();
                    if (payload == null) break;
                    // On a message with the reset-connection status bit, this stub only rolls back
                    // an open transaction, while SQL Server resets the whole session state, such
                    // as temporary tables and SET options, before it runs the request.
                    if ((status & 0x08) != 0 && db != null && db.InTransaction) db.Rollback();   // pooled connection reused
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginReply()); break;
                        case Login7: Send(LoginReply(payload)); break;
                        case SqlBatch: Send(Replies(db.Execute(Ucs2(payload, HeadersLength(payload), payload.Length)))); break;
                        case Rpc: Send(RpcReply(payload)); break;
                        case TransactionManager: Send(TransactionReply(payload)); break;
                        case Attention: Send(Done(new TokenWriter(), 0x20, 0, 0)); break;
                        default: Send(ErrorReply(new SqlError(50000, "Unsupported TDS message type " + type))); break;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session error: " + e); }
            finally
            {
                db?.Dispose();
                client.Close();
            }
        }

        // ---- packets ----

        (byte, byte, byte[]) ReadMessage()
        {
            var body = new MemoryStream();
            var header = new byte[8];
            byte type = 0, status = 0;
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8)) return (0, 0, null);
                if (first) { type = header[0]; status = header[1]; first = false; }
                int length = header[2] << 8 | header[3];
                var data = new byte[Math.Max(0, length - 8)];
                if (!ReadExactly(data, data.Length)) return (0, 0, null);
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return (type, status, body.ToArray());
            }
        }

        bool ReadExactly(byte[] buf, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buf, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(TokenWriter w)
        {
            var data = w.ToArray();
            int offset = 0;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                int len = chunk + 8;
                // Every packet goes out with SPID 0 and packet number 1, while SQL Server puts the
                // session's SPID in the header and counts the packet number up from packet to
                // packet.
                var header = new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)(len >> 8), (byte)len, 0, 0, 1, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, chunk);
                offset += chunk;
            } while (offset < data.Length);
            stream.Flush();
        }

        static int HeadersLength(byte[] p) => p.Length >= 4 ? BitConverter.ToInt32(p, 0) : 0;

        static string Ucs2(byte[] p, int from, int to) => Encoding.Unicode.GetString(p, from, Math.Max(0, to - from));

        // ---- login ----

        static TokenWriter PreLoginReply()
        {
            var w = new TokenWriter();
            w.Bytes(0x00, 0x00, 0x1A, 0x00, 0x06);   // VERSION
            w.Bytes(0x01, 0x00, 0x20, 0x00, 0x01);   // ENCRYPT
            w.Bytes(0x02, 0x00, 0x21, 0x00, 0x01);   // INSTANCE
            w.Bytes(0x03, 0x00, 0x22, 0x00, 0x00);   // THREADID
            w.Bytes(0x04, 0x00, 0x22, 0x00, 0x01);   // MARS
            w.Bytes(0xFF);
            w.Bytes(0x0B, 0x00, 0x08, 0x34, 0x00, 0x00);
            w.Bytes(0x02);                           // encryption not supported
            w.Bytes(0x00, 0x00);
            return w;
        }

        TokenWriter LoginReply(byte[] p)
        {
            // Only the database name is read from LOGIN7; user name and password are never
            // checked, so any login succeeds. SQL Server authenticates the login and answers a bad
            // one with an error instead of LOGINACK.
            int dbOffset = BitConverter.ToUInt16(p, 68), dbLength = BitConverter.ToUInt16(p, 70);
            string dbName = dbLength > 0 ? Ucs2(p, dbOffset, dbOffset + 2 * dbLength) : "master";
            // The requested database name is only echoed back in the ENVCHANGE below, and the
            // session always opens the same database; SQL Server switches to the named database
            // and fails the login if it cannot be opened.
            db?.Dispose();
            db = new DbSession(database);

            var w = new TokenWriter();
            var env = new TokenWriter();
            env.Byte(1); env.BVarChar(dbName); env.BVarChar("master");
            w.Token(0xE3, env);
            env = new TokenWriter();
            env.Byte(7); env.Byte(5); env.Bytes(Collation); env.Byte(0);
            w.Token(0xE3, env);
            var ack = new TokenWriter();
            ack.Byte(1); ack.Bytes(0x74, 0x00, 0x00, 0x04); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(0x0B, 0x00, 0x08, 0x34);
            w.Token(0xAD, ack);
            env = new TokenWriter();
            // The packet size is always reported as 4096, whatever size the client asked for in
            // LOGIN7, while SQL Server agrees to the size the client requested.
            env.Byte(4); env.BVarChar(PacketSize.ToString(CultureInfo.InvariantCulture)); env.BVarChar(PacketSize.ToString(CultureInfo.InvariantCulture));
            w.Token(0xE3, env);
            return Done(w, 0, 0, 0);
        }

        // ---- transactions ----

        TokenWriter TransactionReply(byte[] p)
        {
            int at = HeadersLength(p);
            int request = BitConverter.ToUInt16(p, at);
            var w = new TokenWriter();
            var env = new TokenWriter();
            try
            {
                // Only begin, commit and rollback are handled, and any other request gets error
                // 50000. SQL Server also handles savepoints and distributed-transaction requests
                // and honours the extra fields of commit and rollback, which this stub never
                // reads.
                switch (request)
                {
                    case 5:   // begin
                        db.Begin();
                        transactionId = System.Threading.Interlocked.Increment(ref lastTransaction);
                        env.Byte(8); env.Byte(8); env.Long(transactionId); env.Byte(0);
                        break;
                    case 7:   // commit
                        db.Commit();
                        env.Byte(9); env.Byte(0); env.Byte(8); env.Long(transactionId);
                        break;
                    case 8:   // rollback
                        db.Rollback();
                        env.Byte(10); env.Byte(0); env.Byte(8); env.Long(transactionId);
                        break;
                    default:
                        return ErrorReply(new SqlError(50000, "Unsupported transaction request " + request));
                }
            }
            catch (SqlError e) { return ErrorReply(e); }
            w.Token(0xE3, env);
            return Done(w, 0, 0, 0);
        }

        // ---- RPC: sp_executesql ----

        TokenWriter RpcReply(byte[] p)
        {
            var r = new Reader(p, HeadersLength(p));
            int nameLength = r.UShort();
            int procId = nameLength == 0xFFFF ? r.UShort() : 0;
            string procName = nameLength == 0xFFFF ? null : r.Chars(nameLength);
            r.UShort();   // option flags
            // Any procedure other than sp_executesql (by name or by id 10) is refused with error
            // 2812, while SQL Server runs any stored procedure that exists.
            if (procId != 10 && !string.Equals(procName, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                return ErrorReply(new SqlError(2812, "Could not find stored procedure '" + (procName ?? "#" + procId) + "'."));
            var values = new List<(string Name, object Value)>();
            try
            {
                while (!r.End)
                {
                    string name = r.Chars(r.Byte());
                    // The parameter status byte is skipped, so output parameters are never sent
                    // back; SQL Server returns their values and the procedure's return status as
                    // extra tokens.
                    r.Byte();   // status
                    values.Add((name, r.TypedValue()));
                }
            }
            catch (Exception e) { return ErrorReply(new SqlError(8009, "Bad RPC parameter data: " + e.Message)); }
            string sql = values.Count > 0 ? values[0].Value as string : null;
            if (sql == null) return ErrorReply(new SqlError(201, "Procedure expects parameter '@statement'."));
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var stringParams = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var declared = values.Count > 1 ? values[1].Value as string ?? "" : "";
            foreach (var decl in declared.Split(','))
            {
                var parts = decl.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && ColType.FromDecl(parts[1].Replace("output", "").Replace("OUTPUT", "").Trim())?.IsText == true) stringParams.Add(parts[0]);
            }
            for (int i = 2; i < values.Count; i++)
            {
                parameters[values[i].Name] = values[i].Value;
                if (values[i].Value is string) stringParams.Add(values[i].Name);
            }
            return Replies(db.Execute(sql, parameters, stringParams));
        }

        // ---- replies ----

        static TokenWriter ErrorReply(SqlError e)
        {
            var w = new TokenWriter();
            Error(w, e);
            return Done(w, 0x02, 0, 0);
        }

        static void Error(TokenWriter w, SqlError e)
        {
            var t = new TokenWriter();
            t.Int(e.Number); t.Byte(1); t.Byte(e.Class);
            t.UShort(e.Message.Length); t.Bytes(Encoding.Unicode.GetBytes(e.Message));
            // The server name is fixed, the procedure name is empty, and the line number is always
            // 1, while SQL Server reports its own name and the batch line where the error was
            // raised.
            t.BVarChar("SqlServerStandIn"); t.BVarChar(""); t.Int(1);
            w.Token(0xAA, t);
            Console.Error.WriteLine("error " + e.Number + ": " + e.Message);
        }

        static TokenWriter Done(TokenWriter w, int status, int command, long count)
        {
            w.Byte(0xFD); w.UShort(status); w.UShort(command); w.Long(count);
            return w;
        }

        static TokenWriter Replies(List<Result> results)
        {
            var w = new TokenWriter();
            if (results.Count == 0) return Done(w, 0, 0, 0);
            for (int i = 0; i < results.Count; i++)
            {
                var r = results[i];
                int more = i < results.Count - 1 ? 0x01 : 0;
                if (r.Error != null) { Error(w, r.Error); Done(w, 0x02 | more, 0, 0); continue; }
                switch (r.Kind)
                {
                    case StatementKind.Select when r.Columns != null:
                        ColMetadata(w, r.Columns);
                        foreach (var row in r.Rows) Row(w, r.Columns, row);
                        Done(w, 0x10 | more, 0xC1, r.Rows.Count);
                        break;
                    case StatementKind.Insert: Done(w, 0x10 | more, 0xC3, r.Count); break;
                    case StatementKind.Update: Done(w, 0x10 | more, 0xC5, r.Count); break;
                    case StatementKind.Delete: Done(w, 0x10 | more, 0xC4, r.Count); break;
                    default: Done(w, more, 0, 0); break;
                }
            }
            return w;
        }

        static void ColMetadata(TokenWriter w, List<Column> cols)
        {
            w.Byte(0x81); w.UShort(cols.Count);
            foreach (var c in cols)
            {
                // Every column is marked nullable and updatable with user type 0, whatever the
                // column really is, while SQL Server reports each column's real nullability and
                // updatability.
                w.Int(0); w.UShort(0x0009);   // nullable, updatable
                var t = c.Type;
                switch (t.Kind)
                {
                    case SqlKind.Int: w.Bytes(0x26, 4); break;
                    case SqlKind.BigInt: w.Bytes(0x26, 8); break;
                    case SqlKind.SmallInt: w.Bytes(0x26, 2); break;
                    case SqlKind.TinyInt: w.Bytes(0x26, 1); break;
                    case SqlKind.Float: w.Bytes(0x6D, 8); break;
                    case SqlKind.Real: w.Bytes(0x6D, 4); break;
                    case SqlKind.Bit: w.Bytes(0x68, 1); break;
                    case SqlKind.Decimal: w.Bytes(0x6A, (byte)DecimalLength(t.Precision), t.Precision, t.Scale); break;
                    case SqlKind.DateTime: w.Bytes(0x6F, 8); break;
                    case SqlKind.Char: w.Byte(0xAF); w.UShort(t.Length); w.Bytes(Collation); break;
                    case SqlKind.VarChar: w.Byte(0xA7); w.UShort(t.Length < 0 ? 0xFFFF : t.Length); w.Bytes(Collation); break;
                    case SqlKind.NChar: w.Byte(0xEF); w.UShort(2 * t.Length); w.Bytes(Collation); break;
                    case SqlKind.NVarChar: w.Byte(0xE7); w.UShort(t.Length < 0 ? 0xFFFF : 2 * t.Length); w.Bytes(Collation); break;
                    case SqlKind.Text: w.Byte(0x23); w.Int(int.MaxValue); w.Bytes(Collation); w.Byte(0); break;
                    case SqlKind.NText: w.Byte(0x63); w.Int(int.MaxValue - 1); w.Bytes(Collation); w.Byte(0); break;
                    case SqlKind.Image: w.Byte(0x22); w.Int(int.MaxValue); w.Byte(0); break;
                    case SqlKind.VarBinary: w.Byte(0xA5); w.UShort(t.Length < 0 ? 0xFFFF : t.Length); break;
                    case SqlKind.Binary: w.Byte(0xAD); w.UShort(t.Length); break;
                }
                w.BVarChar(c.Name);
            }
        }

        static int DecimalLength(int precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

        static void Row(TokenWriter w, List<Column> cols, object[] row)
        {
            w.Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(w, cols[i].Type, row[i]);
        }

        static void Value(TokenWriter w, ColType t, object v)
        {
            switch (t.Kind)
            {
                case SqlKind.Int:
                case SqlKind.BigInt:
                case SqlKind.SmallInt:
                case SqlKind.TinyInt:
                {
                    long? l = ToLong(v);
                    int size = t.Kind == SqlKind.Int ? 4 : t.Kind == SqlKind.BigInt ? 8 : t.Kind == SqlKind.SmallInt ? 2 : 1;
                    if (l == null) { w.Byte(0); break; }
                    w.Byte((byte)size);
                    w.Bytes(BitConverter.GetBytes(l.Value).Take(size).ToArray());
                    break;
                }
                case SqlKind.Bit:
                {
                    long? l = ToLong(v);
                    if (l == null) w.Byte(0); else w.Bytes(1, (byte)(l.Value != 0 ? 1 : 0));
                    break;
                }
                case SqlKind.Float:
                case SqlKind.Real:
                {
                    double? d = ToDouble(v);
                    if (d == null) { w.Byte(0); break; }
                    if (t.Kind == SqlKind.Real) { w.Byte(4); w.Bytes(BitConverter.GetBytes((float)d.Value)); }
                    else { w.Byte(8); w.Bytes(BitConverter.GetBytes(d.Value)); }
                    break;
                }
                case SqlKind.Decimal:
                {
                    double? d = ToDouble(v);
                    if (d == null) { w.Byte(0); break; }
                    int len = DecimalLength(t.Precision);
                    decimal m = Math.Round((decimal)d.Value, t.Scale, MidpointRounding.AwayFromZero);
                    var unscaled = new BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, t.Scale));
                    var bytes = new byte[len - 1];
                    var mag = unscaled.ToByteArray();
                    Array.Copy(mag, bytes, Math.Min(mag.Length, bytes.Length));
                    w.Byte((byte)len); w.Byte((byte)(m < 0 ? 0 : 1)); w.Bytes(bytes);
                    break;
                }
                case SqlKind.DateTime:
                {
                    DateTime? d = ToDate(v);
                    if (d == null) { w.Byte(0); break; }
                    var day = d.Value.Date;
                    int days = (int)(day - new DateTime(1900, 1, 1)).TotalDays;
                    long ticks = (long)Math.Round((d.Value - day).Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.Int((int)ticks);
                    break;
                }
                case SqlKind.Char:
                case SqlKind.VarChar:
                case SqlKind.NChar:
                case SqlKind.NVarChar:
                {
                    string s = ToText(v);
                    if (s != null && (t.Kind == SqlKind.Char || t.Kind == SqlKind.NChar) && s.Length < t.Length) s = s.PadRight(t.Length);
                    bool unicode = t.Kind == SqlKind.NChar || t.Kind == SqlKind.NVarChar;
                    byte[] b = s == null ? null : unicode ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
                    if (t.Length < 0) Plp(w, b);
                    else if (b == null) w.UShort(0xFFFF);
                    else { w.UShort(b.Length); w.Bytes(b); }
                    break;
                }
                case SqlKind.Text:
                case SqlKind.NText:
                case SqlKind.Image:
                {
                    byte[] b = t.Kind == SqlKind.Image ? ToBytes(v) : ToText(v) is string s ? (t.Kind == SqlKind.Text ? Ansi : Encoding.Unicode).GetBytes(s) : null;
                    if (b == null) { w.Byte(0); break; }
                    // The text pointer and timestamp are all zeros, while SQL Server sends a real
                    // text pointer that can be used for later reads and writes of the value.
                    w.Byte(16); w.Bytes(new byte[16]); w.Bytes(new byte[8]); w.Int(b.Length); w.Bytes(b);
                    break;
                }
                case SqlKind.VarBinary:
                case SqlKind.Binary:
                {
                    byte[] b = ToBytes(v);
                    if (t.Length < 0) Plp(w, b);
                    else if (b == null) w.UShort(0xFFFF);
                    else { w.UShort(b.Length); w.Bytes(b); }
                    break;
                }
            }
        }

        static void Plp(TokenWriter w, byte[] b)
        {
            if (b == null) { w.Long(-1); return; }
            w.Long(b.Length);
            if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
            w.Int(0);
        }

        static long? ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (long)Math.Truncate(d);
                case string s:
                    if (long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long x)) return x;
                    if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double y)) return (long)Math.Truncate(y);
                    return null;
                default: return null;
            }
        }

        static double? ToDouble(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return d;
                case string s: return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double x) ? x : (double?)null;
                default: return null;
            }
        }

        static DateTime? ToDate(object v)
        {
            if (v is string s)
            {
                if (Dates.IsStored(s)) return Dates.Parse(s);
                if (Dates.TryParse(s, out var d)) return d;
            }
            return null;
        }

        static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return s;
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        static byte[] ToBytes(object v) => v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(ToText(v));
    }

    sealed class TokenWriter
    {
        readonly MemoryStream m = new MemoryStream();

        public void Byte(byte b) => m.WriteByte(b);
        public void Bytes(params byte[] b) => m.Write(b, 0, b.Length);
        public void UShort(int v) { m.WriteByte((byte)v); m.WriteByte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => m.ToArray();

        // token byte, u16 length, body
        public void Token(byte token, TokenWriter body)
        {
            var b = body.ToArray();
            Byte(token); UShort(b.Length); Bytes(b);
        }
    }

    // Reads RPC parameters: TYPE_INFO followed by the value.
    sealed class Reader
    {
        readonly byte[] p;
        int at;

        public Reader(byte[] payload, int offset) { p = payload; at = offset; }

        public bool End => at >= p.Length;
        public byte Byte() => p[at++];
        public int UShort() { int v = BitConverter.ToUInt16(p, at); at += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(p, at); at += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(p, at); at += 8; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Array.Copy(p, at, b, 0, n); at += n; return b; }
        public string Chars(int n) => Encoding.Unicode.GetString(Take(2 * n));

        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: case 0x6D: case 0x68: case 0x6F: case 0x6E: case 0x24:   // INTN FLTN BITN DATETIMN MONEYN GUID
                {
                    Byte();
                    int len = Byte();
                    if (len == 0) return null;
                    var b = Take(len);
                    switch (type)
                    {
                        case 0x26: return len == 1 ? (long)b[0] : len == 2 ? (long)BitConverter.ToInt16(b, 0) : len == 4 ? (long)BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                        case 0x6D: return len == 4 ? (double)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        case 0x68: return b[0] != 0;
                        case 0x6F:
                            if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                        case 0x6E:
                            long money = len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                            return money / 10000m;
                        default: return new Guid(b).ToString();
                    }
                }
                case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                {
                    Byte(); Byte();
                    int scale = Byte();
                    int len = Byte();
                    if (len == 0) return null;
                    bool positive = Byte() == 1;
                    var mag = Take(len - 1);
                    var big = new BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                    decimal d = (decimal)big / (decimal)Math.Pow(10, scale);
                    return positive ? d : -d;
                }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:   // NVARCHAR VARCHAR NCHAR CHAR
                {
                    int max = UShort();
                    Take(5);
                    bool unicode = type == 0xE7 || type == 0xEF;
                    var b = max == 0xFFFF ? Plp() : Short();
                    return b == null ? null : unicode ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                }
                case 0xA5: case 0xAD:   // VARBINARY BINARY
                {
                    int max = UShort();
                    return max == 0xFFFF ? Plp() : Short();
                }
                case 0x63: case 0x23: case 0x22:   // NTEXT TEXT IMAGE
                {
                    Int();
                    if (type != 0x22) Take(5);
                    int len = Int();
                    if (len < 0) return null;
                    var b = Take(len);
                    return type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : (object)Encoding.GetEncoding(1252).GetString(b);
                }
                default:
                    // Parameter types not listed above, such as date, time, datetime2,
                    // datetimeoffset, sql_variant, xml and table-valued parameters, end up as
                    // error 8009 in RpcReply, while SQL Server accepts them.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }

        byte[] Short()
        {
            int len = UShort();
            return len == 0xFFFF ? null : Take(len);
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var m = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                m.Write(Take(chunk), 0, chunk);
            }
            return m.ToArray();
        }
    }
}
