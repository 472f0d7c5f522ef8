// Stand-in for SQL Server (for the project's own tests and runs): TDS packets, tokens and data types.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads the fields of one client message.</summary>
sealed class Rd
{
    public readonly byte[] B;
    public int P;
    public Rd(byte[] b) { B = b; }
    public int Left => B.Length - P;
    public byte U8() => B[P++];
    public int U16() { int v = B[P] | B[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(B, P); P += 4; return v; }
    public ulong U64() { ulong v = BitConverter.ToUInt64(B, P); P += 8; return v; }
    public byte[] Take(int n) { var r = B.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Ucs(int chars) { var s = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return s; }
    public string BVarChar() => Ucs(U8());

    /// <summary>Skips ALL_HEADERS (transaction descriptor and the like) at the start of a request.</summary>
    public void SkipAllHeaders()
    {
        if (Left < 4) return;
        int total = BitConverter.ToInt32(B, P);
        // The headers are skipped unread, so every request runs in the session's one MariaDB
        // transaction, whatever descriptor it carries.
        if (total >= 4 && total <= Left) P += total;
    }

    /// <summary>A PLP value (the MAX types): null, or its chunks joined.</summary>
    public byte[] Plp()
    {
        if (U64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n > 0; n = I32()) ms.Write(Take(n));
        return ms.ToArray();
    }
}

/// <summary>Builds the token stream of a response and sends it in packets of the agreed size.</summary>
sealed class TdsOut
{
    readonly Stream s;
    MemoryStream buf = new();
    byte packetId = 1;
    public int PacketSize = 4096;
    public TdsOut(Stream stream) { s = stream; }

    public void B(int v) => buf.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) => buf.Write(BitConverter.GetBytes(v));
    public void I64(long v) => buf.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => buf.Write(b);
    public void BVarChar(string v) { v ??= ""; if (v.Length > 255) v = v[..255]; B(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
    public void UsVarChar(string v) { v ??= ""; U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    void Send(byte[] data, int off, int len, bool last, byte type)
    {
        // Every packet carries the same fixed SPID, whatever the session; SQL Server sends each
        // session's own.
        var h = new byte[] { type, (byte)(last ? 1 : 0), (byte)((len + 8) >> 8), (byte)(len + 8), 0, 0x35, packetId++, 0 };
        s.Write(h);
        s.Write(data, off, len);
    }

    /// <summary>Sends whole packets while more than one is waiting (long result sets).</summary>
    public void MaybeFlush()
    {
        int size = PacketSize - 8;
        if (buf.Length <= size * 2) return;
        var data = buf.GetBuffer();
        int len = (int)buf.Length, off = 0;
        for (; len - off > size; off += size) Send(data, off, size, false, 4);
        var rest = new MemoryStream();
        rest.Write(data, off, len - off);
        buf = rest;
    }

    public void Flush(byte type = 4)
    {
        int size = PacketSize - 8;
        var data = buf.GetBuffer();
        int len = (int)buf.Length, off = 0;
        for (; len - off > size; off += size) Send(data, off, size, false, type);
        Send(data, off, len - off, true, type);
        s.Flush();
        buf = new MemoryStream();
    }

    public void Done(int token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

    public void EnvChange(int type, string newValue, string oldValue)
    {
        B(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length)); B(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        B(0xE3); U16(3 + newValue.Length + oldValue.Length); B(type);
        B(newValue.Length); Bytes(newValue); B(oldValue.Length); Bytes(oldValue);
    }

    public void Error(int number, int cls, string msg)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        const string server = "SqlServerStandIn";
        B(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        // The line number is always 1 and the procedure name empty, where SQL Server reports where
        // the error arose.
        I32(number); B(1); B(cls); UsVarChar(msg); BVarChar(server); BVarChar(""); I32(1);
    }

    public void ColMetadata(Col[] cols)
    {
        B(0x81); U16(cols.Length);
        // Every column is sent nullable: the client reads a NOT NULL column of an N type as its
        // fixed-length type, which these values are not.
        foreach (var c in cols) { I32(0); U16(1); c.WriteType(this); BVarChar(c.Name); }
    }

    public void ReturnValue(int ordinal, string name, Col type, object value)
    {
        B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(1); type.WriteType(this); type.WriteValue(this, value);
    }
}

/// <summary>
/// The type of one column or output value as sent to the client, with its value encoder.
/// Types: INTN 0x26, BITN 0x68, DECIMALN 0x6A, FLTN 0x6D, DATETIMN 0x6F, DATEN 0x28, TIMEN 0x29,
/// NVARCHAR 0xE7 and BIGVARBINARY 0xA5 (both PLP when Plp is set).
/// </summary>
sealed class Col
{
    /// <summary>
    /// This one collation is reported for every NVARCHAR column and at login, whatever collation
    /// the MariaDB data has.
    /// </summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base1900 = new(1900, 1, 1);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public string Name = "";
    public byte T;
    public int Len;
    public byte Prec, Scale;
    public bool Plp;

    public static Col Int(int len) => new() { T = 0x26, Len = len };
    public static Col Bit() => new() { T = 0x68, Len = 1 };
    public static Col Float(int len) => new() { T = 0x6D, Len = len };
    public static Col DateTime() => new() { T = 0x6F, Len = 8 };
    public static Col Date() => new() { T = 0x28 };
    /// <summary>
    /// Times always go out with scale 7, whatever precision the MariaDB column has, where SQL
    /// Server sends the column's own scale.
    /// </summary>
    public static Col Time() => new() { T = 0x29, Scale = 7 };
    public static Col Dec(int prec, int scale)
    {
        prec = Math.Clamp(prec, 1, 38);
        scale = Math.Clamp(scale, 0, prec);
        return new() { T = 0x6A, Prec = (byte)prec, Scale = (byte)scale, Len = prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17 };
    }
    /// <summary>NVARCHAR of the given size in characters; a size past 4000 (or unknown) is nvarchar(max).</summary>
    public static Col NVarChar(long chars) => new() { T = 0xE7, Plp = chars <= 0 || chars > 4000, Len = (int)Math.Clamp(chars, 1, 4000) * 2 };
    public static Col VarBinary(long size) => new() { T = 0xA5, Plp = size <= 0 || size > 8000, Len = (int)Math.Clamp(size, 1, 8000) };

    public void WriteType(TdsOut o)
    {
        o.B(T);
        switch (T)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: o.B(Len); break;
            case 0x6A: o.B(Len); o.B(Prec); o.B(Scale); break;
            case 0x29: o.B(Scale); break;
            case 0xE7: o.U16(Plp ? 0xFFFF : Len); o.Bytes(Collation); break;
            case 0xA5: o.U16(Plp ? 0xFFFF : Len); break;
        }
    }

    public void WriteValue(TdsOut o, object v)
    {
        bool isNull = v == null || v is DBNull;
        if (T == 0xE7 || T == 0xA5)
        {
            byte[] b = isNull ? null : T == 0xA5 ? ToBytes(v) : Encoding.Unicode.GetBytes(ToStr(v));
            if (Plp)
            {
                if (b == null) { o.I64(-1); return; }
                o.I64(b.Length);
                if (b.Length > 0) { o.I32(b.Length); o.Bytes(b); }
                o.I32(0);
                return;
            }
            if (b == null) { o.U16(0xFFFF); return; }
            if (b.Length > Len) b = b[..Len];
            o.U16(b.Length); o.Bytes(b);
            return;
        }
        if (isNull) { o.B(0); return; }
        switch (T)
        {
            case 0x26:
                o.B(Len);
                o.Bytes(BitConverter.GetBytes(Convert.ToInt64(v is ulong u ? (long)u : v, Inv))[..Len]);
                break;
            case 0x68:
                o.B(1); o.B(v is string str ? (str == "1" || str.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToBoolean(v, Inv) ? 1 : 0);
                break;
            case 0x6D:
                o.B(Len);
                o.Bytes(Len == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, Inv)) : BitConverter.GetBytes(Convert.ToDouble(v, Inv)));
                break;
            case 0x6A:
            {
                var m = Scaled(v, Scale, out bool neg);
                var mag = m.ToByteArray(isUnsigned: true);
                var fixedMag = new byte[Len - 1];
                Array.Copy(mag, fixedMag, Math.Min(mag.Length, fixedMag.Length));
                o.B(Len); o.B(neg && !m.IsZero ? 0 : 1); o.Bytes(fixedMag);
                break;
            }
            case 0x6F:
            {
                var d = ToDate(v);
                int days = (d.Date - Base1900).Days;
                long t300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (t300 >= 25920000) { days++; t300 -= 25920000; }
                o.B(8); o.I32(days); o.I32((int)t300);
                break;
            }
            case 0x28:
                o.B(3); o.Bytes(BitConverter.GetBytes((int)(ToDate(v).Ticks / TimeSpan.TicksPerDay))[..3]);
                break;
            case 0x29:
            {
                var ts = v is TimeSpan t ? t : v is DateTime dt ? dt.TimeOfDay : TimeSpan.Parse(ToStr(v), Inv);
                long ticks = Math.Clamp(ts.Ticks, 0, TimeSpan.TicksPerDay - 1);
                o.B(5); o.Bytes(BitConverter.GetBytes(ticks)[..5]);
                break;
            }
        }
    }

    static DateTime ToDate(object v) => v switch
    {
        DateTime d => d,
        DateTimeOffset dto => dto.DateTime,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        string s => System.DateTime.Parse(s, Inv),
        _ => Convert.ToDateTime(v, Inv),
    };

    static byte[] ToBytes(object v) => v is byte[] b ? b : v is Guid g ? g.ToByteArray() : Encoding.UTF8.GetBytes(ToStr(v));

    public static string ToStr(object v) => v switch
    {
        string s => s,
        byte[] b => Encoding.UTF8.GetString(b),
        DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };

    /// <summary>The value times 10^scale, rounded, as a magnitude and a sign.</summary>
    static BigInteger Scaled(object v, int scale, out bool neg)
    {
        if (v is double || v is float) v = Convert.ToDecimal(v, Inv);
        string s = ToStr(v).Trim();
        neg = s.StartsWith('-');
        s = s.TrimStart('-', '+');
        int dot = s.IndexOf('.');
        string ip = dot < 0 ? s : s[..dot], fp = dot < 0 ? "" : s[(dot + 1)..];
        bool up = fp.Length > scale && fp[scale] >= '5';
        fp = fp.Length > scale ? fp[..scale] : fp.PadRight(scale, '0');
        var m = BigInteger.Parse("0" + ip + fp, Inv);
        return up ? m + 1 : m;
    }
}

/// <summary>One RPC parameter as the client sent it: its name, value and declared type.</summary>
sealed class Param
{
    static readonly Encoding Ansi = Encoding.GetEncoding(1252);
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public string Name;
    public bool Out;
    /// <summary>Sent with no value (the client's null), asking for the parameter's default.</summary>
    public bool Default;
    public object Value;
    public Col OutType;

    public string Key => Name.Trim().TrimStart('@').Trim();

    public static Param Read(Rd r)
    {
        var p = new Param { Name = r.BVarChar() };
        byte status = r.U8();
        p.Out = (status & 1) != 0;
        p.Default = (status & 2) != 0;
        byte t = r.U8();
        byte scale = 0, prec = 0;
        int max = 0;
        byte[] data;
        switch (t)
        {
            case 0x1F: data = null; break;
            case 0x30: case 0x32: data = r.Take(1); break;
            case 0x34: data = r.Take(2); break;
            case 0x38: case 0x3A: case 0x3B: case 0x7A: data = r.Take(4); break;
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: data = r.Take(8); break;
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                max = r.U8(); data = ReadByteLen(r); break;
            case 0x6A: case 0x6C:
                max = r.U8(); prec = r.U8(); scale = r.U8(); data = ReadByteLen(r); break;
            case 0x28: data = ReadByteLen(r); break;
            case 0x29: case 0x2A: case 0x2B: scale = r.U8(); data = ReadByteLen(r); break;
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                max = r.U16();
                if (t is 0xA7 or 0xAF or 0xE7 or 0xEF) r.Take(5);
                if (max == 0xFFFF) data = r.Plp();
                else { int n = r.U16(); data = n == 0xFFFF ? null : r.Take(n); }
                break;
            case 0x22: case 0x23: case 0x63:
            {
                r.I32();
                if (t != 0x22) r.Take(5);
                int n = r.I32();
                data = n < 0 ? null : r.Take(n);
                max = 0xFFFF;
                break;
            }
            // Types not listed, such as table-valued parameters and sql_variant, are refused,
            // though SQL Server accepts them.
            default: throw new NotSupportedException($"parameter {p.Name}: TDS type 0x{t:X2} is not supported");
        }
        p.Value = data == null ? null : Decode(t, data, scale);
        // Every character type goes back as NVARCHAR (up to 4000 characters or max), ANSI ones
        // included, and every date-and-time type as DATETIME, where SQL Server returns output
        // values in their declared types.
        p.OutType = OutTypeOf(t, max, prec, scale);
        return p;
    }

    static byte[] ReadByteLen(Rd r) { int n = r.U8(); return n == 0 ? null : r.Take(n); }

    static long Int(byte[] b, int off, int len) { long v = 0; for (int i = len - 1; i >= 0; i--) v = v << 8 | b[off + i]; return v; }

    static object Decode(byte t, byte[] b, int scale)
    {
        switch (t)
        {
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                return b.Length switch { 1 => (object)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x32: case 0x68: return b[0] != 0;
            case 0x3B: case 0x3E: case 0x6D: return b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x3C: case 0x7A: case 0x6E:
                return b.Length == 4 ? BitConverter.ToInt32(b) / 10000m : ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b, 4)) / 10000m;
            case 0x3A: case 0x3D: case 0x6F:
                return b.Length == 4
                    ? Base1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                    : Base1900.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case 0x24: return new Guid(b).ToString();
            case 0x6A: case 0x6C:
            {
                string s = new BigInteger(b.AsSpan(1), isUnsigned: true).ToString().PadLeft(scale + 1, '0');
                if (scale > 0) s = s.Insert(s.Length - scale, ".");
                if (b[0] == 0) s = "-" + s;
                return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : double.Parse(s, CultureInfo.InvariantCulture);
            }
            case 0x28: return new DateTime(Int(b, 0, 3) * TimeSpan.TicksPerDay);
            case 0x29: return new TimeSpan(Int(b, 0, b.Length) * Pow10(7 - scale));
            case 0x2A: case 0x2B:
            {
                int tl = b.Length - (t == 0x2A ? 3 : 5);
                var d = new DateTime(Int(b, tl, 3) * TimeSpan.TicksPerDay + Int(b, 0, tl) * Pow10(7 - scale));
                return t == 0x2A ? d : d.AddMinutes(BitConverter.ToInt16(b, tl + 3));
            }
            case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(b);
            case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(b);
            default: return b;
        }
    }

    static long Pow10(int n) { long v = 1; while (n-- > 0) v *= 10; return v; }

    /// <summary>The type an output value goes back in, after the type the client declared.</summary>
    static Col OutTypeOf(byte t, int max, byte prec, byte scale) => t switch
    {
        0x30 => Col.Int(1), 0x34 => Col.Int(2), 0x38 => Col.Int(4), 0x7F => Col.Int(8),
        0x26 => Col.Int(max is 1 or 2 or 4 or 8 ? max : 8),
        0x32 or 0x68 => Col.Bit(),
        0x6A or 0x6C => Col.Dec(prec, scale),
        0x3C or 0x7A or 0x6E => Col.Dec(19, 4),
        0x3B => Col.Float(4), 0x3E => Col.Float(8), 0x6D => Col.Float(max == 4 ? 4 : 8),
        0x3A or 0x3D or 0x6F or 0x2A or 0x2B => Col.DateTime(),
        0x28 => Col.Date(), 0x29 => Col.Time(),
        0xA5 or 0xAD or 0x22 => Col.VarBinary(max == 0xFFFF ? 0 : 8000),
        _ => Col.NVarChar(max == 0xFFFF ? 0 : 4000),
    };
}
