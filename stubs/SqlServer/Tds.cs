// Stand-in for SQL Server (part of stubs/SqlServer): the TDS 7.4 side, as Mono's SqlClient speaks it
// (PRELOGIN without encryption, LOGIN7, SQL batches, RPC, transaction requests, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class Session
    {
        readonly NetworkStream net;
        readonly Engine engine;
        readonly object gate;
        MemoryStream outBuf = new MemoryStream();
        bool inProc;
        int packetSize = 4096;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public Session(TcpClient client, SqliteConnection db, object gate)
        {
            net = client.GetStream();
            this.gate = gate;
            engine = new Engine(db);
            engine.OnResult = WriteResult;
            engine.OnCount = (kind, n) => Done(inProc ? 0xFF : 0xFD, 0x11, kind == "INSERT" ? 0xC3 : kind == "DELETE" ? 0xC4 : 0xC5, n);
        }

        public void Run()
        {
            while (true)
            {
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null) return;
                lock (gate)
                {
                    try
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(); break;
                            // The LOGIN7 body is never read, so any user name and password is
                            // accepted and the requested database, language and packet size are
                            // ignored. SQL Server authenticates the login and can refuse it.
                            case 0x10: LoginAck(); break;
                            case 0x01: SqlBatch(msg); break;
                            case 0x03: Rpc(msg); break;
                            case 0x0E: Transaction(msg); break;
                            case 0x06: Done(0xFD, 0x20, 0, 0); Send(0x04); break;
                            default: Error(new SqlError("Unsupported request " + type)); Done(0xFD, 0x02, 0, 0); Send(0x04); break;
                        }
                    }
                    catch (IOException) { return; }
                }
            }
        }

        byte[] ReadMessage(out byte type)
        {
            var body = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] h = ReadN(8);
                if (h == null) return null;
                type = h[0];
                int len = (h[2] << 8) | h[3];
                byte[] data = ReadN(len - 8);
                if (data == null) return null;
                body.Write(data, 0, data.Length);
                if ((h[1] & 0x08) != 0) engine.FmtOnly = engine.Browse = false;
                if ((h[1] & 0x01) != 0) return body.ToArray();
            }
        }

        byte[] ReadN(int n)
        {
            var b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r;
                try { r = net.Read(b, got, n - got); } catch (IOException) { return null; }
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        void Send(byte type)
        {
            byte[] data = outBuf.ToArray();
            outBuf = new MemoryStream();
            int max = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var h = new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 };
                net.Write(h, 0, 8);
                net.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            net.Flush();
        }

        // ---- token writers ----
        void B(byte b) { outBuf.WriteByte(b); }
        void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
        void U32(uint v) { outBuf.Write(BitConverter.GetBytes(v), 0, 4); }
        void U64(ulong v) { outBuf.Write(BitConverter.GetBytes(v), 0, 8); }
        void Bytes(byte[] b) { outBuf.Write(b, 0, b.Length); }
        void BVar(string s) { s = s ?? ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void USVar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        void Token(byte token, Action body)
        {
            var saved = outBuf;
            outBuf = new MemoryStream();
            body();
            byte[] b = outBuf.ToArray();
            outBuf = saved;
            B(token);
            U16(b.Length);
            Bytes(b);
        }

        void EnvChange(byte type, string nv, string ov) { Token(0xE3, () => { B(type); BVar(nv); BVar(ov); }); }

        void Done(int token, int status, int curcmd, long count)
        {
            B((byte)token);
            U16(status);
            U16(curcmd);
            U64((ulong)count);
        }

        void Error(SqlError e)
        {
            Token(0xAA, () =>
            {
                U32((uint)e.Number);
                B(1);
                B(16);
                USVar(e.Message);
                BVar("CRM");
                BVar("");
                U32(1);
            });
        }

        void PreLogin()
        {
            var data = new List<byte[]> { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Count * 5 + 1;
            for (int i = 0; i < data.Count; i++)
            {
                B((byte)i);
                B((byte)(off >> 8)); B((byte)off);
                B((byte)(data[i].Length >> 8)); B((byte)data[i].Length);
                off += data[i].Length;
            }
            B(0xFF);
            foreach (var d in data) Bytes(d);
            Send(0x04);
        }

        void LoginAck()
        {
            EnvChange(1, "CRM", "master");
            Token(0xE3, () => { B(7); B(5); Bytes(Collation); B(0); });
            EnvChange(2, "us_english", "");
            Token(0xAD, () =>
            {
                B(1);
                Bytes(new byte[] { 0x74, 0, 0, 0x04 });
                BVar("Microsoft SQL Server");
                Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            // The packet size is fixed at 8000 whatever the client requested, where SQL Server
            // negotiates it from the value the client sends in LOGIN7.
            EnvChange(4, "8000", "4096");
            packetSize = 8000;
            Done(0xFD, 0, 0, 0);
            Send(0x04);
        }

        static int SkipHeaders(byte[] m) { return BitConverter.ToInt32(m, 0); }

        void SqlBatch(byte[] msg)
        {
            int h = SkipHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, h, msg.Length - h);
            inProc = false;
            try
            {
                engine.Batch(sql);
                Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                // A non-SqlError exception, for example one raised by SQLite, is sent with its own
                // message text, line breaks flattened, and error number 50000. Clients therefore
                // see SQLite wording, not SQL Server's error numbers.
                Error(e as SqlError ?? new SqlError(Clean(e.Message)));
                Done(0xFD, 0x02, 0, 0);
            }
            Send(0x04);
        }

        static string Clean(string m) { return m.Replace("\r", " ").Replace("\n", " "); }

        void Transaction(byte[] msg)
        {
            int h = SkipHeaders(msg);
            int req = BitConverter.ToUInt16(msg, h);
            var desc = new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 };
            try
            {
                // Only begin, commit and rollback requests act, each run as a plain SQLite
                // statement. Other transaction manager requests, such as savepoints, get an empty
                // DONE, and the transaction descriptor is always the same fixed value. SQL Server
                // acts on each request type and issues a distinct descriptor per transaction.
                if (req == 5) { Exec("BEGIN"); Token(0xE3, () => { B(8); B(8); Bytes(desc); B(0); }); }
                else if (req == 7) { Exec("COMMIT"); Token(0xE3, () => { B(9); B(0); B(8); Bytes(desc); }); }
                else if (req == 8) { Exec("ROLLBACK"); Token(0xE3, () => { B(10); B(0); B(8); Bytes(desc); }); }
                Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Error(new SqlError(Clean(e.Message))); Done(0xFD, 0x02, 0, 0); }
            Send(0x04);
        }

        void Exec(string sql) { using (var c = new SqliteCommand(sql, engine.Db)) c.ExecuteNonQuery(); }

        // ---- RPC ----
        class Param { public string Name, RawName; public bool Output; public object Value; public byte Type; public byte[] TypeInfo; }

        void Rpc(byte[] m)
        {
            int p = SkipHeaders(m);
            int nameLen = BitConverter.ToUInt16(m, p);
            p += 2;
            string name;
            if (nameLen == 0xFFFF)
            {
                int id = BitConverter.ToUInt16(m, p);
                p += 2;
                name = id == 10 ? "sp_executesql" : "sp_" + id;
            }
            else { name = Encoding.Unicode.GetString(m, p, nameLen * 2); p += nameLen * 2; }
            p += 2;
            var ps = new List<Param>();
            while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
            {
                var q = new Param();
                int nl = m[p++];
                q.RawName = Encoding.Unicode.GetString(m, p, nl * 2);
                q.Name = q.RawName.ToLowerInvariant();
                p += nl * 2;
                q.Output = (m[p++] & 1) != 0;
                q.Value = ReadValue(m, ref p, q);
                ps.Add(q);
            }
            inProc = true;
            try
            {
                var args = ps.Select(a => Tuple.Create(a.Name == "" ? null : a.Name, a.Value, a.Output)).ToList();
                var outs = new Dictionary<string, object>();
                object ret = engine.Call(name, args, outs);
                Done(0xFF, 0x10, 0xE0, 0);
                B(0x79);
                U32((uint)Convert.ToInt32(ret));
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].Output) continue;
                    object v;
                    outs.TryGetValue(ps[i].Name == "" ? "#" + i : ps[i].Name, out v);
                    B(0xAC);
                    U16(i);
                    BVar(ps[i].RawName);
                    B(1);
                    U32(0);
                    U16(0);
                    if (ps[i].Type == 0xA7 || ps[i].Type == 0xAF || ps[i].Type == 0xEF)
                    {
                        // text goes back as nvarchar, so no code page can lose it
                        ps[i].Type = 0xE7;
                        ps[i].TypeInfo = new byte[] { 0xE7, 0x40, 0x1F }.Concat(Collation).ToArray();
                    }
                    Bytes(ps[i].TypeInfo);
                    WriteParamValue(ps[i], v);
                }
                Done(0xFE, 0, 0xE0, 0);
            }
            catch (Exception e)
            {
                Error(e as SqlError ?? new SqlError(Clean(e.Message)));
                Done(0xFE, 0x02, 0xE0, 0);
            }
            inProc = false;
            Send(0x04);
        }

        object ReadValue(byte[] m, ref int p, Param q)
        {
            int start = p;
            byte t = m[p++];
            q.Type = t;
            object v;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E:
                    {
                        p++;
                        q.TypeInfo = Slice(m, start, p);
                        int len = m[p++];
                        v = len == 0 ? null : Fixed(t, m, p, len);
                        p += len;
                        return v;
                    }
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3E: case 0x3B: case 0x3D:
                    {
                        int len = t == 0x30 || t == 0x32 ? 1 : t == 0x34 ? 2 : t == 0x38 || t == 0x3B ? 4 : 8;
                        q.TypeInfo = Slice(m, start, p);
                        v = Fixed(t, m, p, len);
                        p += len;
                        return v;
                    }
                case 0x6A: case 0x6C:
                    {
                        p++;
                        int scale = m[p + 1];
                        p += 2;
                        q.TypeInfo = Slice(m, start, p);
                        int len = m[p++];
                        if (len == 0) return null;
                        bool pos = m[p] == 1;
                        var mag = new byte[len];
                        Array.Copy(m, p + 1, mag, 0, len - 1);
                        p += len;
                        decimal d = (decimal)new BigInteger(mag) / (decimal)Math.Pow(10, scale);
                        return pos ? d : -d;
                    }
                case 0x28:
                    {
                        q.TypeInfo = Slice(m, start, p);
                        int len = m[p++];
                        if (len == 0) return null;
                        int days = m[p] | (m[p + 1] << 8) | (m[p + 2] << 16);
                        p += 3;
                        return new DateTime(1, 1, 1).AddDays(days);
                    }
                case 0x2A:
                    {
                        int scale = m[p++];
                        q.TypeInfo = Slice(m, start, p);
                        int len = m[p++];
                        if (len == 0) return null;
                        int tl = len - 3;
                        var tb = new byte[8];
                        Array.Copy(m, p, tb, 0, tl);
                        long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale);
                        int days = m[p + tl] | (m[p + tl + 1] << 8) | (m[p + tl + 2] << 16);
                        p += len;
                        return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = BitConverter.ToUInt16(m, p);
                        p += 2;
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) p += 5;
                        q.TypeInfo = Slice(m, start, p);
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, p);
                            p += 8;
                            if (total == ulong.MaxValue) return null;
                            var ms = new MemoryStream();
                            while (true)
                            {
                                int cl = BitConverter.ToInt32(m, p);
                                p += 4;
                                if (cl == 0) break;
                                ms.Write(m, p, cl);
                                p += cl;
                            }
                            data = ms.ToArray();
                        }
                        else
                        {
                            int len = BitConverter.ToUInt16(m, p);
                            p += 2;
                            if (len == 0xFFFF) return null;
                            data = Slice(m, p, p + len);
                            p += len;
                        }
                        if (!text) return data;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Default.GetString(data);
                    }
                default:
                    throw new SqlError("Unsupported parameter type 0x" + t.ToString("X2"));
            }
        }

        static byte[] Slice(byte[] m, int s, int e) { var r = new byte[e - s]; Array.Copy(m, s, r, 0, e - s); return r; }

        static object Fixed(byte t, byte[] m, int p, int len)
        {
            switch (t)
            {
                case 0x68: case 0x32: return m[p] != 0;
                case 0x6D: case 0x3E: case 0x3B: return len == 4 ? BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
                case 0x6F: case 0x3D:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, p)).AddMinutes(BitConverter.ToUInt16(m, p + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p + 4) * 10 / 3.0));
                case 0x6E:
                    if (len == 4) return BitConverter.ToInt32(m, p) / 10000m;
                    return ((long)BitConverter.ToInt32(m, p) << 32 | BitConverter.ToUInt32(m, p + 4)) / 10000m;
                default:
                    return len == 1 ? m[p] : len == 2 ? BitConverter.ToInt16(m, p) : len == 4 ? BitConverter.ToInt32(m, p) : (object)BitConverter.ToInt64(m, p);
            }
        }

        void WriteParamValue(Param q, object v)
        {
            byte t = q.Type;
            var rs = new ResultSet();
            switch (t)
            {
                case 0x26: case 0x38: case 0x30: case 0x34: case 0x7F:
                    {
                        int len = q.TypeInfo.Length > 1 ? q.TypeInfo[1] : 4;
                        if (v == null) { B(0); return; }
                        long l = Convert.ToInt64(v);
                        B((byte)len);
                        Bytes(BitConverter.GetBytes(l).Take(len).ToArray());
                        return;
                    }
                case 0x68: if (v == null) B(0); else { B(1); B((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); } return;
                case 0x6D: if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } return;
                case 0x6F: if (v == null) B(0); else { B(8); DateValue(Dates.Parse(v).Value); } return;
                case 0x6A: case 0x6C: if (v == null) B(0); else DecValue(Convert.ToDecimal(v), q.TypeInfo[3]); return;
                default:
                    {
                        byte[] data = v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        if (BitConverter.ToUInt16(q.TypeInfo, 1) == 0xFFFF) Plp(data);
                        else if (data == null) U16(0xFFFF);
                        else { U16(data.Length); Bytes(data); }
                        return;
                    }
            }
        }

        // ---- result sets ----
        void WriteResult(ResultSet rs)
        {
            int n = rs.Names.Length;
            // strings go as nvarchar(4000) unless a value is longer (then nvarchar(max)): a max column can't be a key
            bool[] plp = new bool[n];
            for (int i = 0; i < n; i++) plp[i] = rs.Types[i] == "bin" || (rs.Types[i] == "str" && rs.Rows.Any(r => r[i] is string && ((string)r[i]).Length > 4000));
            B(0x81);
            U16(n);
            // Each column is described with one of a few wire types chosen from the result's type
            // tag. Text always goes as nvarchar with one fixed collation, and decimals always at
            // precision 38, whatever the table declares. SQL Server sends each column's declared
            // type, length, precision and collation.
            for (int i = 0; i < n; i++)
            {
                U32(0);
                U16(0x09);
                switch (rs.Types[i])
                {
                    case "int": B(0x26); B(4); break;
                    case "bigint": B(0x26); B(8); break;
                    case "bit": B(0x68); B(1); break;
                    case "dec": B(0x6A); B(17); B(38); B((byte)rs.Scales[i]); break;
                    case "float": B(0x6D); B(8); break;
                    case "date": B(0x6F); B(8); break;
                    case "bin": B(0xA5); U16(0xFFFF); break;
                    default: B(0xE7); U16(plp[i] ? 0xFFFF : 8000); Bytes(Collation); break;
                }
                BVar(rs.Names[i]);
            }
            if (rs.Table != null)
            {
                Token(0xA4, () => { B(1); USVar(rs.Table); });
                Token(0xA5, () =>
                {
                    for (int i = 0; i < n; i++) { B((byte)(i + 1)); B(1); B((byte)(rs.Keys.Contains(rs.Names[i]) ? 0x08 : 0)); }
                });
            }
            foreach (object[] row in rs.Rows)
            {
                B(0xD1);
                for (int i = 0; i < n; i++)
                {
                    object v = row[i];
                    switch (rs.Types[i])
                    {
                        case "int": if (v == null) B(0); else { B(4); Bytes(BitConverter.GetBytes((int)v)); } break;
                        case "bigint": if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes((long)v)); } break;
                        case "bit": if (v == null) B(0); else { B(1); B((byte)((bool)v ? 1 : 0)); } break;
                        case "dec": if (v == null) B(0); else DecValue((decimal)v, rs.Scales[i]); break;
                        case "float": if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes((double)v)); } break;
                        case "date": if (v == null) B(0); else { B(8); DateValue((DateTime)v); } break;
                        case "bin": Plp((byte[])v); break;
                        default:
                            byte[] text = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                            if (plp[i]) Plp(text);
                            else if (text == null) U16(0xFFFF);
                            else { U16(text.Length); Bytes(text); }
                            break;
                    }
                }
            }
            Done(inProc ? 0xFF : 0xFD, 0x11, 0xC1, rs.Rows.Count);
        }

        void Plp(byte[] data)
        {
            if (data == null) { U64(ulong.MaxValue); return; }
            U64((ulong)data.Length);
            if (data.Length > 0) { U32((uint)data.Length); Bytes(data); }
            U32(0);
        }

        void DecValue(decimal d, int scale)
        {
            B(17);
            B((byte)(d < 0 ? 0 : 1));
            BigInteger x = new BigInteger(Math.Round(Math.Abs(d) * (decimal)Math.Pow(10, scale)));
            byte[] mag = x.ToByteArray();
            var b = new byte[16];
            Array.Copy(mag, b, Math.Min(16, mag.Length));
            Bytes(b);
        }

        void DateValue(DateTime d)
        {
            var basis = new DateTime(1900, 1, 1);
            int days = (int)(d.Date - basis).TotalDays;
            uint ticks = (uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
            U32((uint)days);
            U32(ticks);
        }
    }
}
