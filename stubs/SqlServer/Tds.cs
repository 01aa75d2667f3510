// Stand-in for Microsoft SQL Server: the TDS 7.4 side (MS-TDS) of stubs/SqlServer. It reads the
// client's packets (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, transaction manager requests,
// Attention) and writes the reply tokens; Session runs every statement on PostgreSQL.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>A result column as sent in COLMETADATA.</summary>
    sealed class Col
    {
        public string Name;
        public Type Type;     // .NET type of the values; anything else is sent as text
        public int Scale;     // decimal
        public bool Max;      // string/bytes longer than 4000/8000
    }

    /// <summary>Where Session puts what a statement gives back: the TDS writer or the script loader.</summary>
    interface ISink
    {
        void Rows(Col[] cols, List<object[]> rows);
        void Done(ushort status, ushort curCmd, long count);
        void Error(int number, string message, byte severity = 16);
        void Info(string message);
        void EnvChange(byte type, byte[] newValue, byte[] oldValue);
        void EnvChange(byte type, string newValue, string oldValue);
    }

    /// <summary>Builds one reply message (a token stream) and sends it as TDS packets.</summary>
    sealed class TdsWriter : ISink
    {
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;
        int lastDone = -1;
        public bool InProc;   // statements of an RPC answer with DONEINPROC
        public TdsWriter() { w = new BinaryWriter(buf, Encoding.Unicode); }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        void BVarchar(string s) { s ??= ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarchar(string s) { s ??= ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void Rows(Col[] cols, List<object[]> rows)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Length);
            foreach (var c in cols)
            {
                w.Write(0u);            // user type
                // Every column is marked nullable whatever its source allows, while SQL Server
                // sets this flag from the column's actual nullability.
                w.Write((ushort)0x09);  // nullable, updatable unknown
                var t = c.Type;
                // Decimals always go out with precision 38 and every DateTime as the 8-byte
                // datetime type, whereas SQL Server sends each column's declared precision and its
                // real type, such as datetime2 or date.
                if (t == typeof(int)) { w.Write((byte)0x26); w.Write((byte)4); }
                else if (t == typeof(short)) { w.Write((byte)0x26); w.Write((byte)2); }
                else if (t == typeof(long)) { w.Write((byte)0x26); w.Write((byte)8); }
                else if (t == typeof(bool)) { w.Write((byte)0x68); w.Write((byte)1); }
                else if (t == typeof(double)) { w.Write((byte)0x6D); w.Write((byte)8); }
                else if (t == typeof(float)) { w.Write((byte)0x6D); w.Write((byte)4); }
                else if (t == typeof(decimal)) { w.Write((byte)0x6C); w.Write((byte)17); w.Write((byte)38); w.Write((byte)c.Scale); }
                else if (t == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
                else if (t == typeof(Guid)) { w.Write((byte)0x24); w.Write((byte)16); }
                else if (t == typeof(byte[])) { w.Write((byte)0xA5); w.Write((ushort)(c.Max ? 0xFFFF : 8000)); }
                else { w.Write((byte)0xE7); w.Write((ushort)(c.Max ? 0xFFFF : 8000)); w.Write(Collation); }
                BVarchar(c.Name);
            }
            foreach (var r in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < cols.Length; i++) Value(cols[i], r[i]);
            }
        }

        void Value(Col c, object v)
        {
            var t = c.Type;
            bool nul = v == null || v is DBNull;
            if (t == typeof(byte[]) || t == typeof(string))
            {
                byte[] b = nul ? null : v as byte[] ?? Encoding.Unicode.GetBytes(v.ToString());
                if (c.Max)
                {
                    if (b == null) { w.Write(ulong.MaxValue); return; }
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
                else if (b == null) w.Write((ushort)0xFFFF);
                else { w.Write((ushort)b.Length); w.Write(b); }
                return;
            }
            if (nul) { w.Write((byte)0); return; }
            if (t == typeof(int)) { w.Write((byte)4); w.Write((int)v); }
            else if (t == typeof(short)) { w.Write((byte)2); w.Write((short)v); }
            else if (t == typeof(long)) { w.Write((byte)8); w.Write((long)v); }
            else if (t == typeof(bool)) { w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); }
            else if (t == typeof(double)) { w.Write((byte)8); w.Write((double)v); }
            else if (t == typeof(float)) { w.Write((byte)4); w.Write((float)v); }
            else if (t == typeof(Guid)) { w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); }
            else if (t == typeof(DateTime))
            {
                var d = (DateTime)v;
                int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 25920000) { days++; ticks = 0; }
                w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
            }
            else if (t == typeof(decimal))
            {
                BigInteger n = Unscaled((decimal)v, c.Scale);
                w.Write((byte)17); w.Write(n.Sign < 0 ? (byte)0 : (byte)1);
                var mag = BigInteger.Abs(n).ToByteArray();
                var b16 = new byte[16];
                Array.Copy(mag, b16, Math.Min(16, mag.Length));
                w.Write(b16);
            }
        }

        /// <summary>The decimal as an integer of `scale` decimal places.</summary>
        public static BigInteger Unscaled(decimal d, int scale)
        {
            int[] bits = decimal.GetBits(d);
            var n = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]);
            int s = (bits[3] >> 16) & 0xFF;
            if (bits[3] < 0) n = -n;
            if (s < scale) n *= BigInteger.Pow(10, scale - s);
            else if (s > scale) n /= BigInteger.Pow(10, s - scale);
            return n;
        }

        public void Done(ushort status, ushort curCmd, long count)
        {
            lastDone = (int)buf.Position + 1;
            w.Write(InProc ? (byte)0xFF : (byte)0xFD);
            w.Write((ushort)(status | DoneMore)); w.Write(curCmd); w.Write(count);
        }

        /// <summary>Ends the message: the last DONE loses its MORE bit (or a final DONE/DONEPROC is added).</summary>
        public void Final(ushort status = 0, bool proc = false)
        {
            if (proc)
            {
                // RETURNSTATUS is always 0 and no RETURNVALUE tokens are written, unlike SQL
                // Server, which returns the procedure's status and the values of output
                // parameters.
                w.Write((byte)0x79); w.Write(0);    // RETURNSTATUS 0
                w.Write((byte)0xFE); w.Write(status); w.Write((ushort)0xE0); w.Write(0L);
                return;
            }
            if (lastDone < 0 || status != 0) { w.Write((byte)0xFD); w.Write(status); w.Write((ushort)0); w.Write(0L); return; }
            long pos = buf.Position;
            buf.Position = lastDone;
            var st = new byte[2]; buf.Read(st, 0, 2);
            buf.Position = lastDone;
            w.Write((ushort)(BitConverter.ToUInt16(st, 0) & ~DoneMore));
            buf.Position = pos;
        }

        public void Error(int number, string message, byte severity = 16) => Msg(0xAA, number, message, severity);
        public void Info(string message) => Msg(0xAB, 0, message, 0);

        void Msg(byte token, int number, string message, byte severity)
        {
            var body = new MemoryStream();
            var b = new BinaryWriter(body, Encoding.Unicode);
            message ??= "";
            if (message.Length > 4000) message = message.Substring(0, 4000);
            b.Write(number); b.Write((byte)1); b.Write(severity);
            b.Write((ushort)message.Length); b.Write(Encoding.Unicode.GetBytes(message));
            b.Write((byte)9); b.Write(Encoding.Unicode.GetBytes("127.0.0.1"));
            b.Write((byte)0); b.Write(1);
            w.Write(token); w.Write((ushort)body.Length); w.Write(body.ToArray());
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type); w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            w.Write((byte)0xE3); w.Write((ushort)(3 + n.Length + o.Length));
            w.Write(type); w.Write((byte)newValue.Length); w.Write(n); w.Write((byte)oldValue.Length); w.Write(o);
        }

        public void LoginAck()
        {
            string prog = "SQL Server stand-in on PostgreSQL";
            // The program name and version bytes are fixed here, whereas SQL Server reports its
            // own product name and build.
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarchar(prog); w.Write(new byte[] { 16, 0, 0, 0 });
        }

        public void Raw(byte[] b) => w.Write(b);

        public byte[] ToArray() { w.Flush(); return buf.ToArray(); }
    }

    /// <summary>One client connection: reads messages, answers them through a Session.</summary>
    sealed class TdsConnection
    {
        readonly Socket sock;
        readonly NetworkStream net;
        readonly Server server;
        Session session;
        int packetSize = 4096;
        byte packetId;
        readonly BlockingCollection<(byte type, byte status, byte[] data)> queue = new BlockingCollection<(byte, byte, byte[])>();

        public TdsConnection(Socket s, Server srv) { sock = s; net = new NetworkStream(s, true); server = srv; }

        public void Run()
        {
            var reader = new Thread(ReadLoop) { IsBackground = true };
            reader.Start();
            try
            {
                foreach (var m in queue.GetConsumingEnumerable())
                {
                    if (!Handle(m.type, m.status, m.data)) break;
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                try { sock.Close(); } catch { }
                session?.Dispose();
            }
        }

        /// <summary>Reads whole messages; an Attention cancels the running PostgreSQL query at once.</summary>
        void ReadLoop()
        {
            try
            {
                var hdr = new byte[8];
                while (true)
                {
                    var body = new MemoryStream();
                    byte type = 0, first = 0; bool start = true;
                    while (true)
                    {
                        ReadFull(hdr, 8);
                        int len = (hdr[2] << 8) | hdr[3];
                        var data = new byte[len - 8];
                        ReadFull(data, data.Length);
                        if (start) { type = hdr[0]; first = hdr[1]; start = false; }
                        body.Write(data, 0, data.Length);
                        if ((hdr[1] & 0x01) != 0) break;
                    }
                    if (type == 0x06) session?.Cancel();
                    queue.Add((type, first, body.ToArray()));
                }
            }
            catch { }
            finally
            {
                session?.Cancel();
                queue.CompleteAdding();
            }
        }

        void ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = net.Read(b, got, n - got);
                if (r <= 0) throw new EndOfStreamException();
                got += r;
            }
        }

        void Send(byte[] msg)
        {
            int max = packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, msg.Length - off);
                var p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(off + n >= msg.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                int spid = session?.Spid ?? 0;
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = ++packetId;
                Buffer.BlockCopy(msg, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < msg.Length);
        }

        bool Handle(byte type, byte status, byte[] d)
        {
            var w = new TdsWriter();
            switch (type)
            {
                case 0x12: Send(PreLoginReply()); return true;
                case 0x10: return Login(d);
                case 0x06:
                    session?.AttentionDone();
                    w.Done(TdsWriter.DoneAttn, 0, 0); w.Final(); Send(w.ToArray());
                    return true;
            }
            if (session == null) return false;
            bool reset = (status & 0x08) != 0;
            int pos = SkipAllHeaders(d);
            session.Begin(w);
            if (reset) session.Reset();
            try
            {
                Request(type, d, pos, w);
            }
            catch (SessionError e)
            {
                w.Error(e.Number, e.Message);
                w.Final(TdsWriter.DoneError);
            }
            if (!session.Attention) Send(w.ToArray());
            return !session.Closed;
        }

        void Request(byte type, byte[] d, int pos, TdsWriter w)
        {
            switch (type)
            {
                case 0x01:
                    session.RunBatch(Encoding.Unicode.GetString(d, pos, d.Length - pos), null);
                    w.Final(session.Attention ? TdsWriter.DoneAttn : (ushort)0);
                    break;
                case 0x03:
                    Rpc(d, pos, w);
                    break;
                case 0x0E:
                    Transaction(d, pos);
                    w.Final();
                    break;
                // Bulk load (type 0x07) and any other message type not listed ends here with an
                // error, while SQL Server accepts bulk load.
                default:
                    w.Error(0, "The SQL Server stand-in does not take TDS message type 0x" + type.ToString("X2") + ".");
                    w.Final(TdsWriter.DoneError);
                    break;
            }
        }

        static int SkipAllHeaders(byte[] d)
        {
            if (d.Length < 4) return 0;
            int total = BitConverter.ToInt32(d, 0);
            return total >= 4 && total <= d.Length && total < 1024 ? total : 0;
        }

        byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
            var opts = new List<(byte tok, byte[] data)>
            {
                (0, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int off = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                ms.WriteByte(o.tok); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte((byte)(o.data.Length >> 8)); ms.WriteByte((byte)o.data.Length);
                off += o.data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.data, 0, o.data.Length);
            return ms.ToArray();
        }

        static string Str(byte[] d, int at, bool password = false)
        {
            int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2);
            if (len == 0 || off + len * 2 > d.Length) return "";
            var b = new byte[len * 2];
            Array.Copy(d, off, b, 0, b.Length);
            if (password) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }

        bool Login(byte[] d)
        {
            int size = BitConverter.ToInt32(d, 8);
            string host = Str(d, 36), user = Str(d, 40), app = Str(d, 48), db = Str(d, 68);
            var w = new TdsWriter();
            try
            {
                session = new Session(server, db, user, host, app);
            }
            catch (SessionError e)
            {
                w.Error(e.Number, e.Message, 14);
                w.Final(TdsWriter.DoneError);
                Send(w.ToArray());
                return false;
            }
            if (size >= 512 && size <= 32767) packetSize = size;
            w.EnvChange(1, session.Db, "master");
            w.Info("Changed database context to '" + session.Db + "'.");
            w.EnvChange(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Final();
            Send(w.ToArray());
            return true;
        }

        void Transaction(byte[] d, int pos)
        {
            int req = BitConverter.ToUInt16(d, pos); pos += 2;
            string name = "";
            switch (req)
            {
                case 5: // begin: isolation level, name
                    byte iso = d[pos++];
                    if (pos < d.Length) name = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2);
                    session.BeginTran(iso);
                    break;
                case 7: // commit: name, flags (begin a new one)
                case 8: // rollback
                    if (pos < d.Length) { name = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2); pos += 1 + d[pos] * 2; }
                    bool again = pos < d.Length && (d[pos] & 1) != 0;
                    byte iso2 = again && pos + 1 < d.Length ? d[pos + 1] : (byte)0;
                    if (req == 7) session.CommitTran(); else session.RollbackTran(name);
                    if (again) session.BeginTran(iso2);
                    break;
                case 9: // save
                    if (pos < d.Length) name = Encoding.Unicode.GetString(d, pos + 1, d[pos] * 2);
                    session.RunBatch("SAVE TRANSACTION [" + name.Replace("]", "]]") + "]", null);
                    break;
                default:
                    // DTC requests, such as getting the DTC address or propagating or promoting a
                    // transaction, are refused here, whereas SQL Server serves them.
                    session.Sink.Error(8509, "Distributed transactions are not available in the SQL Server stand-in.");
                    break;
            }
        }

        void Rpc(byte[] d, int pos, TdsWriter w)
        {
            var r = new RpcReader(d, pos);
            string proc; int procId = 0;
            int nameLen = r.U16();
            // Only procedure ID 10 is known here. Other well-known IDs, such as those of
            // sp_prepare or sp_execute, become a name starting with # and are run as EXEC, whereas
            // SQL Server runs them as the built-in procedures.
            if (nameLen == 0xFFFF) { procId = r.U16(); proc = procId == 10 ? "sp_executesql" : "#" + procId; }
            else proc = r.Chars(nameLen);
            r.U16(); // option flags
            var ps = new List<(string name, object value, bool output)>();
            while (!r.End && r.Peek != 0x80 && r.Peek != 0xFF)
            {
                string pname = r.Chars(r.U8());
                byte flags = r.U8();
                ps.Add((pname, r.Value(), (flags & 1) != 0));
            }
            w.InProc = true;
            if (string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0)
            {
                var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The second parameter, the parameter definition string, is skipped, so declared
                // types are not checked or applied as SQL Server would.
                for (int i = 2; i < ps.Count; i++) vars[ps[i].name] = ps[i].value;
                session.RunBatch(ps[0].value as string ?? "", vars);
            }
            else
            {
                // A stored procedure called by name: run it as EXEC with positional arguments.
                var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Parameter names and output flags are dropped and arguments are bound by
                // position, while SQL Server binds named RPC arguments by name.
                var sb = new StringBuilder("EXEC [" + proc.Replace("]", "]]") + "]");
                for (int i = 0; i < ps.Count; i++) { vars["@rpc" + i] = ps[i].value; sb.Append(i == 0 ? " " : ", ").Append("@rpc" + i); }
                session.RunBatch(sb.ToString(), vars);
            }
            w.InProc = false;
            w.Final(session.Attention ? TdsWriter.DoneAttn : (ushort)0, true);
        }
    }

    /// <summary>Reads RPC parameter values (TYPE_INFO + value) of MS-TDS 2.2.5.</summary>
    sealed class RpcReader
    {
        readonly byte[] d; int p;
        public RpcReader(byte[] data, int pos) { d = data; p = pos; }
        public bool End => p >= d.Length;
        public byte Peek => d[p];
        public byte U8() => d[p++];
        public int U16() { int v = BitConverter.ToUInt16(d, p); p += 2; return v; }
        int I32() { int v = BitConverter.ToInt32(d, p); p += 4; return v; }
        byte[] Take(int n) { var b = new byte[n]; Array.Copy(d, p, b, 0, n); p += n; return b; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2; return s; }

        public object Value()
        {
            byte t = U8();
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: return (int)U8();
                case 0x32: return U8() != 0;
                case 0x34: return (int)BitConverter.ToInt16(Take(2), 0);
                case 0x38: return I32();
                case 0x7F: return BitConverter.ToInt64(Take(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Take(4), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3D: return DateTimeValue(Take(8));
                case 0x3A: { var b = Take(4); return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)); }
                case 0x3C: return Money(Take(8));
                case 0x7A: return BitConverter.ToInt32(Take(4), 0) / 10000m;
            }
            if (t == 0x26 || t == 0x68 || t == 0x6D || t == 0x6E || t == 0x6F || t == 0x24)
            {
                U8();
                int n = U8();
                if (n == 0) return null;
                var b = Take(n);
                switch (t)
                {
                    case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                    case 0x68: return b[0] != 0;
                    case 0x6D: return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    case 0x6E: return n == 4 ? BitConverter.ToInt32(b, 0) / 10000m : Money(b);
                    case 0x6F: return n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)) : DateTimeValue(b);
                    default: return new Guid(b);
                }
            }
            if (t == 0x6A || t == 0x6C || t == 0x37 || t == 0x3F)
            {
                U8(); U8(); int scale = U8();
                int n = U8();
                if (n == 0) return null;
                var b = Take(n);
                var mag = new byte[n];   // sign byte dropped, a zero on top keeps it positive
                Array.Copy(b, 1, mag, 0, n - 1);
                var v = new BigInteger(mag);
                decimal dv = (decimal)v / (decimal)Math.Pow(10, scale);
                return b[0] == 0 ? -dv : dv;
            }
            if (t == 0x28 || t == 0x29 || t == 0x2A || t == 0x2B)
            {
                int scale = t == 0x28 ? 0 : U8();
                int n = U8();
                if (n == 0) return null;
                var b = Take(n);
                long time = 0; int tl = n - (t == 0x28 ? 3 : t == 0x2B ? 5 : 3);
                if (t != 0x28) for (int i = tl - 1; i >= 0; i--) time = (time << 8) | b[i];
                int days = b[tl] | (b[tl + 1] << 8) | (b[tl + 2] << 16);
                var ts = TimeSpan.FromTicks(time * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return ts;
                var dt = new DateTime(1, 1, 1).AddDays(days).Add(ts);
                // The offset bytes of a datetimeoffset are ignored and the UTC value is turned
                // into this process's local time, so the client's offset is lost, whereas SQL
                // Server keeps it.
                return t == 0x2B ? dt.ToLocalTime() : dt;
            }
            if (t == 0xA5 || t == 0xA7 || t == 0xAD || t == 0xAF || t == 0xE7 || t == 0xEF)
            {
                int max = U16();
                bool chars = t != 0xA5 && t != 0xAD;
                if (chars) p += 5;
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
                if (b == null) return null;
                if (!chars) return b;
                // varchar bytes are read as Latin-1 whatever collation came with them, whereas SQL
                // Server decodes them with the collation's code page.
                return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            if (t == 0x22 || t == 0x23 || t == 0x63)
            {
                I32();
                if (t != 0x22) p += 5;
                int n = I32();
                if (n < 0) return null;
                var b = Take(n);
                return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : (object)Encoding.Latin1.GetString(b);
            }
            if (t == 0xF1)
            {
                if (U8() != 0) { Chars(U8()); Chars(U8()); Chars(U16()); }
                var b = Plp();
                return b == null ? null : Encoding.Unicode.GetString(b);
            }
            throw new SessionError(8016, "The SQL Server stand-in does not take RPC parameters of TDS type 0x" + t.ToString("X2") + ".");
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Take(8), 0);
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = I32();
                if (n == 0) break;
                ms.Write(d, p, n); p += n;
            }
            return ms.ToArray();
        }

        static DateTime DateTimeValue(byte[] b) =>
            new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));

        static decimal Money(byte[] b) => (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
    }
}
