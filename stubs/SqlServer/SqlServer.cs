// SQL Server stand-in for eMailerService: no SQL Server, a plain TDS 7.4 server on 127.0.0.1 that
// speaks only what Mono's SqlClient and LINQ to SQL send for this program, and does the real work
// in SQLite (Mono.Data.Sqlite). The database file is attached as "dbo"; a new one gets the schema.
// Usage: mono SqlServer.exe <port> <database file> <schema .sql>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            string file = Path.GetFullPath(args[1]);
            if (!File.Exists(file))
            {
                using (var db = new SqliteConnection("Data Source=" + file))
                {
                    db.Open();
                    string ddl = File.ReadAllText(args[2]).Replace("[dbo].", "");
                    ddl = Regex.Replace(ddl, @"\bint IDENTITY\(1,1\) NOT NULL PRIMARY KEY", "INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT");
                    using (var cmd = new SqliteCommand(ddl, db)) cmd.ExecuteNonQuery();
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + " over " + file);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, file).Run()) { IsBackground = true }.Start();
            }
        }
    }

    // A declared column type: its name and length.
    class SqlType
    {
        public string Name;
        public int Size;

        public static SqlType Parse(string decl)
        {
            var m = Regex.Match(decl ?? "", @"^\s*(\w+)\s*(?:\(\s*(\w+)\s*\))?");
            var t = new SqlType { Name = m.Groups[1].Value.ToLowerInvariant() };
            int.TryParse(m.Groups[2].Value, out t.Size);
            if (t.Name == "integer") t.Name = "int";
            return t;
        }
    }

    class Session
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CI_AS, code page 1252
        static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        static readonly DateTime Day0 = new DateTime(1900, 1, 1);

        readonly TcpClient client;
        readonly Stream net;
        readonly SqliteConnection db;
        SqliteTransaction tx;
        long txId;

        public Session(TcpClient client, string file)
        {
            this.client = client;
            net = client.GetStream();
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            using (var cmd = new SqliteCommand("ATTACH DATABASE @f AS dbo; PRAGMA busy_timeout = 30000;", db))
            {
                cmd.Parameters.AddWithValue("@f", file);
                cmd.ExecuteNonQuery();
            }
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = Receive(out type)) != null)
                {
                    var r = new BinaryReader(new MemoryStream(msg), Encoding.Unicode);
                    var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w); break;
                        case 0x01: SkipHeaders(r); Execute(w, Encoding.Unicode.GetString(msg, (int)r.BaseStream.Position, msg.Length - (int)r.BaseStream.Position), new Dictionary<string, object>(), false); break;
                        case 0x03: SkipHeaders(r); Rpc(r, w); break;
                        case 0x0E: SkipHeaders(r); Transaction(r, w); break;
                        // An attention only gets a DONE with the attention bit 0x20, and nothing
                        // is cancelled, since each request here is answered in full before the
                        // next message is read; SQL Server stops the request that is running.
                        case 0x06: Done(w, 0xFD, 0x20, 0); break;
                        default: throw new IOException("TDS packet type " + type + " not served");
                    }
                    Send(((MemoryStream)w.BaseStream).ToArray(), 0x04);
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException)) Console.Error.WriteLine(ex);
            }
            finally
            {
                db.Close();
                client.Close();
            }
        }

        byte[] Receive(out byte type)
        {
            var msg = new MemoryStream();
            var h = new byte[8];
            type = 0;
            while (true)
            {
                if (!Fill(h)) return null;
                type = h[0];
                var body = new byte[((h[2] << 8) | h[3]) - 8];
                if (!Fill(body)) return null;
                msg.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return msg.ToArray();
            }
        }

        bool Fill(byte[] buf)
        {
            for (int n = 0, k; n < buf.Length; n += k)
                if ((k = net.Read(buf, n, buf.Length - n)) <= 0) return false;
            return true;
        }

        void Send(byte[] data, byte type)
        {
            const int max = 4096 - 8;
            byte id = 1;
            for (int off = 0; off == 0 || off < data.Length; off += max)
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = id++;
                Array.Copy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
                if (n == 0) break;
            }
        }

        static void SkipHeaders(BinaryReader r)
        {
            r.BaseStream.Position = r.ReadInt32();
        }

        // PRELOGIN answer: version 10.50, encryption not supported, no MARS.
        static void PreLogin(BinaryWriter w)
        {
            byte[][] opts = { new byte[] { 10, 50, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Write((byte)i);
                w.Write((byte)(off >> 8)); w.Write((byte)off);
                w.Write((byte)0); w.Write((byte)opts[i].Length);
                off += opts[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var o in opts) w.Write(o);
        }

        // Any login is taken.
        static void Login(BinaryWriter w)
        {
            // The login record is never read: whatever database, language or packet size the
            // client asks for, the answer names database emailer and packet size 4096, and no
            // credential is checked, whereas SQL Server honours or refuses each.
            EnvChange(w, 1, BVarChar("emailer"), BVarChar("master"));
            EnvChange(w, 7, Prefixed(Collation), new byte[] { 0 });
            var ack = new MemoryStream();
            var a = new BinaryWriter(ack, Encoding.Unicode);
            a.Write((byte)1);
            a.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            a.Write(BVarChar("Microsoft SQL Server"));
            a.Write(new byte[] { 10, 50, 0x06, 0x40 });
            w.Write((byte)0xAD);
            w.Write((ushort)ack.Length);
            w.Write(ack.ToArray());
            EnvChange(w, 4, BVarChar("4096"), BVarChar("4096"));
            Done(w, 0xFD, 0, 0);
        }

        void Transaction(BinaryReader r, BinaryWriter w)
        {
            // Only begin (5) and commit (7) are told apart: any other request, a savepoint
            // included, rolls back the open transaction, and the isolation level sent with a begin
            // is ignored, where SQL Server acts on each.
            ushort request = r.ReadUInt16();
            var id = BitConverter.GetBytes(txId);
            if (request == 5)
            {
                tx = db.BeginTransaction();
                id = BitConverter.GetBytes(++txId);
                EnvChange(w, 8, Prefixed(id), new byte[] { 0 });
            }
            else
            {
                if (tx != null)
                {
                    if (request == 7) tx.Commit(); else tx.Rollback();
                    tx = null;
                }
                EnvChange(w, (byte)(request == 7 ? 9 : 10), new byte[] { 0 }, Prefixed(id));
            }
            Done(w, 0xFD, 0, 0);
        }

        // sp_executesql (procedure id 10, or by name): statement, declarations, then the values.
        void Rpc(BinaryReader r, BinaryWriter w)
        {
            ushort len = r.ReadUInt16();
            string proc = len == 0xFFFF ? "#" + r.ReadUInt16() : new string(r.ReadChars(len));
            r.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            // Any procedure but sp_executesql ends the connection rather than running, as SQL
            // Server would; the option flags and each parameter's status byte are read past and
            // ignored.
            if (proc != "#10" && proc.ToLowerInvariant() != "sp_executesql")
                throw new IOException("procedure " + proc + " not served");
            var args = new Dictionary<string, object>();
            for (int i = 2; i < values.Count; i++) args[values[i].Key] = values[i].Value;
            Execute(w, (string)values[0].Value, args, true);
        }

        // Reads a parameter's TYPE_INFO and value and gives the value in the one form SQLite keeps
        // for its type: text for dates and times, padded text for char(n) and nchar(n).
        static object ReadValue(BinaryReader r)
        {
            byte t = r.ReadByte();
            int len;
            switch (t)
            {
                case 0x26: case 0x6F: // INTN, DATETIMN
                    r.ReadByte();
                    len = r.ReadByte();
                    if (len == 0) return DBNull.Value;
                    if (t == 0x26) return len == 8 ? r.ReadInt64() : (object)r.ReadInt32();
                    DateTime d = Day0.AddDays(r.ReadInt32());
                    return d.AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss.fff");
                case 0x28: // DATEN
                    if (r.ReadByte() == 0) return DBNull.Value;
                    return DateTime.MinValue.AddDays(ReadLE(r, 3)).ToString("yyyy-MM-dd");
                case 0x29: // TIMEN
                    int scale = r.ReadByte();
                    len = r.ReadByte();
                    if (len == 0) return DBNull.Value;
                    long ticks = ReadLE(r, len);
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    return new TimeSpan(ticks).ToString(@"hh\:mm\:ss\.fffffff");
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                    int max = r.ReadUInt16();
                    r.ReadBytes(5);
                    byte[] data = max == 0xFFFF ? ReadPlp(r) : Nullable(r, r.ReadUInt16(), 0xFFFF);
                    if (data == null) return DBNull.Value;
                    bool wide = t == 0xE7 || t == 0xEF;
                    string s = (wide ? Encoding.Unicode : Ansi).GetString(data);
                    return t == 0xEF || t == 0xAF ? s.PadRight(wide ? max / 2 : max) : s;
                case 0x23: case 0x22: // TEXT, IMAGE
                    r.ReadInt32();
                    if (t == 0x23) r.ReadBytes(5);
                    len = r.ReadInt32();
                    if (len == -1) return DBNull.Value;
                    byte[] b = r.ReadBytes(len);
                    return t == 0x22 ? (object)b : Ansi.GetString(b);
                default:
                    throw new IOException("parameter type 0x" + t.ToString("X2") + " not served");
            }
        }

        static long ReadLE(BinaryReader r, int n)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)r.ReadByte() << (8 * i);
            return v;
        }

        static byte[] Nullable(BinaryReader r, int len, int nul)
        {
            return len == nul ? null : r.ReadBytes(len);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = r.ReadInt32()) > 0; ) ms.Write(r.ReadBytes(n), 0, n);
            return ms.ToArray();
        }

        // What SQLite lacks of the T-SQL that LINQ to SQL writes for this program.
        static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"CONVERT\(\s*\w+\s*,\s*SCOPE_IDENTITY\(\)\s*\)|SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CONVERT\(\s*N?Var(?:Char|Binary)\(MAX\)\s*,\s*(\[\w+\]\.\[\w+\])\s*\)", "$1", RegexOptions.IgnoreCase);
            return sql;
        }

        // Runs each statement of the text in turn: LINQ to SQL puts them on lines of their own.
        void Execute(BinaryWriter w, string sql, Dictionary<string, object> args, bool rpc)
        {
            // A batch is cut by a pattern rather than parsed, so a new statement starts only at a
            // semicolon or a line break followed by SELECT, INSERT, UPDATE or DELETE; SQL Server
            // parses the whole batch.
            string[] parts = Regex.Split(sql.Trim(), @"(?:;\s*|\r?\n)(?=(?:SELECT|INSERT|UPDATE|DELETE)\b)", RegexOptions.IgnoreCase);
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            for (int i = 0; i < parts.Length; i++)
            {
                ushort more = (ushort)(i < parts.Length - 1 || rpc ? 0x01 : 0);
                string part = parts[i].Trim().TrimEnd(';');
                try
                {
                    using (var cmd = new SqliteCommand(Rewrite(part), db, tx))
                    {
                        foreach (var a in args)
                            if (Regex.IsMatch(part, Regex.Escape(a.Key) + @"\b")) cmd.Parameters.AddWithValue(a.Key, a.Value);
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.FieldCount == 0)
                            {
                                // The client takes a row count only from a DONE whose command is no SELECT.
                                Done(w, done, (ushort)(more | 0x10), reader.RecordsAffected, 0xC5);
                                continue;
                            }
                            var rows = new List<object[]>();
                            while (reader.Read())
                            {
                                var row = new object[reader.FieldCount];
                                reader.GetValues(row);
                                for (int c = 0; c < row.Length; c++)
                                    if (row[c] is DateTime) row[c] = reader.GetString(c); // kept as written
                                rows.Add(row);
                            }
                            var types = new SqlType[reader.FieldCount];
                            for (int c = 0; c < types.Length; c++)
                                types[c] = ColumnType(reader.GetDataTypeName(c), rows, c);
                            WriteResult(w, reader, types, rows);
                            Done(w, done, (ushort)(more | 0x10), rows.Count);
                        }
                    }
                }
                catch (SqliteException ex)
                {
                    Error(w, ex.Message + " in: " + part);
                    Done(w, done, (ushort)(more | 0x02), 0);
                    Console.Error.WriteLine(ex.Message + " in: " + part);
                    break;
                }
            }
            if (rpc)
            {
                w.Write((byte)0x79);
                w.Write(0);
                Done(w, 0xFE, 0, 0);
            }
        }

        // The declared type of a column, or for a computed one (COUNT, the new identity) int or
        // nvarchar by its values.
        static SqlType ColumnType(string decl, List<object[]> rows, int c)
        {
            var t = SqlType.Parse(decl);
            // Only these names keep a wire type of their own; any other declared type, such as
            // bit, bigint or decimal, goes out as int or nvarchar(4000) by its values, whereas SQL
            // Server reports each column's real type.
            string[] known = { "int", "nvarchar", "varchar", "nchar", "char", "text", "image", "datetime", "date", "time" };
            if (Array.IndexOf(known, t.Name) >= 0) return t;
            bool numbers = rows.TrueForAll(row => row[c] is long || row[c] is DBNull);
            return new SqlType { Name = numbers ? "int" : "nvarchar", Size = 4000 };
        }

        static void WriteResult(BinaryWriter w, SqliteDataReader reader, SqlType[] types, List<object[]> rows)
        {
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                SqlType t = types[c];
                w.Write(0);
                w.Write((ushort)0x0009); // nullable, updatable unknown
                switch (t.Name)
                {
                    case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                    case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                    case "date": w.Write((byte)0x28); break;
                    case "time": w.Write((byte)0x29); w.Write((byte)7); break;
                    case "text": case "image":
                        w.Write((byte)(t.Name == "text" ? 0x23 : 0x22));
                        w.Write(int.MaxValue);
                        if (t.Name == "text") w.Write(Collation);
                        w.Write((byte)1); // the table name is not kept; any one part serves
                        w.Write((ushort)reader.GetName(c).Length);
                        w.Write(reader.GetName(c).ToCharArray());
                        break;
                    default:
                        bool wide = t.Name.StartsWith("n");
                        w.Write((byte)(t.Name == "nchar" ? 0xEF : t.Name == "char" ? 0xAF : wide ? 0xE7 : 0xA7));
                        w.Write((ushort)Math.Min(8000, t.Size * (wide ? 2 : 1)));
                        w.Write(Collation);
                        break;
                }
                w.Write(BVarChar(reader.GetName(c)));
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < types.Length; c++) WriteValue(w, types[c].Name, row[c]);
            }
        }

        static void WriteValue(BinaryWriter w, string type, object v)
        {
            if (v is DBNull)
            {
                // The character types mark null by a length of 0xFFFF, the others by a length of 0.
                if (type.EndsWith("char")) w.Write((ushort)0xFFFF); else w.Write((byte)0);
                return;
            }
            switch (type)
            {
                case "int":
                    w.Write((byte)4);
                    w.Write(Convert.ToInt32(v));
                    break;
                case "datetime":
                    DateTime d = DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                    w.Write((byte)8);
                    w.Write((int)(d.Date - Day0).TotalDays);
                    w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case "date":
                    w.Write((byte)3);
                    w.Write(BitConverter.GetBytes((int)(DateTime.Parse((string)v, CultureInfo.InvariantCulture) - DateTime.MinValue).TotalDays), 0, 3);
                    break;
                case "time":
                    w.Write((byte)5);
                    w.Write(BitConverter.GetBytes(TimeSpan.Parse((string)v, CultureInfo.InvariantCulture).Ticks), 0, 5);
                    break;
                case "text": case "image":
                    byte[] b = v as byte[] ?? Ansi.GetBytes(v.ToString());
                    w.Write((byte)16);
                    w.Write(new byte[16 + 8]); // text pointer and timestamp
                    w.Write(b.Length);
                    w.Write(b);
                    break;
                default:
                    byte[] s = (type.StartsWith("n") ? Encoding.Unicode : Ansi).GetBytes(v.ToString());
                    w.Write((ushort)s.Length);
                    w.Write(s);
                    break;
            }
        }

        static void Error(BinaryWriter w, string message)
        {
            var e = new MemoryStream();
            var b = new BinaryWriter(e, Encoding.Unicode);
            b.Write(50000);
            b.Write((byte)1);
            b.Write((byte)16);
            b.Write((ushort)message.Length);
            b.Write(message.ToCharArray());
            b.Write(BVarChar("stand-in"));
            b.Write((byte)0);
            b.Write(1);
            w.Write((byte)0xAA);
            w.Write((ushort)e.Length);
            w.Write(e.ToArray());
        }

        static void Done(BinaryWriter w, byte token, ushort status, long count, ushort command = 0xC1)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] now, byte[] old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + now.Length + old.Length));
            w.Write(type);
            w.Write(now);
            w.Write(old);
        }

        static byte[] BVarChar(string s)
        {
            var b = new byte[1 + s.Length * 2];
            b[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
            return b;
        }

        static byte[] Prefixed(byte[] data)
        {
            var b = new byte[data.Length + 1];
            b[0] = (byte)data.Length;
            data.CopyTo(b, 1);
            return b;
        }
    }
}
