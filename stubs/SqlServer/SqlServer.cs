// Stand-in for SQL Server, so that ClearTrace runs and is tested here: a listener on 127.0.0.1 that
// speaks enough of SQL Server's wire protocol (TDS 7.4, MS-TDS) for System.Data.SqlClient under Mono
// and hands every statement to SQLite (Microsoft.Data.Sqlite), which does the real work.
// Usage: SqlServer [--port N] [script.sql ...]; each script runs first, split into batches at GO lines.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs;

static class SqlServer
{
    static readonly SqliteConnection Db = new("Data Source=:memory:");
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];  // SQL_Latin1_General_CP1_CI_AS

    static void Main(string[] args)
    {
        int port = 1433;
        Db.Open();
        // dbo.X and [dbo].[X] name the tables of this attached database as they are.
        new SqliteCommand("ATTACH DATABASE ':memory:' AS dbo", Db).ExecuteNonQuery();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") { port = int.Parse(args[++i]); continue; }
            foreach (string batch in Regex.Split(File.ReadAllText(args[i]), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length > 0) { new SqliteCommand(Translate(batch), Db).ExecuteNonQuery(); }
            }
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using NetworkStream stream = client.GetStream();
        try
        {
            while (true)
            {
                (byte type, byte[] data) = ReadMessage(stream);
                var reply = new MemoryStream();
                var w = new BinaryWriter(reply);
                switch (type)
                {
                    case 0x12:  // PRELOGIN: VERSION 16.0, ENCRYPTION not supported
                        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02 });
                        break;
                    case 0x10:  // LOGIN7: any login and database
                        Token(w, 0xE3, [7, 5, .. Collation, 0]);  // ENVCHANGE: SQL collation
                        byte[] name = Encoding.Unicode.GetBytes("SQL Server");
                        Token(w, 0xAD, [1, 0x74, 0, 0, 4, (byte)(name.Length / 2), .. name, 16, 0, 0, 0]);  // LOGINACK
                        Done(w, 0xFD, 0, 0);
                        break;
                    case 0x01:  // SQL batch: ALL_HEADERS, then the text
                    case 0x03:  // RPC: sp_executesql
                        try
                        {
                            if (type == 0x01) { Run(w, Encoding.Unicode.GetString(data, BitConverter.ToInt32(data), data.Length - BitConverter.ToInt32(data)), [], false); }
                            else { Rpc(w, data); }
                        }
                        catch (Exception e)
                        {
                            reply.SetLength(0);
                            Error(w, e.Message);
                            Done(w, type == 0x01 ? (byte)0xFD : (byte)0xFE, 0x02, 0);
                        }
                        break;
                    // Other message types, attention among them, get no reply here, whereas SQL
                    // Server answers an attention with a DONE token flagged DONE_ATTN.
                    default:
                        continue;
                }
                w.Flush();
                Send(stream, reply.ToArray());
            }
        }
        catch (IOException) { }
    }

    static (byte, byte[]) ReadMessage(Stream stream)
    {
        var data = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var packet = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(packet);
            data.Write(packet);
        } while ((header[1] & 0x01) == 0);  // until end of message
        return (header[0], data.ToArray());
    }

    static void Send(Stream stream, byte[] payload)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(4096 - 8, payload.Length - offset);
            byte status = (byte)(offset + n == payload.Length ? 1 : 0);
            stream.Write([0x04, status, (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0]);
            stream.Write(payload, offset, n);
            offset += n;
        } while (offset < payload.Length);
    }

    // sp_executesql: @stmt, @params, then the named parameters.
    static void Rpc(BinaryWriter w, byte[] d)
    {
        int pos = BitConverter.ToInt32(d);
        // The procedure name or number is skipped without being checked, so any RPC runs as
        // sp_executesql here, whereas SQL Server runs the procedure it names.
        pos += BitConverter.ToUInt16(d, pos) == 0xFFFF ? 4 : 2 + 2 * BitConverter.ToUInt16(d, pos);
        pos += 2;  // option flags
        var values = new List<(string Name, object Value)>();
        while (pos < d.Length)
        {
            string name = Encoding.Unicode.GetString(d, pos + 1, 2 * d[pos]);
            pos += 2 + 2 * d[pos];  // name, status flags
            values.Add((name, ReadValue(d, ref pos)));
        }
        Run(w, (string)values[0].Value, values.Skip(2).Select(v => new SqliteParameter(v.Name, v.Value)), true);
    }

    static object ReadValue(byte[] d, ref int pos)
    {
        byte type = d[pos++];
        if (type == 0x26)  // INTN
        {
            int length = d[pos + 1];
            pos += 2 + length;
            return length == 0 ? DBNull.Value : length == 1 ? d[pos - 1] : length == 2 ? BitConverter.ToInt16(d, pos - 2)
                : length == 4 ? BitConverter.ToInt32(d, pos - 4) : BitConverter.ToInt64(d, pos - 8);
        }
        // Only INTN, NVARCHAR and VARCHAR parameters are taken; any other type throws, whereas SQL
        // Server accepts parameters of every TDS type.
        if (type != 0xE7 && type != 0xA7) { throw new NotSupportedException($"parameter type 0x{type:X2}"); }
        // VARCHAR text is decoded as Latin-1 whatever collation the parameter carries; SQL Server
        // uses the code page of that collation.
        Encoding encoding = type == 0xE7 ? Encoding.Unicode : Encoding.Latin1;  // NVARCHAR or VARCHAR
        bool plp = BitConverter.ToUInt16(d, pos) == 0xFFFF;
        pos += 7;  // max length, collation
        var bytes = new MemoryStream();
        if (plp)
        {
            long total = BitConverter.ToInt64(d, pos);
            pos += 8;
            if (total == -1) { return DBNull.Value; }
            for (int n; (n = BitConverter.ToInt32(d, pos)) != 0; pos += 4 + n) { bytes.Write(d, pos + 4, n); }
            pos += 4;
        }
        else
        {
            int length = BitConverter.ToUInt16(d, pos);
            pos += 2;
            if (length == 0xFFFF) { return DBNull.Value; }
            bytes.Write(d, pos, length);
            pos += length;
        }
        return encoding.GetString(bytes.ToArray());
    }

    static void Run(BinaryWriter w, string sql, IEnumerable<SqliteParameter> parameters, bool rpc)
    {
        // All connections share one in-memory database and run one statement at a time under this
        // lock, whereas SQL Server runs sessions concurrently.
        lock (Db)
        {
            using var command = new SqliteCommand(Translate(sql), Db);
            command.Parameters.AddRange(parameters);
            using SqliteDataReader reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) { continue; }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                ResultSet(w, reader, rows);
                Done(w, rpc ? (byte)0xFF : (byte)0xFD, 0x11, rows.Count);  // DONE(INPROC): MORE, COUNT
            } while (reader.NextResult());

            int affected = reader.RecordsAffected;
            if (rpc) { w.Write((byte)0x79); w.Write(0); }  // RETURNSTATUS 0
            Done(w, rpc ? (byte)0xFE : (byte)0xFD, affected >= 0 ? (ushort)0x10 : (ushort)0, Math.Max(affected, 0));
        }
    }

    // COLMETADATA and ROWs. A column is NVARCHAR(MAX) if it holds text or only NULLs, else FLOAT if it
    // holds a real, else BIGINT.
    static void ResultSet(BinaryWriter w, SqliteDataReader reader, List<object[]> rows)
    {
        var kinds = new char[reader.FieldCount];
        w.Write((byte)0x81);
        w.Write((ushort)kinds.Length);
        for (int i = 0; i < kinds.Length; i++)
        {
            kinds[i] = rows.Any(r => r[i] is string) ? 's' : rows.Any(r => r[i] is double) ? 'f' : rows.Any(r => r[i] is long) ? 'i' : 's';
            w.Write(0);  // user type
            w.Write((ushort)1);  // nullable
            w.Write(kinds[i] == 'f' ? [0x6D, 8] : kinds[i] == 'i' ? [0x26, 8] : (byte[])[0xE7, 0xFF, 0xFF, .. Collation]);
            BVarChar(w, reader.GetName(i));
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < kinds.Length; i++)
            {
                if (kinds[i] == 's')
                {
                    if (row[i] is DBNull) { w.Write(-1L); continue; }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], CultureInfo.InvariantCulture)!);
                    w.Write((long)text.Length);
                    if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                    w.Write(0);  // PLP terminator
                }
                else if (row[i] is DBNull) { w.Write((byte)0); }
                else if (kinds[i] == 'f') { w.Write((byte)8); w.Write(Convert.ToDouble(row[i])); }
                else { w.Write((byte)8); w.Write(Convert.ToInt64(row[i])); }
            }
        }
    }

    static void Error(BinaryWriter w, string message)
    {
        var body = new MemoryStream();
        var b = new BinaryWriter(body);
        b.Write(50000);  // number
        b.Write((byte)1);  // state
        b.Write((byte)16);  // class
        b.Write((ushort)message.Length);
        b.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(b, "SQLite");
        BVarChar(b, "");
        b.Write(1);  // line
        Token(w, 0xAA, body.ToArray());
    }

    static void Token(BinaryWriter w, byte token, byte[] body)
    {
        w.Write(token);
        w.Write((ushort)body.Length);
        w.Write(body);
    }

    static void Done(BinaryWriter w, byte token, ushort status, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write((ushort)0);  // current command
        w.Write(count);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    // T-SQL made fit for SQLite: (MAX) in type names goes, and CAST(x AS DECIMAL(p,s)) becomes
    // ROUND(CAST(x AS REAL), s), so that it divides as a decimal does.
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
        for (Match m; (m = Regex.Match(sql, @"\bAS\s+DECIMAL\s*\(\s*\d+\s*,\s*(\d+)\s*\)\s*\)", RegexOptions.IgnoreCase)).Success;)
        {
            int open = m.Index - 1;
            for (int depth = 0; sql[open] != '(' || depth > 0; open--)
            {
                if (sql[open] == ')') { depth++; }
                else if (sql[open] == '(') { depth--; }
            }
            int cast = sql.LastIndexOf("CAST", open, StringComparison.OrdinalIgnoreCase);
            sql = sql[..cast] + "ROUND(" + sql[cast..m.Index] + "AS REAL), " + m.Groups[1].Value + ")" + sql[(m.Index + m.Length)..];
        }
        return sql;
    }
}
