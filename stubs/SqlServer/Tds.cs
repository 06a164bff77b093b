// Stand-in for Microsoft SQL Server, used only to run and test this site (not a product): this file
// writes the TDS response tokens (results from PostgreSQL) and splits them into packets.
using System.Globalization;
using System.Text;
using Npgsql;

sealed class Tds
{
    const byte Str = 0, Int4 = 1, Int8 = 2, Bit = 3, Float = 4;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General, code page 1252

    readonly Stream net;
    readonly MemoryStream buf = new();
    byte packetId = 1;
    public int PacketSize = 4096;

    public Tds(Stream s) { net = s; }
    public long Length => buf.Length;

    public void B(byte b) => buf.WriteByte(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void U16BE(int v) { B((byte)(v >> 8)); B((byte)v); }
    public void I32(int v) => Raw(BitConverter.GetBytes(v));
    public void I64(long v) => Raw(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => buf.Write(b);

    /// <summary>B_VARCHAR: a length byte (in characters) and UCS-2 text.</summary>
    public byte[] BVar(string s)
    {
        if (s.Length > 255) s = s.Substring(0, 255);
        var b = new byte[1 + 2 * s.Length];
        b[0] = (byte)s.Length;
        Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
        return b;
    }

    /// <summary>Starts a token with a 2-byte length; End fills the length in.</summary>
    public int Begin(byte token) { B(token); int at = (int)buf.Length; U16(0); return at; }
    public void End(int at)
    {
        int len = (int)buf.Length - at - 2;
        var a = buf.GetBuffer();
        a[at] = (byte)len; a[at + 1] = (byte)(len >> 8);
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        int at = Begin(0xE3); B(type); Raw(newValue); Raw(oldValue); End(at);
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(byte token, int status, ushort curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); I64(count);
    }

    public void Error(string msg, int number = 50000, byte cls = 16)
    {
        if (msg.Length > 4000) msg = msg.Substring(0, 4000);
        int at = Begin(0xAA);
        I32(number); B(1); B(cls);
        U16(msg.Length); Raw(Encoding.Unicode.GetBytes(msg));
        Raw(BVar("AIS")); Raw(BVar("")); I32(1);
        End(at);
    }

    /// <summary>
    /// Sends the buffered tokens as TDS packets of the negotiated size. Not final: only whole
    /// packets go out and the rest waits; final: the last packet carries end-of-message.
    /// </summary>
    public void Send(bool final)
    {
        var a = buf.GetBuffer();
        int len = (int)buf.Length, pos = 0, max = PacketSize - 8;
        var h = new byte[8];
        while (true)
        {
            int n = Math.Min(max, len - pos);
            bool last = pos + n == len;
            if (last && !final) break;
            h[0] = 0x04; h[1] = (byte)(last ? 1 : 0); h[2] = (byte)((n + 8) >> 8); h[3] = (byte)(n + 8);
            h[4] = 0; h[5] = 0x34; h[6] = packetId++; h[7] = 0;
            net.Write(h); net.Write(a, pos, n);
            pos += n;
            if (last) break;
        }
        var rest = a.AsSpan(pos, len - pos).ToArray();
        buf.SetLength(0);
        buf.Write(rest);
        if (final) net.Flush();
    }

    /// <summary>COLMETADATA: text as NVARCHAR(MAX), integers as INTN, bool as BITN, numbers as FLTN(8).</summary>
    public byte[] ColMetadata(NpgsqlDataReader r)
    {
        int n = r.FieldCount;
        var kinds = new byte[n];
        B(0x81); U16(n);
        for (int i = 0; i < n; i++)
        {
            Type t;
            try { t = r.GetFieldType(i); } catch (Exception) { t = typeof(string); }
            kinds[i] = t == typeof(int) || t == typeof(short) || t == typeof(byte) ? Int4
                : t == typeof(long) ? Int8 : t == typeof(bool) ? Bit
                : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? Float : Str;
            I32(0); U16(0x0009); // user type; flags: nullable, updatable
            switch (kinds[i])
            {
                case Str: B(0xE7); U16(0xFFFF); Raw(Collation); break;
                case Int4: B(0x26); B(4); break;
                case Int8: B(0x26); B(8); break;
                case Bit: B(0x68); B(1); break;
                default: B(0x6D); B(8); break;
            }
            Raw(BVar(r.GetName(i)));
        }
        return kinds;
    }

    public void Row(NpgsqlDataReader r, byte[] kinds)
    {
        B(0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            object v = r.IsDBNull(i) ? null : r.GetValue(i);
            switch (kinds[i])
            {
                case Str:
                    if (v == null) { I64(-1); break; }
                    var b = Encoding.Unicode.GetBytes(v switch
                    {
                        string s => s,
                        DateOnly date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        DateTime dt => dt.ToString("yyyy-MM-dd HH:mm:ss.FFF", CultureInfo.InvariantCulture).TrimEnd('.'),
                        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
                    });
                    I64(b.Length); // PLP: total length, one chunk, terminator
                    if (b.Length > 0) { I32(b.Length); Raw(b); }
                    I32(0);
                    break;
                case Int4: if (v == null) B(0); else { B(4); I32(Convert.ToInt32(v)); } break;
                case Int8: if (v == null) B(0); else { B(8); I64(Convert.ToInt64(v)); } break;
                case Bit: if (v == null) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
                default: if (v == null) B(0); else { B(8); Raw(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            }
        }
    }

    /// <summary>
    /// Browse mode (SET NO_BROWSETABLE ON): TABNAME and COLINFO give each column's base table and
    /// name, which SqlCommandBuilder needs to generate its INSERT.
    /// </summary>
    public void BrowseInfo(NpgsqlDataReader r)
    {
        var cols = r.GetColumnSchema();
        var tables = new List<string>();
        var num = new int[cols.Count];
        for (int i = 0; i < cols.Count; i++)
        {
            string t = cols[i].BaseTableName;
            if (string.IsNullOrEmpty(t) || string.IsNullOrEmpty(cols[i].BaseColumnName)) continue;
            if (!tables.Contains(t)) tables.Add(t);
            num[i] = tables.IndexOf(t) + 1;
        }
        int at = Begin(0xA4);
        foreach (var t in tables) { B(1); U16(t.Length); Raw(Encoding.Unicode.GetBytes(t)); }
        End(at);
        at = Begin(0xA5);
        for (int i = 0; i < cols.Count; i++)
        {
            string baseName = cols[i].BaseColumnName;
            bool different = num[i] > 0 && baseName != cols[i].ColumnName;
            B((byte)(i + 1)); B((byte)num[i]);
            B((byte)((num[i] == 0 ? 0x04 : 0) | (cols[i].IsKey == true ? 0x08 : 0) | (different ? 0x20 : 0)));
            if (different) Raw(BVar(baseName));
        }
        End(at);
    }
}
