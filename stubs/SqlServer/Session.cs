// Stand-in for SQL Server (for the project's own tests and runs): one client's TDS session, whose
// every statement, procedure call and transaction runs on its own MariaDB connection.
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn;

sealed class Session
{
    const int Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const int More = 0x01, Failed = 0x02, Count = 0x10, Attention = 0x20;
    const int CmdSelect = 0xC1, CmdDml = 0xC3;

    readonly TcpClient tcp;
    readonly Stream net;
    readonly TdsOut o;
    readonly string myConnectionString;
    MySqlConnection my;
    string loginDb = "", currentDb = "";
    long tranSeq;
    byte[] tran;
    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);

    public Session(TcpClient client, string mariaDb)
    {
        tcp = client;
        net = client.GetStream();
        o = new TdsOut(net);
        myConnectionString = mariaDb;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] data))
            {
                var r = new Rd(data);
                if (type == 0x12) { PreLogin(); continue; }
                if (type == 0x10) { if (!Login(r)) return; continue; }
                // Messages are read only between requests, so an attention cancels nothing and is
                // just acknowledged; SQL Server stops the running request.
                if (type == 0x06) { o.Done(Done, Attention, 0, 0); o.Flush(); continue; }
                if (my == null) return;
                if ((status & 0x18) != 0) Reset((status & 0x08) != 0);
                switch (type)
                {
                    case 0x01: Batch(r); break;
                    case 0x03: Rpc(r); break;
                    case 0x0E: TransactionRequest(r); break;
                    default: o.Error(50000, 16, $"TDS message type 0x{type:X2} is not supported"); o.Done(Done, Failed, 0, 0); break;
                }
                o.Flush();
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally
        {
            my?.Dispose();
            tcp.Close();
        }
    }

    bool ReadExact(byte[] b, int len)
    {
        for (int got = 0; got < len;)
        {
            int n = net.Read(b, got, len - got);
            if (n <= 0) return false;
            got += n;
        }
        return true;
    }

    /// <summary>One client message: its packets up to the one marked end of message.</summary>
    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        type = status = 0;
        data = null;
        var ms = new MemoryStream();
        var h = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!ReadExact(h, 8)) return false;
            int len = (h[2] << 8 | h[3]) - 8;
            var body = new byte[Math.Max(len, 0)];
            if (!ReadExact(body, body.Length)) return false;
            ms.Write(body);
            if (first) { type = h[0]; status = h[1]; }
            if ((h[1] & 1) != 0) break;
        }
        data = ms.ToArray();
        return true;
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS, then the terminator.
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 4 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            o.B(ids[i]); o.B(off >> 8); o.B(off); o.B(0); o.B(opts[i].Length);
            off += opts[i].Length;
        }
        o.B(0xFF);
        foreach (var x in opts) o.Bytes(x);
        o.Flush();
    }

    bool Login(Rd r)
    {
        var b = r.B;
        int packetSize = BitConverter.ToInt32(b, 8);
        string Field(int at) => Encoding.Unicode.GetString(b, BitConverter.ToUInt16(b, at), BitConverter.ToUInt16(b, at + 2) * 2);
        // Only the packet size and the database are read from the login record: the user name and
        // password are never checked, unlike SQL Server.
        string db = Field(68);
        try
        {
            var csb = new MySqlConnectionStringBuilder(myConnectionString);
            if (db.Length > 0) csb.Database = db;
            my = new MySqlConnection(csb.ConnectionString);
            my.Open();
            loginDb = currentDb = my.Database ?? "";
        }
        catch (Exception e)
        {
            my?.Dispose();
            my = null;
            // 18456 (login failed): the client would retry 4060 after ten seconds, as a passing fault.
            o.Error(18456, 14, $"Cannot open database \"{db}\" requested by the login. {e.Message}");
            o.Done(Done, Failed, 0, 0);
            o.Flush();
            return false;
        }
        int agreed = packetSize is >= 512 and <= 32767 ? packetSize : 4096;
        o.EnvChange(1, loginDb, "master");
        o.EnvChange(7, Col.Collation, Array.Empty<byte>());
        o.EnvChange(2, "us_english", "");
        const string prog = "Microsoft SQL Server";
        // The versions sent are fixed, whatever MariaDB server is behind.
        o.B(0xAD); o.U16(1 + 4 + 1 + prog.Length * 2 + 4);
        o.B(1); o.Bytes(new byte[] { 0x74, 0, 0, 0x04 }); o.BVarChar(prog); o.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        o.EnvChange(4, agreed.ToString(), "4096");
        o.Done(Done, 0, 0, 0);
        o.Flush();
        o.PacketSize = agreed;
        return true;
    }

    void Exec(string sql)
    {
        using var c = new MySqlCommand(sql, my);
        c.ExecuteNonQuery();
    }

    /// <summary>
    /// A pooled connection handed to a new user: what it left open is rolled back, and it is back
    /// in its login database (opened anew if MariaDB went away meanwhile).
    /// </summary>
    void Reset(bool rollback)
    {
        if (!my.Ping())
        {
            my.Close();
            my.Open();
        }
        // Only the transaction and the database are reset; session options and temporary tables
        // are left as they were, where SQL Server clears them.
        if (rollback)
        {
            try { Exec("ROLLBACK"); } catch (MySqlException) { }
            tran = null;
            savepoints.Clear();
        }
        if (loginDb.Length > 0) my.ChangeDatabase(loginDb);
        currentDb = loginDb;
        o.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());
    }

    void Fail(Exception e, int token)
    {
        if (e is not MySqlException) Console.Error.WriteLine("request: " + e.Message);
        o.Error(e is MySqlException me ? me.Number : 50000, 16, e.Message);
        o.Done(token, Failed, 0, 0);
    }

    /// <summary>Runs a command and sends every result set; gives the count of rows changed, or -1.</summary>
    long Run(MySqlCommand cmd, bool inProc)
    {
        using var rd = cmd.ExecuteReader();
        do
        {
            if (rd.FieldCount == 0) continue;
            var schema = rd.GetColumnSchema();
            var cols = schema.Select(ColumnOf).ToArray();
            o.ColMetadata(cols);
            var vals = new object[cols.Length];
            long rows = 0;
            while (rd.Read())
            {
                for (int i = 0; i < cols.Length; i++)
                    vals[i] = rd.IsDBNull(i) ? null : cols[i].T == 0x6A && schema[i].DataType == typeof(decimal) ? rd.GetMySqlDecimal(i).ToString() : rd.GetValue(i);
                o.B(0xD1);
                for (int i = 0; i < cols.Length; i++) cols[i].WriteValue(o, vals[i]);
                rows++;
                o.MaybeFlush();
            }
            o.Done(inProc ? DoneInProc : Done, More | Count, CmdSelect, rows);
        } while (rd.NextResult());
        return rd.RecordsAffected;
    }

    static Col ColumnOf(System.Data.Common.DbColumn c)
    {
        var t = c is MySqlDbColumn m ? m.ProviderType : MySqlDbType.VarChar;
        long size = c.ColumnSize ?? 0;
        Col col = t switch
        {
            MySqlDbType.Bool => Col.Bit(),
            MySqlDbType.Bit => size == 1 ? Col.Bit() : Col.Int(8),
            MySqlDbType.UByte => Col.Int(1),
            MySqlDbType.Byte or MySqlDbType.Int16 or MySqlDbType.Year => Col.Int(2),
            MySqlDbType.UInt16 or MySqlDbType.Int24 or MySqlDbType.UInt24 or MySqlDbType.Int32 => Col.Int(4),
            MySqlDbType.UInt32 or MySqlDbType.Int64 => Col.Int(8),
            MySqlDbType.UInt64 => Col.Dec(20, 0),
            MySqlDbType.Decimal or MySqlDbType.NewDecimal => Col.Dec(c.NumericPrecision ?? 38, c.NumericScale ?? 0),
            MySqlDbType.Float => Col.Float(4),
            MySqlDbType.Double => Col.Float(8),
            MySqlDbType.Date or MySqlDbType.Newdate => Col.Date(),
            MySqlDbType.DateTime or MySqlDbType.Timestamp => Col.DateTime(),
            MySqlDbType.Time => Col.Time(),
            MySqlDbType.Blob or MySqlDbType.TinyBlob or MySqlDbType.MediumBlob or MySqlDbType.LongBlob
                or MySqlDbType.Binary or MySqlDbType.VarBinary or MySqlDbType.Geometry => Col.VarBinary(size),
            _ => Col.NVarChar(size),
        };
        col.Name = c.ColumnName ?? "";
        return col;
    }

    void Batch(Rd r)
    {
        r.SkipAllHeaders();
        string sql = r.Ucs(r.Left / 2);
        try
        {
            string text = TSql.Translate(sql, _ => null);
            long n = -1;
            if (!string.IsNullOrWhiteSpace(text))
            {
                using var cmd = new MySqlCommand(text, my);
                n = Run(cmd, false);
                // Only a batch that is wholly one USE is reported as a database change; SQL Server
                // reports a USE anywhere in a batch.
                var use = Regex.Match(text, @"^\s*use\s+`?([^`;\s]+)`?\s*;?\s*$", RegexOptions.IgnoreCase);
                if (use.Success) { o.EnvChange(1, use.Groups[1].Value, currentDb); currentDb = use.Groups[1].Value; }
            }
            o.Done(Done, n >= 0 ? Count : 0, n >= 0 ? CmdDml : 0, Math.Max(n, 0));
        }
        catch (Exception e) when (e is not IOException) { Fail(e, Done); }
    }

    void Rpc(Rd r)
    {
        r.SkipAllHeaders();
        try
        {
            while (r.Left > 0)
            {
                int n = r.U16();
                // Only procedure number 10 is recognised; any other, such as sp_prepare or
                // sp_execute, becomes a name no procedure has, though SQL Server runs them.
                string name = n == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "(procedure id)") : r.Ucs(n);
                r.U16();
                var ps = new List<Param>();
                while (r.Left > 0 && r.B[r.P] != 0x80 && r.B[r.P] != 0xFF) ps.Add(Param.Read(r));
                if (r.Left > 0) r.U8();
                if (name.Trim('[', ']').Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(ps);
                else CallProcedure(name, ps);
            }
        }
        catch (Exception e) when (e is not IOException) { Fail(e, DoneProc); }
    }

    static Dictionary<string, Param> ByName(IEnumerable<Param> ps)
    {
        var d = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in ps) d.TryAdd(p.Key, p);
        return d;
    }

    /// <summary>sp_executesql: the statement, its declarations, then the values bound by name.</summary>
    void ExecuteSql(List<Param> ps)
    {
        if (ps.Count == 0) throw new ArgumentException("sp_executesql needs a statement");
        // The declarations are skipped: values are bound as sent, not converted to the declared
        // types as SQL Server does.
        var given = ByName(ps.Skip(2));
        using var cmd = new MySqlCommand { Connection = my };
        var bound = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        cmd.CommandText = TSql.Translate(Col.ToStr(ps[0].Value ?? ""), word =>
        {
            if (bound.TryGetValue(word, out var pn)) return pn;
            // An @name that was not passed stays a MariaDB user variable, where SQL Server reports
            // an undeclared variable.
            if (!given.TryGetValue(word, out var p)) return null;
            // As SQL Server: a declared parameter of the statement has no default to fall back on.
            if (p.Default) throw new ArgumentException($"The parameterized query expects the parameter '{p.Name}', which was not supplied.");
            pn = "@p" + bound.Count;
            cmd.Parameters.AddWithValue(pn, p.Value ?? DBNull.Value);
            return bound[word] = pn;
        });
        long n = Run(cmd, true);
        if (n >= 0) o.Done(DoneInProc, More | Count, CmdDml, n);
        // No return values are sent, so OUTPUT parameters of sp_executesql get none, and the
        // status is always 0, unlike SQL Server.
        o.B(0x79); o.I32(0);
        o.Done(DoneProc, 0, 0, 0);
    }

    /// <summary>
    /// A stored procedure by name: the caller's parameters matched to the procedure's by name,
    /// the missing ones as NULL, one sent with no value refused; OUT and INOUT values go back as
    /// return values, and an OUT parameter named RETURN_VALUE as the return status.
    /// </summary>
    void CallProcedure(string name, List<Param> ps)
    {
        var parts = name.Replace("[", "").Replace("]", "").Split('.').Select(x => x.Trim()).ToArray();
        string proc = parts[^1];
        // A two-part name other than dbo.proc is taken as database.proc; SQL Server takes it as
        // schema.proc.
        string db = parts.Length >= 3 && parts[0].Length > 0 ? parts[0]
            : parts.Length == 2 && !parts[0].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? parts[0] : my.Database;
        var formal = new List<(string Name, string Mode)>();
        using (var q = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
            "WHERE SPECIFIC_SCHEMA = @d AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", my))
        {
            q.Parameters.AddWithValue("@d", db);
            q.Parameters.AddWithValue("@n", proc);
            using var rd = q.ExecuteReader();
            while (rd.Read()) formal.Add((rd.GetString(0), rd.GetString(1)));
        }
        var given = ByName(ps);
        using var cmd = new MySqlCommand { Connection = my };
        var pre = new StringBuilder();
        var args = new List<string>();
        var outs = new List<(string Name, string Var)>();
        for (int i = 0; i < formal.Count; i++)
        {
            given.TryGetValue(formal[i].Name, out var p);
            // As SQL Server for a parameter declared without a default: a value is required.
            if (p != null && p.Default && !p.Out) throw new ArgumentException($"Procedure or function '{proc}' expects parameter '{p.Name}', which was not supplied.");
            // A parameter left out or sent without a name is bound as NULL, and an unknown name is
            // dropped; SQL Server binds unnamed parameters by position and refuses missing
            // required ones and unknown names.
            cmd.Parameters.AddWithValue("@p" + i, p?.Value ?? DBNull.Value);
            if (formal[i].Mode.Equals("IN", StringComparison.OrdinalIgnoreCase)) { args.Add("@p" + i); continue; }
            string v = "@__out" + i;
            pre.Append($"SET {v} = @p{i}; ");
            args.Add(v);
            outs.Add((formal[i].Name, v));
        }
        cmd.CommandText = $"{pre}CALL `{db.Replace("`", "``")}`.`{proc.Replace("`", "``")}`({string.Join(", ", args)})";
        long n = Run(cmd, true);

        var outValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        if (outs.Count > 0)
        {
            using var sel = new MySqlCommand("SELECT " + string.Join(", ", outs.Select(x => x.Var)), my);
            using var rd = sel.ExecuteReader();
            rd.Read();
            for (int i = 0; i < outs.Count; i++) outValues[outs[i].Name] = rd.IsDBNull(i) ? null : rd.GetValue(i);
        }
        if (n >= 0) o.Done(DoneInProc, More | Count, CmdDml, n);
        outValues.TryGetValue("RETURN_VALUE", out var status);
        o.B(0x79); o.I32(status == null ? 0 : Convert.ToInt32(status));
        for (int i = 0; i < ps.Count; i++)
            if (ps[i].Out) o.ReturnValue(i, ps[i].Name, ps[i].OutType, outValues.GetValueOrDefault(ps[i].Key));
        o.Done(DoneProc, 0, 0, 0);
    }

    /// <summary>Transaction manager requests: begin, commit, rollback, save.</summary>
    void TransactionRequest(Rd r)
    {
        r.SkipAllHeaders();
        int request = r.U16();
        try
        {
            switch (request)
            {
                case 5:
                    // The isolation level is read and ignored, so MariaDB's session level applies,
                    // not the one SQL Server would set.
                    r.U8();
                    Begin();
                    break;
                case 7:
                case 8:
                {
                    string name = r.Left > 0 ? r.Ucs(r.U8() / 2) : "";
                    bool andBegin = r.Left > 0 && r.U8() != 0;
                    if (request == 8 && name.Length > 0 && savepoints.Contains(name))
                    {
                        Exec($"ROLLBACK TO SAVEPOINT `{name.Replace("`", "``")}`");
                        break;
                    }
                    Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                    o.EnvChange(request == 7 ? 9 : 10, Array.Empty<byte>(), tran ?? new byte[8]);
                    tran = null;
                    savepoints.Clear();
                    if (andBegin) Begin();
                    break;
                }
                case 9:
                {
                    string name = r.Ucs(r.U8() / 2);
                    Exec($"SAVEPOINT `{name.Replace("`", "``")}`");
                    savepoints.Add(name);
                    break;
                }
                default:
                    throw new NotSupportedException($"transaction manager request {request} is not supported");
            }
            o.Done(Done, 0, 0, 0);
        }
        catch (Exception e) when (e is not IOException) { Fail(e, Done); }
    }

    void Begin()
    {
        Exec("START TRANSACTION");
        tran = BitConverter.GetBytes(++tranSeq);
        o.EnvChange(8, tran, Array.Empty<byte>());
    }
}
