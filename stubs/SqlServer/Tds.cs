// Stand-in for Microsoft SQL Server, used because SQL Server can't be had on this machine.
// One client connection: TDS packets in (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql,
// transaction manager, attention), TDS tokens out. The answers come from Engine (SQLite).
using System.Net.Sockets;
using System.Numerics;
using System.Text;

sealed class Session(TcpClient client, string dataDir)
{
    static int spids = 50;
    // Chinese_PRC_CI_AS: LCID 0x0804, case/kana/width-insensitive, Windows collation (sort id 0).
    internal static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    readonly NetworkStream net = client.GetStream();
    readonly int spid = Interlocked.Increment(ref spids);
    Engine db;
    int packetSize = 4096;
    byte packetId;
    long tranId, nextTran = 1;

    public void Run()
    {
        try
        {
            while (Read() is var (type, status, msg) && msg != null) Handle(type, status, msg);
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { db?.Dispose(); client.Close(); }
    }

    (byte, byte, byte[]) Read()
    {
        var body = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!Fill(h)) return (0, 0, null);
            var part = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(part)) return (0, 0, null);
            if (first) { type = h[0]; status = h[1]; }
            body.Write(part);
            if ((h[1] & 1) != 0) return (type, status, body.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send(byte[] payload)
    {
        int off = 0;
        do
        {
            int n = Math.Min(packetSize - 8, payload.Length - off);
            var pk = new byte[n + 8];
            pk[0] = 4; // tabular result
            pk[1] = (byte)(off + n >= payload.Length ? 1 : 0); // end of message
            pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8);
            pk[4] = (byte)(spid >> 8); pk[5] = (byte)spid;
            pk[6] = ++packetId;
            Buffer.BlockCopy(payload, off, pk, 8, n);
            net.Write(pk);
            off += n;
        } while (off < payload.Length);
    }

    void Handle(byte type, byte status, byte[] m)
    {
        var w = new Tds();
        int newPacketSize = 0;
        try
        {
            if ((status & 0x18) != 0 && db != null) // reset connection (pooled connection reused)
            {
                // On a reset only an open transaction is rolled back. Temp tables and other
                // session state live on in the same Engine, while SQL Server clears them.
                if ((status & 0x08) != 0 && db.InTran) db.Exec("ROLLBACK");
                w.Env(18, [], []);
            }
            switch (type)
            {
                case 0x12: Send(Prelogin()); return;
                case 0x10: newPacketSize = Login(m, w); break;
                case 0x01: { int p = BitConverter.ToInt32(m, 0); Results(w, Encoding.Unicode.GetString(m, p, m.Length - p), null, false); break; }
                case 0x03: Rpc(m, w); break;
                case 0x0E: Tran(m, w); break;
                case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: requests run to the end, so just acknowledge
                default: throw new DbError(50000, $"TDS packet type {type} is not supported by the stand-in.");
            }
        }
        catch (Exception e) { w.Error((e as DbError)?.Number ?? 50000, e.Message); w.Done(0xFD, 2, 0, 0); }
        Send(w.ToArray());
        if (newPacketSize > 0) packetSize = newPacketSize;
    }

