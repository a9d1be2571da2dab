// SQL Server stand-in (stub, not part of EksportImport): the TDS 7.4 side. It answers PRELOGIN
// (no encryption) and LOGIN7 (any login), SQL batches, RPC calls (sp_executesql and stored
// procedures) and SqlBulkCopy's metadata query, "insert bulk" and bulk-load packets, executing
// everything through Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer : IDisposable
    {
        readonly List<TcpListener> listeners = new List<TcpListener>();
        public readonly Engine Engine;

        public TdsServer(Engine engine, int port)
        {
            Engine = engine;
            listeners.Add(new TcpListener(IPAddress.Loopback, port));
            if (Socket.OSSupportsIPv6) listeners.Add(new TcpListener(IPAddress.IPv6Loopback, port));
        }

        public void Start()
        {
            foreach (TcpListener l in listeners.ToArray())
            {
                try { l.Start(); }
                catch (SocketException) { if (l.LocalEndpoint.AddressFamily == AddressFamily.InterNetworkV6) { listeners.Remove(l); continue; } throw; }
                new Thread(() => Accept(l)) { IsBackground = true }.Start();
            }
        }

        void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() =>
                {
                    try { using (client) new TdsSession(client.GetStream(), Engine).Run(); }
                    catch (IOException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            foreach (TcpListener l in listeners) l.Stop();
        }
    }

    class TdsSession
    {
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10;
        const int PacketSize = 4096;
        // Polish_CI_AS: LCID 0x0415 with ignore case, kana and width; code page 1250 for VarChar.
        static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 };
        static readonly Encoding VarCharEncoding = Encoding.GetEncoding(1250);

        readonly Stream stream;
        readonly Engine engine;
        MemoryStream output = new MemoryStream();
        byte packetId;
        string bulkTable;

        public TdsSession(Stream stream, Engine engine)
        {
            this.stream = stream;
            this.engine = engine;
        }

        public void Run()
        {
            byte type;
            byte[] message;
            while ((message = ReadMessage(out type)) != null)
            {
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(message); break;
                    case 0x01: Batch(message); break;
                    case 0x03: Rpc(message); break;
                    case 0x07: BulkLoad(message); break;
                    case 0x06: WriteDone(Done, 0x20, 0, 0); Send(); break;
                    // Any other request, such as a transaction manager request, gets only a bare
                    // DONE here, so no transaction is begun or committed, unlike in SQL Server.
                    default: WriteDone(Done, 0, 0, 0); Send(); break;
                }
            }
        }

        byte[] ReadMessage(out byte type)
        {
            MemoryStream ms = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        void Send()
        {
            byte[] data = output.ToArray();
            output = new MemoryStream();
            int offset = 0;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                int length = chunk + 8;
                // Bytes four and five, the SPID, are always zero here, whereas SQL Server puts the
                // session's id in every packet header.
                byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, ++packetId, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, chunk);
                offset += chunk;
            } while (offset < data.Length);
            stream.Flush();
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off)
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                output.WriteByte((byte)i);
                output.WriteByte((byte)(offset >> 8)); output.WriteByte((byte)offset);
                output.WriteByte(0); output.WriteByte((byte)values[i].Length);
                offset += values[i].Length;
            }
            output.WriteByte(0xFF);
            foreach (byte[] v in values) output.Write(v, 0, v.Length);
            Send();
        }

        void Login(byte[] m)
        {
            int dbOffset = BitConverter.ToUInt16(m, 68), dbLength = BitConverter.ToUInt16(m, 70);
            // The database named in LOGIN7 is echoed back without any check, whereas SQL Server
            // fails the login for a database that does not exist.
            string database = dbLength > 0 ? Encoding.Unicode.GetString(m, dbOffset, dbLength * 2) : "master";
            WriteEnvChange(1, Utf16Bytes(database), Utf16Bytes("master"));
            WriteEnvChange(7, Prefixed(Collation), new byte[] { 0 });
            WriteEnvChange(4, Utf16Bytes(PacketSize.ToString()), Utf16Bytes(PacketSize.ToString()));
            MemoryStream ack = new MemoryStream();
            ack.WriteByte(1);
            // LOGINACK always reports TDS 7.4, whatever version the client asked for, whereas SQL
            // Server answers with the version it agrees on.
            ack.Write(new byte[] { 0x74, 0, 0, 0x04 }, 0, 4);
            byte[] name = Utf16Bytes("Microsoft SQL Server");
            ack.Write(name, 0, name.Length);
            ack.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
            output.WriteByte(0xAD);
            WriteUInt16((int)ack.Length);
            ack.WriteTo(output);
            WriteDone(Done, 0, 0, 0);
            Send();
        }

        void Batch(byte[] m)
        {
            int headers = BitConverter.ToInt32(m, 0);
            string sql = Encoding.Unicode.GetString(m, headers, m.Length - headers);
            List<Result> results = new List<Result>();
            try
            {
                Match bulk = Regex.Match(sql, @"^\s*insert\s+bulk\s+(\[(?:[^\]]|\]\])*\]|\S+)", RegexOptions.IgnoreCase);
                Match fmt = Regex.Match(sql, @"^\s*select\s+@@trancount\s*;\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(.*?)\s+SET\s+FMTONLY\s+OFF", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (bulk.Success)
                {
                    bulkTable = bulk.Groups[1].Value;
                    // Only the table's existence is checked. The column list and options in the
                    // INSERT BULK statement are ignored, and the columns come from the bulk
                    // packet's own metadata instead.
                    engine.TableColumns(bulkTable);
                }
                else if (fmt.Success)
                {
                    results = BulkMetadata(fmt.Groups[1].Value);
                }
                else
                {
                    results = engine.ExecuteBatch(sql, new Dictionary<string, object>());
                }
                WriteResults(results, Done);
                WriteDone(Done, 0, 0, 0);
            }
            catch (SqlError e)
            {
                WriteResults(results, Done);
                WriteError(e);
                WriteDone(Done, DoneError, 0, 0);
            }
            Send();
        }

        /// <summary>@@trancount, the table's columns with no rows, and one collation row per column.</summary>
        List<Result> BulkMetadata(string table)
        {
            Result trancount = new Result { Columns = new List<Column> { new Column("", Kind.Int4) } };
            // @@TRANCOUNT is always reported as 0 and the collation columns as NULL, whatever the
            // session state and the columns' real collations.
            trancount.Rows.Add(new object[] { 0L });
            Result shape = new Result { Columns = new List<Column>() };
            Result collations = new Result
            {
                Columns = new List<Column> { new Column("colid", Kind.Int4), new Column("name", Kind.NVarChar), new Column("tds_collation", Kind.NVarChar), new Column("collation", Kind.NVarChar) }
            };
            foreach (KeyValuePair<string, string> c in engine.TableColumns(table))
            {
                shape.Columns.Add(new Column(c.Key, Engine.KindOfDeclared(c.Value)));
                collations.Rows.Add(new object[] { (long)shape.Columns.Count, c.Key, DBNull.Value, DBNull.Value });
            }
            return new List<Result> { trancount, shape, collations };
        }

        void Rpc(byte[] m)
        {
            int pos = BitConverter.ToInt32(m, 0);
            int nameLength = BitConverter.ToUInt16(m, pos);
            pos += 2;
            string procName = null;
            if (nameLength == 0xFFFF)
            {
                int procId = BitConverter.ToUInt16(m, pos);
                pos += 2;
                // Procedure ids other than 10 become a name made of "#" and the id, which no
                // procedure has. System procedures called by id, such as sp_prepare or sp_execute,
                // therefore fail with 2812 here, unlike in SQL Server.
                procName = procId == 10 ? "sp_executesql" : "#" + procId;
            }
            else
            {
                procName = Encoding.Unicode.GetString(m, pos, nameLength * 2);
                pos += nameLength * 2;
            }
            pos += 2; // option flags
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            List<Result> results = new List<Result>();
            try
            {
                while (pos < m.Length && m[pos] != 0x80 && m[pos] != 0xFF)
                {
                    int n = m[pos++];
                    string name = Encoding.Unicode.GetString(m, pos, n * 2).TrimStart('@').ToLowerInvariant();
                    pos += n * 2 + 1; // name, status flags
                    parameters.Add(new KeyValuePair<string, object>(name, ReadValue(m, ref pos)));
                }
                Dictionary<string, object> args = new Dictionary<string, object>();
                if (procName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    for (int i = 2; i < parameters.Count; i++) args[parameters[i].Key] = parameters[i].Value;
                    results = engine.ExecuteBatch((string)parameters[0].Value, args);
                }
                else
                {
                    foreach (KeyValuePair<string, object> p in parameters) args[p.Key] = p.Value;
                    results = engine.ExecuteProcedure(procName, args);
                }
                WriteResults(results, DoneInProc);
                output.WriteByte(0x79);
                // The return status is always 0 and no RETURNVALUE tokens follow, so a procedure's
                // RETURN value and OUTPUT parameters never reach the client, unlike in SQL Server.
                output.Write(BitConverter.GetBytes(0), 0, 4);
                WriteDone(DoneProc, 0, 0, 0);
            }
            catch (SqlError e)
            {
                WriteResults(results, DoneInProc);
                WriteError(e);
                WriteDone(DoneProc, DoneError, 0, 0);
            }
            Send();
        }

        void BulkLoad(byte[] m)
        {
            int pos = 0;
            List<string> columns = new List<string>();
            List<byte[]> types = new List<byte[]>();
            List<object[]> rows = new List<object[]>();
            while (pos < m.Length)
            {
                byte token = m[pos++];
                if (token == 0x81)
                {
                    int count = BitConverter.ToUInt16(m, pos);
                    pos += 2;
                    for (int i = 0; i < count; i++)
                    {
                        pos += 6; // user type, flags
                        int typeStart = pos;
                        SkipTypeInfo(m, ref pos);
                        byte[] typeInfo = new byte[pos - typeStart];
                        Array.Copy(m, typeStart, typeInfo, 0, typeInfo.Length);
                        types.Add(typeInfo);
                        int n = m[pos++];
                        columns.Add(Encoding.Unicode.GetString(m, pos, n * 2));
                        pos += n * 2;
                    }
                }
                else if (token == 0xD1)
                {
                    object[] row = new object[columns.Count];
                    for (int i = 0; i < columns.Count; i++) row[i] = ReadData(types[i], 0, m, ref pos);
                    rows.Add(row);
                }
                else break; // DONE
            }
            try
            {
                int inserted = engine.InsertRows(bulkTable, columns, rows);
                WriteDone(Done, DoneCount, 0xF0, inserted);
            }
            catch (Exception e)
            {
                // Every failure is reported as error 4815 with the message text, whereas SQL
                // Server reports each cause with its own number.
                WriteError(new SqlError(4815, e.Message));
                WriteDone(Done, DoneError, 0, 0);
            }
            Send();
        }

        static void SkipTypeInfo(byte[] m, ref int pos)
        {
            byte type = m[pos++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: pos += 1; break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: pos += 7; break;
                case 0xF1:
                    if (m[pos++] != 0)
                    {
                        pos += 1 + m[pos] * 2;
                        pos += 1 + m[pos] * 2;
                        pos += 2 + BitConverter.ToUInt16(m, pos) * 2;
                    }
                    break;
                // Values of other types, such as dates, decimals or binary, are refused here,
                // although SQL Server accepts them.
                default: throw new SqlError(4816, "The stand-in does not take values of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        /// <summary>Reads TYPE_INFO and the value after it (RPC parameters).</summary>
        static object ReadValue(byte[] m, ref int pos)
        {
            int typeStart = pos;
            SkipTypeInfo(m, ref pos);
            return ReadData(m, typeStart, m, ref pos);
        }

        /// <summary>Reads a value of the type whose TYPE_INFO starts at typeInfo[t].</summary>
        static object ReadData(byte[] typeInfo, int t, byte[] m, ref int pos)
        {
            byte type = typeInfo[t];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: // INTN, BITN, FLTN
                    {
                        int len = m[pos++];
                        object v = DBNull.Value;
                        if (type == 0x6D && len > 0) v = len == 4 ? BitConverter.ToSingle(m, pos) : BitConverter.ToDouble(m, pos);
                        else if (len > 0) v = len == 1 ? m[pos] : len == 2 ? BitConverter.ToInt16(m, pos) : len == 4 ? BitConverter.ToInt32(m, pos) : BitConverter.ToInt64(m, pos);
                        pos += len;
                        return v;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: // (N)VARCHAR, (N)CHAR
                    {
                        byte[] data = BitConverter.ToUInt16(typeInfo, t + 1) == 0xFFFF ? ReadPlp(m, ref pos) : ReadShortLength(m, ref pos);
                        if (data == null) return DBNull.Value;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : VarCharEncoding.GetString(data);
                    }
                default: // XML
                    {
                        byte[] data = ReadPlp(m, ref pos);
                        return data == null ? (object)DBNull.Value : Encoding.Unicode.GetString(data).TrimStart('\uFEFF');
                    }
            }
        }

        static byte[] ReadShortLength(byte[] m, ref int pos)
        {
            int len = BitConverter.ToUInt16(m, pos);
            pos += 2;
            if (len == 0xFFFF) return null;
            byte[] data = new byte[len];
            Array.Copy(m, pos, data, 0, len);
            pos += len;
            return data;
        }

        static byte[] ReadPlp(byte[] m, ref int pos)
        {
            ulong total = BitConverter.ToUInt64(m, pos);
            pos += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream ms = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(m, pos);
                pos += 4;
                if (chunk == 0) return ms.ToArray();
                ms.Write(m, pos, chunk);
                pos += chunk;
            }
        }

        void WriteResults(List<Result> results, byte doneToken)
        {
            for (int r = 0; r < results.Count; r++)
            {
                Result result = results[r];
                int more = doneToken != Done || r < results.Count - 1 ? DoneMore : 0;
                if (result.Columns == null)
                {
                    WriteDone(doneToken, more | (result.RowsAffected >= 0 ? DoneCount : 0), 0xC3, Math.Max(0, result.RowsAffected));
                    continue;
                }
                output.WriteByte(0x81);
                WriteUInt16(result.Columns.Count);
                foreach (Column c in result.Columns)
                {
                    output.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6);
                    switch (c.Kind)
                    {
                        case Kind.Int: output.WriteByte(0x26); output.WriteByte(8); break;
                        case Kind.Int4: output.WriteByte(0x26); output.WriteByte(4); break;
                        case Kind.Float: output.WriteByte(0x6D); output.WriteByte(8); break;
                        default:
                            output.WriteByte(0xE7);
                            // Strings of up to 4000 characters are all described as
                            // nvarchar(4000), even when the table column is varchar or shorter.
                            WriteUInt16(c.Kind == Kind.NVarCharMax ? 0xFFFF : 8000);
                            output.Write(Collation, 0, 5);
                            break;
                    }
                    byte[] name = Utf16Bytes(c.Name);
                    output.Write(name, 0, name.Length);
                }
                foreach (object[] row in result.Rows)
                {
                    output.WriteByte(0xD1);
                    for (int i = 0; i < row.Length; i++) WriteValue(result.Columns[i].Kind, row[i]);
                }
                WriteDone(doneToken, more | DoneCount, 0xC1, result.Rows.Count);
            }
        }

        void WriteValue(Kind kind, object v)
        {
            bool isNull = v is DBNull;
            switch (kind)
            {
                case Kind.Int:
                case Kind.Int4:
                    int size = kind == Kind.Int ? 8 : 4;
                    output.WriteByte((byte)(isNull ? 0 : size));
                    if (!isNull) output.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, size);
                    break;
                case Kind.Float:
                    output.WriteByte((byte)(isNull ? 0 : 8));
                    if (!isNull) output.Write(BitConverter.GetBytes(Convert.ToDouble(v)), 0, 8);
                    break;
                case Kind.NVarChar:
                    if (isNull) { WriteUInt16(0xFFFF); break; }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v));
                    WriteUInt16(text.Length);
                    output.Write(text, 0, text.Length);
                    break;
                default:
                    if (isNull) { output.Write(BitConverter.GetBytes(ulong.MaxValue), 0, 8); break; }
                    byte[] data = Encoding.Unicode.GetBytes(Convert.ToString(v));
                    output.Write(BitConverter.GetBytes((ulong)data.Length), 0, 8);
                    if (data.Length > 0)
                    {
                        output.Write(BitConverter.GetBytes(data.Length), 0, 4);
                        output.Write(data, 0, data.Length);
                    }
                    output.Write(BitConverter.GetBytes(0), 0, 4);
                    break;
            }
        }

        void WriteError(SqlError e)
        {
            MemoryStream body = new MemoryStream();
            body.Write(BitConverter.GetBytes(e.Number), 0, 4);
            body.WriteByte(1);  // state
            body.WriteByte(16); // class
            byte[] text = Encoding.Unicode.GetBytes(e.Message);
            body.Write(BitConverter.GetBytes((ushort)(text.Length / 2)), 0, 2);
            body.Write(text, 0, text.Length);
            byte[] server = Utf16Bytes("localhost");
            body.Write(server, 0, server.Length);
            body.WriteByte(0);  // procedure name
            body.Write(BitConverter.GetBytes(1), 0, 4);
            output.WriteByte(0xAA);
            WriteUInt16((int)body.Length);
            body.WriteTo(output);
        }

        void WriteDone(byte token, int status, int command, long count)
        {
            output.WriteByte(token);
            WriteUInt16(status);
            WriteUInt16(command);
            output.Write(BitConverter.GetBytes(count), 0, 8);
        }

        void WriteEnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            output.WriteByte(0xE3);
            WriteUInt16(1 + newValue.Length + oldValue.Length);
            output.WriteByte(type);
            output.Write(newValue, 0, newValue.Length);
            output.Write(oldValue, 0, oldValue.Length);
        }

        void WriteUInt16(int value)
        {
            output.WriteByte((byte)value);
            output.WriteByte((byte)(value >> 8));
        }

        /// <summary>B_VARCHAR: a character count byte, then UTF-16.</summary>
        static byte[] Utf16Bytes(string text)
        {
            return Prefixed(Encoding.Unicode.GetBytes(text), (byte)text.Length);
        }

        static byte[] Prefixed(byte[] data)
        {
            return Prefixed(data, (byte)data.Length);
        }

        static byte[] Prefixed(byte[] data, byte prefix)
        {
            byte[] result = new byte[data.Length + 1];
            result[0] = prefix;
            Array.Copy(data, 0, result, 1, data.Length);
            return result;
        }
    }
}
