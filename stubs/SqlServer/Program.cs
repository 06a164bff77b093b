// Stand-in for Microsoft SQL Server, used only to run and test this site (not a product): a small
// TDS 7.4 server on 127.0.0.1:1433 that hands every statement to PostgreSQL through Npgsql and sends
// the rows back. It covers exactly what the site's System.Data.SqlClient calls send.
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

static class Program
{
    public static string PgBase;

    static void Main()
    {
        // Statements are sent as written (positional $n parameters, one statement per command).
        AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);
        PgBase = Environment.GetEnvironmentVariable("AIS_PG") is { Length: > 0 } pg ? pg
            : "Host=127.0.0.1;Port=5432;Username=ais;Password=ais";
        int port = 1433;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL: {Redact(PgBase)}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    static string Redact(string cs) =>
        System.Text.RegularExpressions.Regex.Replace(cs, @"(?i)(password|pwd)=[^;]*", "$1=***");
}

/// <summary>One client connection: reads TDS messages, answers them, owns one PostgreSQL connection.</summary>
sealed class Session
{
    readonly TcpClient client;
    readonly NetworkStream net;
    readonly Tds w;
    NpgsqlConnection db;
    string database = "";
    bool fmtOnly, browse;

    public Session(TcpClient c) { client = c; net = c.GetStream(); w = new Tds(net); }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] data))
            {
                if ((status & 0x18) != 0) fmtOnly = browse = false; // sp_reset_connection
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(data)) return; break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    // An attention message is only read once the request before it has been
                    // answered, because a session handles one message at a time, so a running
                    // statement is never cancelled; SQL Server stops the running batch.
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); w.Send(true); break; // attention ack
                    // Other message types, such as bulk load or transaction manager requests, get
                    // an error here, where SQL Server would carry them out.
                    default:
                        w.Error($"TDS message type 0x{type:X2} is not supported by this stand-in.");
                        w.Done(0xFD, 0x02, 0, 0); w.Send(true); break;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection failed: " + e); }
        finally { db?.Dispose(); client.Dispose(); }
    }

    /// <summary>Joins the packets of one message (until the end-of-message status bit).</summary>
    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        type = status = 0; data = null;
        var ms = new MemoryStream();
        var h = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!ReadExact(h, 8)) return false;
            if (first) { type = h[0]; status = h[1]; }
            var body = new byte[((h[2] << 8) | h[3]) - 8];
            if (!ReadExact(body, body.Length)) return false;
            ms.Write(body);
            if ((h[1] & 0x01) != 0) break;
        }
        data = ms.ToArray();
        return true;
    }

    bool ReadExact(byte[] b, int n)
    {
        for (int got = 0; got < n;)
        {
            int r = net.Read(b, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    /// <summary>
    /// Encryption is always declined, so a client that requires encryption cannot connect, while
    /// SQL Server can negotiate TLS.
    /// </summary>
    void PreLogin()
    {
        // Options VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS (off), then the terminator.
        byte[][] opts = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.B((byte)i); w.U16BE(off); w.U16BE(opts[i].Length);
            off += opts[i].Length;
        }
        w.B(0xFF);
        foreach (var o in opts) w.Raw(o);
        w.Send(true);
    }

    bool Login(byte[] d)
    {
        // The login's user name and password are never read, so any credentials are accepted; SQL
        // Server checks them and refuses the login when they do not match.
        int size = BitConverter.ToInt32(d, 8);
        string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), 2 * BitConverter.ToUInt16(d, at + 2));
        database = Str(68);
        if (database == "") database = new NpgsqlConnectionStringBuilder(Program.PgBase).Database ?? "postgres";
        try { Open(); }
        catch (Exception e)
        {
            w.Error($"Cannot open database \"{database}\" requested by the login. {e.Message}", 4060, 11);
            w.Done(0xFD, 0x02, 0, 0); w.Send(true);
            return false;
        }
        w.EnvChange(1, w.BVar(database), w.BVar("master"));
        w.EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        int packet = size < 512 ? 4096 : Math.Min(size, 32767);
        w.EnvChange(4, w.BVar(packet.ToString()), w.BVar("4096"));
        int at = w.Begin(0xAD);
        w.B(1); w.Raw(new byte[] { 0x74, 0, 0, 4 }); w.Raw(w.BVar("Microsoft SQL Server")); w.Raw(new byte[] { 12, 0, 0x07, 0xD0 });
        w.End(at);
        w.Done(0xFD, 0, 0, 0);
        w.Send(true);
        w.PacketSize = packet;
        return true;
    }

    void Open()
    {
        if (db != null && db.State == ConnectionState.Open) return;
        db?.Dispose();
        var cs = new NpgsqlConnectionStringBuilder(Program.PgBase) { Database = database.ToLowerInvariant() };
        db = new NpgsqlConnection(cs.ConnectionString);
        db.Open();
    }

    static int SkipHeaders(byte[] d) => (int)BitConverter.ToUInt32(d, 0);

    void Batch(byte[] d)
    {
        int p = SkipHeaders(d);
        string text = Encoding.Unicode.GetString(d, p, d.Length - p);
        try { RunText(text, new List<string>(), new List<object>(), false); }
        catch (Exception e) when (e is not IOException and not SocketException)
        {
            w.Error(Message(e)); w.Done(0xFD, 0x02, 0, 0);
        }
        w.Send(true);
    }

    void Rpc(byte[] d)
    {
        var r = new Reader(d, SkipHeaders(d));
        try
        {
            int len = r.U16();
            // Of the special procedure IDs only 10 is recognised; any other, such as sp_prepexec,
            // becomes "?", which no PostgreSQL function matches, while SQL Server runs it.
            string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(len);
            r.U16(); // option flags
            bool execSql = proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            var names = new List<string>();
            var values = new List<object>();
            while (r.More && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
            {
                string name = r.Str(r.B());
                bool useDefault = (r.B() & 0x02) != 0; // status: DEFAULT (a parameter whose Value is null)
                object value = r.Value();
                if (useDefault && !execSql) continue; // the function's own default applies
                names.Add(name);
                values.Add(value);
            }
            if (execSql)
            {
                if (values.Count == 0 || values[0] is not string stmt) throw new TSqlException("sp_executesql needs @stmt.");
                int skip = Math.Min(values.Count, 2);
                RunText(stmt, names.Skip(skip).ToList(), values.Skip(skip).ToList(), true);
            }
            else
            {
                // A procedure becomes the PostgreSQL function of the same (lower-case) name, called with named arguments.
                string fn = proc.Split('.')[^1].Trim('[', ']', '"').ToLowerInvariant();
                var args = names.Select((n, i) => Quote(n.TrimStart('@').ToLowerInvariant()) + " => $" + (i + 1));
                Exec(new Stmt { Sql = $"select * from {Quote(fn)}({string.Join(", ", args)})", CurCmd = 0xC1 }, values, true, false);
            }
            // The return status is always 0, whatever the function returned; SQL Server sends the
            // procedure's own RETURN value.
            w.B(0x79); w.I32(0); // RETURNSTATUS
            w.Done(0xFE, 0, 0, 0);
        }
        catch (Exception e) when (e is not IOException and not SocketException)
        {
            w.Error(Message(e)); w.Done(0xFE, 0x02, 0, 0);
        }
        w.Send(true);
    }

    static string Message(Exception e)
    {
        return e is PostgresException pe ? pe.MessageText : e.Message;
    }

    static string Quote(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";

    /// <summary>Runs a batch (or sp_executesql text) statement by statement; SET options change the session.</summary>
    void RunText(string text, List<string> names, List<object> values, bool inProc)
    {
        var stmts = TSql.Translate(text, names);
        int last = stmts.FindLastIndex(s => s.Option == null);
        Exception failed = null;
        for (int i = 0; i < stmts.Count; i++)
        {
            var s = stmts[i];
            if (s.Option == "fmtonly") fmtOnly = s.On;
            else if (s.Option == "no_browsetable") browse = s.On;
            else if (s.Option == null && failed == null)
            {
                // After an error the rest is skipped, except SET options (SqlClient's trailing resets).
                try { Exec(s, values, inProc, i != last); }
                catch (Exception e) when (e is not IOException and not SocketException) { failed = e; }
            }
        }
        if (failed != null) throw failed;
        if (last < 0 && !inProc) w.Done(0xFD, 0, 0, 0);
    }

    /// <summary>Runs one PostgreSQL statement; sends COLMETADATA (+TABNAME/COLINFO in browse mode), ROWs and DONE.</summary>
    void Exec(Stmt s, List<object> values, bool inProc, bool more)
    {
        Open();
        using var cmd = new NpgsqlCommand(s.Sql, db);
        int used = 0; // bind $1..$n up to the highest one the statement uses
        for (int k = values.Count; k > 0 && used == 0; k--)
            if (s.Sql.Contains("$" + k)) used = k;
        for (int k = 0; k < used; k++) cmd.Parameters.Add(Param(values[k]));
        var behavior = (fmtOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default) | (browse ? CommandBehavior.KeyInfo : 0);
        long rows = 0;
        bool set;
        int affected;
        using (var r = cmd.ExecuteReader(behavior))
        {
            set = r.FieldCount > 0;
            if (set)
            {
                var kinds = w.ColMetadata(r);
                if (browse) w.BrowseInfo(r);
                if (!fmtOnly)
                    while (r.Read())
                    {
                        w.Row(r, kinds);
                        rows++;
                        if (w.Length > 8 * w.PacketSize) w.Send(false);
                    }
            }
            while (r.NextResult()) { }
            r.Close();
            affected = r.RecordsAffected;
        }
        long count = set ? rows : affected;
        int status = (more || inProc ? 0x01 : 0) | (count >= 0 && !fmtOnly ? 0x10 : 0);
        w.Done(inProc ? (byte)0xFF : (byte)0xFD, status, s.CurCmd, Math.Max(count, 0));
    }

    static NpgsqlParameter Param(object v) => v switch
    {
        null => new NpgsqlParameter { Value = DBNull.Value, NpgsqlDbType = NpgsqlDbType.Unknown },
        string str => new NpgsqlParameter { Value = str, NpgsqlDbType = NpgsqlDbType.Unknown }, // typed by its use, like a literal
        _ => new NpgsqlParameter { Value = v },
    };
}

/// <summary>Reads RPC parameters: names, TYPE_INFO and values of the types the site sends (nvarchar, bit, int).</summary>
sealed class Reader
{
    readonly byte[] d;
    public int Pos;
    public Reader(byte[] data, int pos) { d = data; Pos = pos; }
    public bool More => Pos < d.Length;
    public byte B() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Bytes(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }

    /// <summary>
    /// Only these four parameter types are read; any other, such as datetime or decimal, ends the
    /// request with an error, though SQL Server accepts them as parameters.
    /// </summary>
    public object Value()
    {
        byte t = B();
        switch (t)
        {
            case 0x26: case 0x68: // INTN, BITN: max length, then length + value
            {
                B();
                int n = B();
                if (n == 0) return null;
                var b = Bytes(n);
                return t == 0x68 ? b[0] != 0 : n switch { 1 => (int)b[0], 2 => (int)BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => (object)BitConverter.ToInt64(b) };
            }
            case 0xE7: case 0xEF: // NVARCHAR, NCHAR
            {
                int max = U16();
                Pos += 5; // collation
                byte[] raw;
                if (max == 0xFFFF) raw = Plp();
                else { int len = U16(); raw = len == 0xFFFF ? null : Bytes(len); }
                return raw == null ? null : Encoding.Unicode.GetString(raw);
            }
            default: throw new NotSupportedException($"Parameter type 0x{t:X2} is not supported by this stand-in.");
        }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = BitConverter.ToInt32(d, Pos)) != 0;) { Pos += 4; ms.Write(d, Pos, n); Pos += n; }
        Pos += 4;
        return ms.ToArray();
    }
}