    static byte[] Prelogin()
    {
        // VERSION 11.0 (SQL Server 2012), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, MARS = off
        (byte id, byte[] v)[] opts = { (0, new byte[] { 11, 0, 0, 0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (id, v) in opts)
        {
            ms.Write([id, (byte)(off >> 8), (byte)off, 0, (byte)v.Length]);
            off += v.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, v) in opts) ms.Write(v);
        return ms.ToArray();
    }

    int Login(byte[] m, Tds w)
    {
        string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        string name = Field(68); // ibDatabase/cchDatabase; user and password are not checked
        if (name == "") name = "master";
        try { db = new Engine(dataDir, name); }
        catch (Exception e) { throw new DbError(4060, $"Cannot open database \"{name}\" requested by the login. {e.Message}"); }
        int size = BitConverter.ToInt32(m, 8);
        size = size == 0 ? 4096 : Math.Clamp(size, 512, 32767);
        w.Env(1, name, "master");
        w.Env(7, Collation, []);
        w.Env(2, "us_english", "");
        w.LoginAck();
        w.Env(4, size.ToString(), packetSize.ToString());
        w.Done(0xFD, 0, 0, 0);
        return size;
    }

    void Results(Tds w, string sql, Dictionary<string, object> prm, bool rpc)
    {
        var list = new List<Result>();
        DbError err = null;
        try { db.Run(sql, prm, list.Add); }
        catch (Exception e) { err = e as DbError ?? new DbError(50000, e.Message); }
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        for (int i = 0; i < list.Count; i++)
        {
            var r = list[i];
            int more = rpc || err != null || i < list.Count - 1 ? 1 : 0;
            if (r.Cols != null)
            {
                w.ColMetadata(r.Cols);
                foreach (var row in r.Rows) w.Row(r.Cols, row);
                w.Done(done, more | 0x10, 0xC1, r.Rows.Count);
            }
            else w.Done(done, more | (r.Count >= 0 ? 0x10 : 0), r.Count >= 0 ? 0xC3 : 0, Math.Max(r.Count, 0));
        }
        if (err != null) w.Error(err.Number, err.Message);
        if (rpc) { w.ReturnStatus(err == null ? 0 : -6); w.Done(0xFE, err == null ? 0 : 2, 0, 0); }
        else if (err != null) w.Done(0xFD, 2, 0, 0);
        else if (list.Count == 0) w.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] m, Tds w)
    {
        var r = new Rd(m) { P = BitConverter.ToInt32(m, 0) };
        while (r.P < m.Length)
        {
            int n = r.U16();
            string proc = n == 0xFFFF ? null : r.Str(n);
            int id = n == 0xFFFF ? r.U16() : 0;
            r.U16(); // option flags
            var vals = new List<(string name, object value)>();
            while (r.P < m.Length && m[r.P] < 0x80)
            {
                string name = r.Str(r.U8());
                r.U8(); // status flags (output parameters are not used by the project)
                vals.Add((name, r.Value()));
            }
            if (r.P < m.Length) r.P++; // batch separator
            if (id == 10 || proc != null && proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var prm = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The statement and its parameter declaration string are skipped. Each value keeps
                // the type the client sent rather than being converted to the declared type as SQL
                // Server does.
                foreach (var (name, value) in vals.Skip(2)) prm[name] = value;
                Results(w, vals.Count > 0 ? vals[0].value as string ?? "" : "", prm, true);
            }
            else { w.Error(2812, $"Could not find stored procedure '{proc ?? "#" + id}'."); w.Done(0xFE, 2, 0, 0); }
        }
    }

    void Tran(byte[] m, Tds w)
    {
        var r = new Rd(m) { P = BitConverter.ToInt32(m, 0) };
        switch (r.U16())
        {
            case 5: // begin
                // The isolation level and name in the request are not read. A begin inside an open
                // transaction fails in SQLite, whereas SQL Server would nest it.
                db.Exec("BEGIN IMMEDIATE");
                tranId = nextTran++;
                w.Env(8, BitConverter.GetBytes(tranId), []);
                break;
            case 7: // commit
                db.Exec("COMMIT");
                w.Env(9, [], BitConverter.GetBytes(tranId));
                break;
            case 8: // rollback
                if (db.InTran) db.Exec("ROLLBACK");
                w.Env(10, [], BitConverter.GetBytes(tranId));
                break;
            default: throw new DbError(50000, "This transaction request is not supported by the stand-in.");
        }
        w.Done(0xFD, 0, 0, 0);
    }
}

// Token writer (little-endian, TDS 7.4).
sealed class Tds
{
    readonly MemoryStream ms = new();
    readonly BinaryWriter w;
    public Tds() => w = new BinaryWriter(ms);
    public byte[] ToArray() { w.Flush(); return ms.ToArray(); }
    static byte[] U(string s) => Encoding.Unicode.GetBytes(s);
    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(U(s)); }

    public void Env(byte type, string nv, string ov) => Env(type, U(nv), U(ov), 2);
    public void Env(byte type, byte[] nv, byte[] ov, int unit = 1)
    {
        w.Write((byte)0xE3); w.Write((ushort)(3 + nv.Length + ov.Length)); w.Write(type);
        w.Write((byte)(nv.Length / unit)); w.Write(nv); w.Write((byte)(ov.Length / unit)); w.Write(ov);
    }

    public void LoginAck()
    {
        var name = U("SQL Server stand-in (SQLite)");
        w.Write((byte)0xAD); w.Write((ushort)(10 + name.Length));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); // T-SQL, TDS 7.4
        w.Write((byte)(name.Length / 2)); w.Write(name);
        w.Write(new byte[] { 11, 0, 0, 0 });
    }

