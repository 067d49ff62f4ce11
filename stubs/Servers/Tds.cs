// Stand-in for Microsoft SQL Server (not served here): the part of the TDS protocol that
// Mono's System.Data.SqlClient uses (pre-login without encryption, login7, SQL batch, RPC
// sp_executesql, bulk load), answering from the SQLite engine in Db.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
    class TdsServer
    {
        readonly Db db;
        public TdsServer(Db db) { this.db = db; }

        public async Task Run(int port)
        {
            var l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            Console.WriteLine("TDS listening on 127.0.0.1:" + port);
            while (true)
            {
                var c = await l.AcceptTcpClientAsync();
                _ = Task.Run(() => { try { new TdsSession(db, c).Serve(); } catch (Exception e) { Log.Write("tds: " + e.Message); } finally { c.Close(); } });
            }
        }
    }

    class TdsSession
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        readonly Db db; readonly NetworkStream s;
        int packetSize = 4096;
        uint tdsVersion = 0x74000004;
        Bulk bulk; // pending "insert bulk" awaiting its bulk-load packet

        public TdsSession(Db db, TcpClient c) { this.db = db; s = c.GetStream(); }

        public void Serve()
        {
            while (true)
            {
                var (type, data) = ReadMessage();
                if (data == null) return;
                byte[] answer;
                try
                {
                    switch (type)
                    {
                        // The encryption option in the pre-login answer is always 'not supported',
                        // so the client never starts TLS, while SQL Server can negotiate an
                        // encrypted connection.
                        case 0x12: answer = PreloginAnswer(); break;
                        case 0x10: answer = LoginAnswer(data); break;
                        case 0x01: answer = Batch(data); break;
                        case 0x03: answer = Rpc(data); break;
                        case 0x07: answer = BulkLoad(data); break;
                        // An attention is acknowledged at once with a DONE carrying the attention
                        // flag (0x20) and nothing is cancelled, while SQL Server stops the running
                        // request before acknowledging.
                        case 0x06: { var a = new Tw(); a.Done(0xFD, 0x20, 0, 0); answer = a.ToArray(); break; }
                        case 0x0E: answer = TransactionManager(data); break;
                        // An unknown packet type ends the session without an error token, where
                        // SQL Server would answer it.
                        default: Log.Write("tds: unknown packet type " + type); return;
                    }
                }
                catch (Exception e)
                {
                    // a request the stand-in cannot read is answered with an error, not a dropped connection
                    Log.Write("tds: " + e.Message);
                    var w = new Tw(); w.Error(e); w.Done(0xFD, 0x02, 0, 0); answer = w.ToArray();
                }
                Send(0x04, answer);
            }
        }

        (byte, byte[]) ReadMessage()
        {
            var ms = new MemoryStream(); byte type = 0; var h = new byte[8];
            while (true)
            {
                if (!ReadFull(h, 8)) return (0, null);
                type = h[0];
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                if (!ReadFull(b, b.Length)) return (0, null);
                ms.Write(b, 0, b.Length);
                if ((h[1] & 1) != 0) return (type, ms.ToArray());
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            int o = 0;
            while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) return false; o += r; }
            return true;
        }

        void Send(byte type, byte[] data)
        {
            int max = packetSize - 8, o = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - o);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(o + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
                Buffer.BlockCopy(data, o, p, 8, n);
                s.Write(p, 0, p.Length);
                o += n;
            } while (o < data.Length);
            s.Flush();
        }

        static byte[] PreloginAnswer()
        {
            // options: version, encryption (2 = not supported), instance, thread id, MARS
            var body = new List<byte>();
            var opts = new (byte, byte[])[] { (0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            int off = opts.Length * 5 + 1;
            var data = new List<byte>();
            foreach (var (t, v) in opts)
            {
                body.Add(t); body.Add((byte)(off >> 8)); body.Add((byte)off); body.Add((byte)(v.Length >> 8)); body.Add((byte)v.Length);
                data.AddRange(v); off += v.Length;
            }
            body.Add(0xFF); body.AddRange(data);
            return body.ToArray();
        }

        byte[] LoginAnswer(byte[] d)
        {
            // The login name and password are never read, so every login succeeds, while SQL
            // Server rejects a login it cannot authenticate.
            tdsVersion = BitConverter.ToUInt32(d, 4);
            int ps = BitConverter.ToInt32(d, 8);
            if (ps >= 512 && ps <= 32767) packetSize = ps;
            Log.Write("tds: login, TDS version 0x" + tdsVersion.ToString("X8") + ", packet size " + ps);
            int ibDb = BitConverter.ToUInt16(d, 68), cchDb = BitConverter.ToUInt16(d, 70);
            // A login that names no database gets the fixed name shown here as its current
            // database, while SQL Server would use the login's default database.
            string dbName = cchDb > 0 ? Encoding.Unicode.GetString(d, ibDb, cchDb * 2) : "sylaTro";
            var w = new Tw();
            w.EnvChange(1, dbName, "master");
            w.B(0xE3); w.U16(1 + 1 + 5 + 1); w.B(7); w.B(5); w.Bytes(Collation); w.B(0);
            w.EnvChange(2, "us_english", "");
            // LOGINACK
            var name = "Microsoft SQL Server";
            w.B(0xAD); w.U16(1 + 4 + 1 + name.Length * 2 + 4); w.B(1);
            w.B((byte)(tdsVersion >> 24)); w.B((byte)(tdsVersion >> 16)); w.B((byte)(tdsVersion >> 8)); w.B((byte)tdsVersion);
            w.BVar(name); w.B(16); w.B(0); w.B(0x10); w.B(0);
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            return w.ToArray();
        }

        static int SkipAllHeaders(byte[] d) => d.Length >= 4 && BitConverter.ToUInt32(d, 0) <= d.Length && BitConverter.ToUInt32(d, 0) >= 4 ? (int)BitConverter.ToUInt32(d, 0) : 0;

        byte[] Batch(byte[] d)
        {
            int o = SkipAllHeaders(d);
            string sql = Encoding.Unicode.GetString(d, o, d.Length - o);
            var w = new Tw();
            var bi = Bulk.TryParse(sql);
            // The "insert bulk" statement is accepted without checking the table or its columns,
            // which SQL Server validates before the bulk-load message arrives.
            if (bi != null) { bulk = bi; w.Done(0xFD, 0, 0, 0); return w.ToArray(); }
            Answer(w, sql, null, false);
            return w.ToArray();
        }

        byte[] Rpc(byte[] d)
        {
            var r = new Rd(d, SkipAllHeaders(d));
            int nl = r.U16(); string proc;
            if (nl == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : id == 12 ? "sp_prepexec" : "proc" + id; }
            else proc = r.Str(nl);
            r.U16(); // option flags
            var vals = new List<KeyValuePair<string, object>>();
            while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
            {
                string pn = r.Str(r.B()); r.B();
                vals.Add(new KeyValuePair<string, object>(pn, r.TypedValue()));
            }
            var w = new Tw();
            if (proc == "sp_executesql")
            {
                // Parameter values are taken from the third RPC parameter on, and no output
                // parameter values are ever sent back, while SQL Server returns them for output
                // parameters.
                string sql = Convert.ToString(vals[0].Value);
                var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < vals.Count; i++) ps[vals[i].Key] = vals[i].Value;
                Answer(w, sql, ps, true);
            }
            else
            {
                // stored procedure called by name (CommandType.StoredProcedure)
                var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                var args = new List<string>();
                foreach (var kv in vals) { string k = kv.Key.StartsWith("@") ? kv.Key : "@p" + ps.Count; ps[k] = kv.Value; args.Add(k + "=" + k); }
                Answer(w, "exec " + proc + " " + string.Join(",", args), ps, true);
            }
            return w.ToArray();
        }

        byte[] TransactionManager(byte[] d)
        {
            // begin/commit/rollback requests: answered without a real transaction
            var w = new Tw();
            var r = new Rd(d, SkipAllHeaders(d));
            int req = r.U16();
            // Every begin hands out the same descriptor, 1, so separate transactions cannot be
            // told apart, and commit or rollback undo nothing.
            if (req == 5) { w.B(0xE3); w.U16(1 + 1 + 8 + 1); w.B(8); w.B(8); w.Bytes(BitConverter.GetBytes(1L)); w.B(0); }
            else if (req == 7 || req == 8) { w.B(0xE3); w.U16(1 + 1 + 1 + 8); w.B((byte)(req == 7 ? 9 : 10)); w.B(0); w.B(8); w.Bytes(BitConverter.GetBytes(1L)); }
            w.Done(0xFD, 0, 0, 0);
            return w.ToArray();
        }

        byte[] BulkLoad(byte[] d)
        {
            var w = new Tw();
            try
            {
                if (bulk == null) throw new DbError("bulk load without insert bulk");
                int n = bulk.Load(db, d);
                w.Done(0xFD, 0x10, 0xC3, n);
            }
            catch (Exception e) { w.Error(e); w.Done(0xFD, 0x02, 0, 0); }
            bulk = null;
            return w.ToArray();
        }

        void Answer(Tw w, string sql, Dictionary<string, object> ps, bool rpc)
        {
            List<Result> results; Exception err = null;
            try { results = db.Run(sql, ps, out err); }
            catch (Exception e) { results = new List<Result>(); err = e; }
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            foreach (var res in results)
            {
                if (res.Names != null)
                {
                    var rw = new Tw();
                    try { WriteResult(rw, res); }
                    catch (Exception e) { err = e; break; }
                    w.Bytes(rw.ToArray());
                }
                w.Done(done, 0x11, res.Names != null ? 0xC1 : res.Cmd, res.Count);
            }
            if (err != null)
            {
                Log.Write("sql error: " + err.Message + "\n   in: " + sql.Trim());
                w.Error(err); w.Done(done, 0x03, 0, 0);
            }
            // The RETURNSTATUS token is always 0, while SQL Server sends the value the procedure
            // returned.
            if (rpc) { w.B(0x79); w.I32(0); w.Done(0xFE, 0, 0, 0); }
            else w.Done(0xFD, 0, 0, 0);
        }

        // ---------- result sets ----------
        internal enum T { Int, BigInt, Bit, Float, Dec, Str, Date, Bin }

        static void WriteResult(Tw w, Result r)
        {
            int n = r.Names.Length;
            var types = new T[n]; var scales = new byte[n]; var max = new bool[n];
            for (int c = 0; c < n; c++)
            {
                types[c] = Pick(r.DeclTypes[c], r.Rows, c, out scales[c]);
                foreach (var row in r.Rows)
                {
                    var v = row[c];
                    if (types[c] == T.Str && v != null && Text(v).Length > 4000) max[c] = true;
                    if (types[c] == T.Bin && v is byte[] bb && bb.Length > 8000) max[c] = true;
                }
            }
            w.B(0x81); w.U16(n);
            for (int c = 0; c < n; c++)
            {
                // Every column is sent with user type 0 and the nullable flag only, while SQL
                // Server marks NOT NULL, identity and other column properties from the table
                // definition.
                w.I32(0); w.U16(1);
                switch (types[c])
                {
                    case T.Int: w.B(0x26); w.B(4); break;
                    case T.BigInt: w.B(0x26); w.B(8); break;
                    case T.Bit: w.B(0x68); w.B(1); break;
                    case T.Float: w.B(0x6D); w.B(8); break;
                    case T.Dec: w.B(0x6A); w.B(17); w.B(38); w.B(scales[c]); break;
                    case T.Date: w.B(0x6F); w.B(8); break;
                    // Text columns are always sent as nvarchar(4000) or nvarchar(max) with one
                    // fixed collation, whatever the column's declared length or collation would be
                    // on SQL Server.
                    case T.Str: w.B(0xE7); w.U16(max[c] ? 0xFFFF : 8000); w.Bytes(Collation); break;
                    case T.Bin: w.B(0xA5); w.U16(max[c] ? 0xFFFF : 8000); break;
                }
                w.BVar(r.Names[c] ?? "");
            }
            foreach (var row in r.Rows)
            {
                w.B(0xD1);
                for (int c = 0; c < n; c++) WriteValue(w, types[c], scales[c], max[c], row[c]);
            }
        }

        /// <summary>
        /// A column's type comes from the SQLite declared type and from the values actually
        /// returned, so the same query can report different types as its data changes, unlike SQL
        /// Server, where the column definition fixes the type.
        /// </summary>
        internal static T Pick(string decl, List<object[]> rows, int c, out byte scale)
        {
            scale = 0;
            string d = (decl ?? "").ToUpperInvariant();
            T t;
            if (d == "INTEGER" || d == "REAL" || d == "TEXT" || d == "BLOB" || d == "") t = Infer(rows, c, ref scale);
            else if (d.StartsWith("BIGINT")) t = T.BigInt;
            else if (d.StartsWith("INT") || d.StartsWith("SMALLINT") || d.StartsWith("TINYINT")) t = T.Int;
            else if (d.StartsWith("BIT")) t = T.Bit;
            else if (d.StartsWith("FLOAT") || d.StartsWith("DOUBLE")) t = T.Float;
            else if (d.StartsWith("DECIMAL") || d.StartsWith("NUMERIC") || d.StartsWith("MONEY"))
            {
                t = T.Dec; scale = 2;
                var m = System.Text.RegularExpressions.Regex.Match(d, @",\s*(\d+)");
                if (m.Success) scale = byte.Parse(m.Groups[1].Value);
                else foreach (var row in rows)
                    if (row[c] != null) { var p = Text(row[c]); int dot = p.IndexOf('.'); if (dot >= 0 && !p.Contains('E')) scale = (byte)Math.Min(8, Math.Max(scale, p.Length - dot - 1)); }
            }
            else if (d.StartsWith("DATE") || d.StartsWith("SMALLDATE")) t = T.Date;
            else if (d.Contains("BINARY") || d.StartsWith("IMAGE")) t = T.Bin;
            else t = T.Str;
            // a value that does not fit the declared type turns the column to text
            foreach (var row in rows)
            {
                var v = row[c]; if (v == null) continue;
                bool ok = t switch
                {
                    T.Int => v is long l ? l >= int.MinValue && l <= int.MaxValue : v is double dd ? dd == Math.Floor(dd) && Math.Abs(dd) < int.MaxValue : (v is string si && long.TryParse(si, out var li) && li >= int.MinValue && li <= int.MaxValue),
                    T.BigInt => v is long || (v is double db2 && db2 == Math.Floor(db2)) || (v is string sb && long.TryParse(sb, out _)),
                    T.Bit => v is long || v is double || (v is string s1 && Bit(s1) != null),
                    T.Float or T.Dec => v is long || v is double || (v is string s2 && decimal.TryParse(s2, NumberStyles.Float, CultureInfo.InvariantCulture, out _)),
                    T.Date => v is string s3 && Date(s3) != null,
                    T.Bin => v is byte[],
                    _ => true,
                };
                if (!ok) { t = v is byte[] ? T.Bin : T.Str; break; }
            }
            return t;
        }

        static T Infer(List<object[]> rows, int c, ref byte scale)
        {
            T? t = null;
            foreach (var row in rows)
            {
                var v = row[c]; if (v == null) continue;
                T k = v is long l ? (l >= int.MinValue && l <= int.MaxValue ? T.Int : T.BigInt) : v is double ? T.Float : v is byte[] ? T.Bin
                    : v is string sd && System.Text.RegularExpressions.Regex.IsMatch(sd, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$") ? T.Date : T.Str;
                if (t == null) t = k;
                else if (t != k)
                {
                    if ((t == T.Int && k == T.BigInt) || (t == T.BigInt && k == T.Int)) t = T.BigInt;
                    else if ((t == T.Int || t == T.BigInt || t == T.Float) && (k == T.Int || k == T.BigInt || k == T.Float)) t = T.Float;
                    else t = T.Str;
                }
            }
            return t ?? T.Str;
        }

        internal static bool? Bit(string s) => s.Trim().ToLowerInvariant() switch { "1" or "true" => true, "0" or "false" or "" => false, _ => null };

        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy" };
        public static DateTime? Date(string s)
        {
            if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
            return null;
        }

        internal static string Text(object v) => v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

        static void WriteValue(Tw w, T t, byte scale, bool max, object v)
        {
            if (v == null)
            {
                if ((t == T.Str || t == T.Bin) && max) { w.U64(ulong.MaxValue); return; }
                if (t == T.Str || t == T.Bin) { w.U16(0xFFFF); return; }
                w.B(0); return;
            }
            switch (t)
            {
                case T.Int: w.B(4); w.I32(checked((int)ToDec(v))); break;
                case T.BigInt: w.B(8); w.Bytes(BitConverter.GetBytes((long)ToDec(v))); break;
                case T.Bit: w.B(1); w.B((byte)(v is string sb ? (Bit(sb) == true ? 1 : 0) : ToDec(v) != 0 ? 1 : 0)); break;
                case T.Float: w.B(8); w.Bytes(BitConverter.GetBytes(v is double dd ? dd : (double)ToDec(v))); break;
                case T.Dec:
                    {
                        decimal m = Math.Round(ToDec(v), scale, MidpointRounding.AwayFromZero);
                        for (int i = 0; i < scale; i++) m *= 10;
                        var bits = decimal.GetBits(decimal.Truncate(Math.Abs(m)));
                        w.B(17); w.B((byte)(m < 0 ? 0 : 1));
                        w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
                        break;
                    }
                case T.Date:
                    {
                        var d = Date(Text(v)).Value;
                        var b = new DateTime(1900, 1, 1);
                        int days = (int)(d.Date - b).TotalDays;
                        uint ticks = (uint)Math.Round((d - d.Date).TotalMilliseconds * 0.3);
                        w.B(8); w.I32(days); w.Bytes(BitConverter.GetBytes(ticks));
                        break;
                    }
                case T.Str: Chunk(w, Encoding.Unicode.GetBytes(Text(v)), max); break;
                case T.Bin: Chunk(w, v as byte[] ?? Encoding.UTF8.GetBytes(Text(v)), max); break;
            }
        }

        static void Chunk(Tw w, byte[] b, bool max)
        {
            if (!max) { w.U16(b.Length); w.Bytes(b); return; }
            w.U64((ulong)b.Length);
            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
            w.I32(0);
        }

        internal static decimal ToDec(object v) => v switch
        {
            long l => l,
            double d => (decimal)d,
            string s => decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture),
            bool b => b ? 1 : 0,
            _ => Convert.ToDecimal(v, CultureInfo.InvariantCulture)
        };
    }

    /// <summary>Token writer (little-endian).</summary>
    class Tw
    {
        readonly MemoryStream m = new MemoryStream();
        public void B(byte b) => m.WriteByte(b);
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        public void I32(int v) => Bytes(BitConverter.GetBytes(v));
        public void U64(ulong v) => Bytes(BitConverter.GetBytes(v));
        public void BVar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void EnvChange(byte type, string nv, string ov)
        {
            B(0xE3); U16(1 + 1 + nv.Length * 2 + 1 + ov.Length * 2); B(type); BVar(nv); BVar(ov);
        }
        public void Done(byte token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); U64((ulong)count); }
        public void Error(Exception e)
        {
            string msg = e.Message; if (msg.Length > 2000) msg = msg.Substring(0, 2000);
            int number = e is DbError de ? de.Number : 50000;
            string srv = "SYLATRO-STANDIN";
            B(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + 4);
            I32(number); B(1); B(16); USVar(msg); BVar(srv); B(0); I32(1);
        }
        public byte[] ToArray() => m.ToArray();
    }

    /// <summary>Reader of RPC parameters and bulk-load rows.</summary>
    class Rd
    {
        readonly byte[] d; public int Pos;
        public Rd(byte[] d, int pos) { this.d = d; Pos = pos; }
        public byte B() => d[Pos++];
        public int U16() { int v = d[Pos] | (d[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(d, Pos, b, 0, n); Pos += n; return b; }
        public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }

        public class Ti { public byte Type; public int Len; public byte Prec, Scale; }

        public Ti TypeInfo()
        {
            var t = new Ti { Type = B() };
            switch (t.Type)
            {
                case 0x30: case 0x32: t.Len = 1; break;
                case 0x34: t.Len = 2; break;
                case 0x38: case 0x3B: t.Len = 4; break;
                case 0x7F: case 0x3E: case 0x3D: case 0x3C: t.Len = 8; break;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = B(); break;
                case 0x6A: case 0x6C: t.Len = B(); t.Prec = B(); t.Scale = B(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = B(); break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: t.Len = U16(); Pos += 5; break;
                case 0xA5: case 0xAD: t.Len = U16(); break;
                case 0x63: case 0x23: t.Len = I32(); Pos += 5; break;
                case 0x22: t.Len = I32(); break;
                // Types not listed here, such as xml or sql_variant, are refused with an error,
                // while SQL Server accepts them as parameters.
                default: throw new DbError("parameter type 0x" + t.Type.ToString("X2") + " not supported by the stand-in");
            }
            return t;
        }

        public object TypedValue() => Value(TypeInfo());

        public object Value(Ti t)
        {
            switch (t.Type)
            {
                case 0x30: return (long)B();
                case 0x32: return (long)B();
                case 0x34: return (long)BitConverter.ToInt16(Take(2), 0);
                case 0x38: return (long)I32();
                case 0x7F: return BitConverter.ToInt64(Take(8), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Take(4), 0);
                case 0x3D: return DateTime8(Take(8));
                case 0x3C: return Money(Take(8));
                case 0x28: { int n = B(); if (n == 0) return null; var b = Take(3); return Date3(b, 0).ToString("yyyy-MM-dd"); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int n = B(); if (n == 0) return null; var b = Take(n);
                        int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
                        // A time parameter (0x29) comes back as null after its bytes are read, so
                        // its value is lost, unlike SQL Server.
                        if (t.Type == 0x29) return null;
                        ulong ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks * 256 + b[i];
                        for (int i = t.Scale; i < 7; i++) ticks *= 10;
                        // For datetimeoffset (0x2B) the trailing offset bytes are ignored, so the
                        // value is taken as the stored UTC time, with no offset.
                        return Fmt(Date3(b, tl).AddTicks((long)ticks));
                    }
            }
            if (t.Type == 0x26 || t.Type == 0x68 || t.Type == 0x6D || t.Type == 0x6E || t.Type == 0x6F || t.Type == 0x24 || t.Type == 0x6A || t.Type == 0x6C)
            {
                int n = B(); if (n == 0) return null; var b = Take(n);
                switch (t.Type)
                {
                    case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                    case 0x68: return (long)b[0];
                    case 0x6D: return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    case 0x6E: return n == 4 ? BitConverter.ToInt32(b, 0) / 10000.0 : Money(b);
                    case 0x6F: return n == 4 ? Fmt(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))) : DateTime8(b);
                    case 0x24: return new Guid(b).ToString();
                    default:
                        {
                            decimal m = 0; for (int i = n - 1; i >= 1; i--) m = m * 256 + b[i];
                            for (int i = 0; i < t.Scale; i++) m /= 10;
                            if (b[0] == 0) m = -m;
                            // Decimal and numeric parameters are turned into double, so digits
                            // beyond double precision are lost, while SQL Server keeps the exact
                            // value.
                            return (double)m;
                        }
                }
            }
            bool uni = t.Type == 0xE7 || t.Type == 0xEF || t.Type == 0x63;
            bool bin = t.Type == 0xA5 || t.Type == 0xAD || t.Type == 0x22;
            byte[] raw;
            if (t.Type == 0x63 || t.Type == 0x23 || t.Type == 0x22)
            {
                int pl = B(); if (pl == 0) return null; Pos += pl + 8; raw = Take(I32());
            }
            else if (t.Len == 0xFFFF)
            {
                ulong total = BitConverter.ToUInt64(Take(8), 0);
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                while (true) { int cl = I32(); if (cl == 0) break; ms.Write(Take(cl), 0, cl); }
                raw = ms.ToArray();
            }
            else { int n = U16(); if (n == 0xFFFF) return null; raw = Take(n); }
            if (bin) return raw;
            // Non-Unicode text is always decoded as Latin-1, whatever collation came with it,
            // where SQL Server would use that collation's code page.
            return uni ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
        }

        static string DateTime8(byte[] b) => Fmt(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3));
        static double Money(byte[] b) => ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4)) / 10000.0;
        static DateTime Date3(byte[] b, int o) => new DateTime(1, 1, 1).AddDays(b[o] | b[o + 1] << 8 | b[o + 2] << 16);
        public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    /// <summary>SqlBulkCopy: "insert bulk T (cols)" then a bulk-load message of COLMETADATA + ROW tokens.</summary>
    class Bulk
    {
        string table;
        public static Bulk TryParse(string sql)
        {
            var m = System.Text.RegularExpressions.Regex.Match(sql, @"^\s*insert\s+bulk\s+([^\s(]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return m.Success ? new Bulk { table = m.Groups[1].Value.Replace("[", "").Replace("]", "").Replace("dbo.", "") } : null;
        }

        public int Load(Db db, byte[] d)
        {
            var r = new Rd(d, 0);
            if (r.B() != 0x81) throw new DbError("bulk load: no column metadata");
            int n = r.U16();
            var names = new string[n]; var tis = new Rd.Ti[n];
            for (int c = 0; c < n; c++)
            {
                r.I32(); r.U16(); tis[c] = r.TypeInfo();
                if (tis[c].Type == 0x22 || tis[c].Type == 0x23 || tis[c].Type == 0x63) r.Str(r.U16()); // table name of text/image
                names[c] = r.Str(r.B());
            }
            var rows = new List<object[]>();
            while (r.Pos < d.Length)
            {
                byte tok = r.B();
                if (tok != 0xD1) break;
                var row = new object[n];
                for (int c = 0; c < n; c++) row[c] = r.Value(tis[c]);
                rows.Add(row);
            }
            return db.Insert(table, names, rows);
        }
    }
}