    public void Done(byte token, int status, int cmd, long count)
    {
        w.Write(token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(count);
    }

    public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }

    public void Error(int number, string msg)
    {
        var m = U(msg.Length > 4000 ? msg[..4000] : msg);
        var srv = U("stand-in");
        w.Write((byte)0xAA); w.Write((ushort)(14 + m.Length + srv.Length));
        // Every error is sent with state 1, severity 16 and a fixed source position of 1, whatever
        // SQL Server would report for that error.
        w.Write(number); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)(m.Length / 2)); w.Write(m);
        w.Write((byte)(srv.Length / 2)); w.Write(srv);
        w.Write((byte)0); w.Write(1);
    }

    public void ColMetadata(Col[] cols)
    {
        w.Write((byte)0x81); w.Write((ushort)cols.Length);
        foreach (var c in cols)
        {
            // Every column is flagged nullable and none as identity, whatever the real column is,
            // unlike SQL Server's metadata.
            w.Write(0); w.Write((ushort)1); // user type, flags: nullable
            switch (c.Kind)
            {
                case K.TinyInt or K.SmallInt or K.Int or K.BigInt: w.Write((byte)0x26); w.Write((byte)Size(c.Kind)); break;
                case K.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case K.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Prec); w.Write(c.Scale); break;
                case K.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case K.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                // Date, smalldatetime and datetime2 columns are all sent as 8-byte datetime, so
                // they lose their own type and any precision finer than 1/300 second.
                case K.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                // Binary columns always go out as varbinary(max), with no declared length.
                case K.Binary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                // Every text column goes out as nvarchar with the one fixed collation, including
                // varchar, char, text and xml columns, which SQL Server sends with their own
                // types.
                default: w.Write((byte)0xE7); w.Write((ushort)(c.Len < 0 ? 0xFFFF : c.Len * 2)); w.Write(Session.Collation); break;
            }
            BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
    }

    static int Size(K k) => k switch { K.TinyInt => 1, K.SmallInt => 2, K.Int => 4, _ => 8 };

    public void Row(Col[] cols, object[] row)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < cols.Length; i++) Value(cols[i], row[i]);
    }

    void Value(Col c, object v)
    {
        if (c.Kind is K.Text or K.Binary)
        {
            var b = v == null ? null : v as byte[] ?? U((string)v);
            if (c.Len >= 0) { w.Write((ushort)(b?.Length ?? 0xFFFF)); if (b != null) w.Write(b); }
            else if (b == null) w.Write(ulong.MaxValue); // PLP NULL
            else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
            return;
        }
        if (v == null) { w.Write((byte)0); return; }
        switch (c.Kind)
        {
            case K.TinyInt: w.Write((byte)1); w.Write((byte)v); break;
            case K.SmallInt: w.Write((byte)2); w.Write((short)v); break;
            case K.Int: w.Write((byte)4); w.Write((int)v); break;
            case K.BigInt: w.Write((byte)8); w.Write((long)v); break;
            case K.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
            case K.Float: w.Write((byte)8); w.Write((double)v); break;
            case K.Real: w.Write((byte)4); w.Write((float)(double)v); break;
            case K.DateTime:
                var d = (DateTime)v;
                int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                long t = (long)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0); // 1/300 s
                if (t >= 300L * 86400) { days++; t = 0; }
                w.Write((byte)8); w.Write(days); w.Write((int)t);
                break;
            case K.Decimal:
                var m = (decimal)v;
                var mant = new BigInteger(Math.Abs(m) * (decimal)BigInteger.Pow(10, c.Scale)).ToByteArray();
                var buf = new byte[16];
                Array.Copy(mant, buf, Math.Min(16, mant.Length));
                w.Write((byte)17); w.Write((byte)(m < 0 ? 0 : 1)); w.Write(buf);
                break;
        }
    }
}

// Reader of request payloads, incl. RPC parameter TYPE_INFO + value.
sealed class Rd(byte[] b)
{
    public int P;
    public byte U8() => b[P++];
    public int U16() { P += 2; return BitConverter.ToUInt16(b, P - 2); }
    public int I32() { P += 4; return BitConverter.ToInt32(b, P - 4); }
    public long I64() { P += 8; return BitConverter.ToInt64(b, P - 8); }
    public byte[] Take(int n) { var r = b.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    static readonly DateTime Epoch1900 = new(1900, 1, 1);
    static DateTime SqlDateTime(byte[] d) =>
        Epoch1900.AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (100000 / 3.0)));
    static decimal Money(byte[] d) => ((long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4)) / 10000m;
    static long Le(byte[] d, int at, int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | d[at + i]; return v; }
    /// <summary>
    /// Any collation other than LCID 0x0804 is decoded with code page 1252, whatever code page SQL
    /// Server would use for it.
    /// </summary>
    static Encoding Enc(int lcid) => Encoding.GetEncoding((lcid & 0xFFFFF) == 0x0804 ? 936 : 1252);

    byte[] Plp()
    {
        if ((ulong)I64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Take(n));
        return ms.ToArray();
    }

    public object Value()
    {
        byte t = U8();
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: return (long)U8();
            case 0x32: return U8() != 0;
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x3C: return Money(Take(8));
            case 0x7A: return I32() / 10000m;
            case 0x3D: return SqlDateTime(Take(8));
            case 0x3A: { var d = Take(4); return Epoch1900.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2)); }
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                U8();
                int n = U8();
                if (n == 0) return null;
                var d = Take(n);
                return t switch
                {
                    0x26 => (object)(n == 1 ? d[0] : n == 2 ? BitConverter.ToInt16(d) : n == 4 ? BitConverter.ToInt32(d) : BitConverter.ToInt64(d)),
                    0x68 => d[0] != 0,
                    0x6D => n == 4 ? BitConverter.ToSingle(d) : BitConverter.ToDouble(d),
                    0x6E => n == 4 ? BitConverter.ToInt32(d) / 10000m : Money(d),
                    0x6F => n == 4 ? Epoch1900.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2)) : SqlDateTime(d),
                    _ => new Guid(d).ToString(),
                };
            }
            case 0x6A: case 0x6C:
            {
                U8(); U8();
                byte scale = U8();
                int n = U8();
                if (n == 0) return null;
                var d = Take(n);
                var m = new byte[16];
                Array.Copy(d, 1, m, 0, n - 1);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), d[0] == 0, scale);
            }
            case 0x28: case 0x29: case 0x2A: case 0x2B: // date, time, datetime2, datetimeoffset
            {
                int scale = t == 0x28 ? 0 : U8();
                int n = U8();
                if (n == 0) return null;
                var d = Take(n);
                int tl = t == 0x28 ? 0 : scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long ticks = Le(d, 0, tl) * (long)Math.Pow(10, 7 - scale);
                // A time parameter is passed on as its text form rather than as a time value.
                if (t == 0x29) return new TimeSpan(ticks).ToString();
                // For datetimeoffset the trailing offset bytes are not read, so the value is the
                // stored UTC date and time without its offset.
                return new DateTime(1, 1, 1).AddDays(Le(d, tl, 3)).AddTicks(ticks);
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
            {
                int max = U16();
                bool chars = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                int lcid = 0;
                if (chars) { lcid = I32(); U8(); }
                byte[] d;
                if (max == 0xFFFF) d = Plp();
                else { int n = U16(); d = n == 0xFFFF ? null : Take(n); }
                if (d == null || !chars) return d;
                return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(d) : Enc(lcid).GetString(d);
            }
            case 0x22: case 0x23: case 0x63: // image, text, ntext
            {
                I32();
                int lcid = 0;
                if (t != 0x22) { lcid = I32(); U8(); }
                int n = I32();
                if (n == -1) return null;
                var d = Take(n);
                return t == 0x63 ? Encoding.Unicode.GetString(d) : t == 0x23 ? Enc(lcid).GetString(d) : d;
            }
            case 0xF1: // xml
            {
                if (U8() != 0) { Take(U8() * 2); Take(U8() * 2); Take(U16() * 2); }
                var d = Plp();
                return d == null ? null : Encoding.Unicode.GetString(d);
            }
            default: throw new DbError(8016, $"Parameter of TDS type 0x{t:X2} is not supported by the stand-in.");
        }
    }
}
