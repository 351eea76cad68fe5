// 替身 SQL Server 的一部分：一个客户端连接上的 TDS 会话（TDS 7.4，不加密）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class TdsSession
    {
        private const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        private static readonly byte[] Collation = { 0x09, 0x04, 0x00, 0x0D, 0x00 };
        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly string dbFile;
        private SqliteConnection db;
        private long transactionId;

        public TdsSession(TcpClient client, string dbFile)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.dbFile = dbFile;
        }

        public void Run()
        {
            try
            {
                db = Program.Open(dbFile);
                byte type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    MemoryStream response = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(response, Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w); break;
                        case 0x01: Batch(w, message); break;
                        case 0x03: Rpc(w, message); break;
                        case 0x0E: TransactionRequest(w, message); break;
                        // An attention is only acknowledged. Requests here run to completion one
                        // at a time, so nothing is cancelled, unlike SQL Server, which stops the
                        // running request.
                        case 0x06: Done(w, DONE, 0x20, 0); break;
                        default: throw new InvalidDataException("TDS packet type " + type);
                    }
                    Send(response.ToArray());
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException)) Console.Error.WriteLine("SqlServer: " + ex);
            }
            finally
            {
                if (db != null) db.Dispose();
                client.Close();
            }
        }

        #region 报文
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int offset = 0;
            while (offset < count)
            {
                int n = stream.Read(buffer, offset, count - offset);
                if (n <= 0) return false;
                offset += n;
            }
            return true;
        }

        private void Send(byte[] data)
        {
            const int max = 4096 - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(max, data.Length - offset);
                bool last = offset + size >= data.Length;
                byte[] packet = new byte[size + 8];
                // Replies are cut into 4096-byte packets whatever packet size the client asked for
                // at login. SQL Server uses the negotiated size.
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)((size + 8) & 0xFF);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
            } while (offset < data.Length);
            stream.Flush();
        }
        #endregion

        #region 登录
        private void PreLogin(BinaryWriter w)
        {
            // 选项：VERSION、ENCRYPTION(不支持加密)、INSTOPT、THREADID、MARS
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Write((byte)i);
                w.Write((byte)(offset >> 8)); w.Write((byte)offset);
                w.Write((byte)(values[i].Length >> 8)); w.Write((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] v in values) w.Write(v);
        }

        private void Login(BinaryWriter w)
        {
            // The login message is never read. Any user name and password are accepted and the
            // database is always reported as POS, whereas SQL Server authenticates the user and
            // opens the requested database.
            EnvChange(w, 1, BVarChar("POS"), BVarChar("master"));
            EnvChange(w, 7, BVarByte(Collation), BVarByte(new byte[0]));
            byte[] progName = BVarChar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + progName.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(progName);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, DONE, 0, 0);
        }
        #endregion

        #region 请求
        private void Batch(BinaryWriter w, byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            Execute(w, sql, new Dictionary<string, object>(), DONE);
        }

        private void Rpc(BinaryWriter w, byte[] message)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.BaseStream.Position = r.ReadInt32();
            ushort nameLength = r.ReadUInt16();
            if (nameLength == 0xFFFF) r.ReadUInt16();
            else r.ReadBytes(nameLength * 2);
            r.ReadUInt16();
            string sql = null;
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int index = 0; r.BaseStream.Position < r.BaseStream.Length; index++)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                object value = ReadValue(r);
                // Only the sp_executesql shape is handled: the procedure name is skipped, the
                // first parameter is taken as the SQL text, the second is dropped and the rest are
                // bound by name. SQL Server runs whatever procedure is named.
                if (index == 0) sql = (string)value;
                else if (index > 1) parameters[name] = value;
            }
            Execute(w, sql, parameters, DONEINPROC);
            // The return status sent back is always zero.
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, DONEPROC, 0, 0);
        }

        private void TransactionRequest(BinaryWriter w, byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            ushort request = BitConverter.ToUInt16(message, headers);
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    case 5:
                        Sqlite("BEGIN");
                        descriptor = BitConverter.GetBytes(++transactionId);
                        EnvChange(w, 8, BVarByte(descriptor), BVarByte(new byte[0]));
                        break;
                    case 7:
                        Sqlite("COMMIT");
                        EnvChange(w, 9, BVarByte(new byte[0]), BVarByte(descriptor));
                        break;
                    case 8:
                        Sqlite("ROLLBACK");
                        EnvChange(w, 10, BVarByte(new byte[0]), BVarByte(descriptor));
                        break;
                    default:
                        throw new NotSupportedException("transaction request " + request);
                }
                Done(w, DONE, 0, 0);
            }
            catch (Exception ex)
            {
                Error(w, ex.Message);
                Done(w, DONE, 0x02, 0);
            }
        }

        private void Sqlite(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        /// <summary>逐条执行：有列的语句返回结果集，其余返回影响行数</summary>
        private void Execute(BinaryWriter w, string batch, Dictionary<string, object> parameters, byte doneToken)
        {
            List<string> statements;
            try
            {
                statements = SqlTranslator.Translate(batch);
            }
            catch (Exception ex)
            {
                Error(w, ex.Message);
                Done(w, doneToken, 0x02, 0);
                return;
            }
            for (int n = 0; n < statements.Count; n++)
            {
                ushort more = (ushort)(n < statements.Count - 1 ? 0x01 : 0x00);
                try
                {
                    using (SqliteCommand cmd = new SqliteCommand(statements[n], db))
                    {
                        foreach (KeyValuePair<string, object> p in parameters)
                        {
                            // A parameter is bound only to statements whose text contains its
                            // name, and DateTime values are bound as formatted text rather than as
                            // typed values.
                            if (statements[n].IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                                cmd.Parameters.AddWithValue(p.Key, p.Value is DateTime ? ((DateTime)p.Value).ToString("yyyy-MM-dd HH:mm:ss.fff") : p.Value);
                        }
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.FieldCount > 0)
                            {
                                int rows = ResultSet(w, reader);
                                Done(w, doneToken, (ushort)(0x10 | more), rows);
                            }
                            else
                            {
                                Done(w, doneToken, (ushort)(0x10 | more), Math.Max(reader.RecordsAffected, 0));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The request stops at the first failing statement. SQL Server carries on with
                    // the batch after many statement-level errors.
                    Console.Error.WriteLine("SqlServer: " + ex.Message + " in: " + statements[n]);
                    Error(w, ex.Message);
                    Done(w, doneToken, 0x02, 0);
                    return;
                }
            }
            if (statements.Count == 0) Done(w, doneToken, 0, 0);
        }
        #endregion

        #region 参数
        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                    {
                        ushort max = r.ReadUInt16();
                        r.ReadBytes(5);
                        bool unicode = type == 0xE7 || type == 0xEF;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = r.ReadUInt64();
                            if (total == ulong.MaxValue) return DBNull.Value;
                            MemoryStream ms = new MemoryStream();
                            for (uint chunk = r.ReadUInt32(); chunk > 0; chunk = r.ReadUInt32()) ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                            data = ms.ToArray();
                        }
                        else
                        {
                            ushort length = r.ReadUInt16();
                            if (length == 0xFFFF) return DBNull.Value;
                            data = r.ReadBytes(length);
                        }
                        return unicode ? Encoding.Unicode.GetString(data) : Encoding.UTF8.GetString(data);
                    }
                case 0x63: case 0x23:
                    {
                        r.ReadInt32();
                        r.ReadBytes(5);
                        int length = r.ReadInt32();
                        if (length < 0) return DBNull.Value;
                        byte[] data = r.ReadBytes(length);
                        return type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.UTF8.GetString(data);
                    }
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    {
                        r.ReadByte();
                        byte length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        byte[] data = r.ReadBytes(length);
                        if (type == 0x6D) return length == 4 ? BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                        if (type == 0x6F)
                        {
                            return length == 4
                                ? SqlEpoch.AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2))
                                : SqlEpoch.AddDays(BitConverter.ToInt32(data, 0)).AddMilliseconds(BitConverter.ToUInt32(data, 4) * 10.0 / 3.0);
                        }
                        long value = 0;
                        for (int i = length - 1; i >= 0; i--) value = (value << 8) | data[i];
                        if (length == 4) return (long)(int)value;
                        if (length == 2) return (long)(short)value;
                        return value;
                    }
                case 0x6A: case 0x6C:
                    {
                        r.ReadByte(); r.ReadByte();
                        byte scale = r.ReadByte();
                        byte length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        bool positive = r.ReadByte() == 1;
                        byte[] magnitude = r.ReadBytes(length - 1);
                        int[] bits = new int[4];
                        for (int i = 0; i < 12 && i < magnitude.Length; i++) bits[i / 4] |= magnitude[i] << (8 * (i % 4));
                        return new decimal(bits[0], bits[1], bits[2], !positive, scale);
                    }
                default:
                    // Parameter types not listed here throw. The exception ends the session and
                    // closes the connection, whereas SQL Server accepts these types.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }
        #endregion

        #region 结果
        private enum ColumnKind { BigInt, Float, Decimal, DateTime, Text }

        private int ResultSet(BinaryWriter w, SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    try { row[i] = reader.GetValue(i); }
                    catch (FormatException) { row[i] = reader.GetString(i); }
                }
                rows.Add(row);
            }
            ColumnKind[] kinds = new ColumnKind[count];
            byte[] scales = new byte[count];
            w.Write((byte)0x81);
            w.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                // Column types come from the values actually returned, not from the declared types
                // SQL Server would report. A column mixing integers and decimals becomes decimal,
                // and any other mix, or a column with no non-null value, becomes text.
                kinds[i] = KindOf(rows, i, out scales[i]);
                w.Write(0);
                w.Write((ushort)0x0001);
                switch (kinds[i])
                {
                    case ColumnKind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case ColumnKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case ColumnKind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(scales[i]); break;
                    case ColumnKind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                w.Write(BVarChar(reader.GetName(i)));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < count; i++) WriteValue(w, kinds[i], scales[i], row[i]);
            }
            return rows.Count;
        }

        private static ColumnKind KindOf(List<object[]> rows, int column, out byte scale)
        {
            ColumnKind? kind = null;
            scale = 0;
            foreach (object[] row in rows)
            {
                object v = row[column];
                if (v == null || v is DBNull) continue;
                ColumnKind k = v is long || v is int || v is short || v is byte || v is bool ? ColumnKind.BigInt
                    : v is double || v is float ? ColumnKind.Float
                    : v is decimal ? ColumnKind.Decimal
                    : v is DateTime ? ColumnKind.DateTime : ColumnKind.Text;
                if (k == ColumnKind.Decimal) scale = Math.Max(scale, (byte)((decimal.GetBits((decimal)v)[3] >> 16) & 0xFF));
                if (kind == null) kind = k;
                else if (kind != k)
                {
                    bool numeric = (kind == ColumnKind.BigInt || kind == ColumnKind.Decimal) && (k == ColumnKind.BigInt || k == ColumnKind.Decimal);
                    kind = numeric ? ColumnKind.Decimal : ColumnKind.Text;
                }
            }
            return kind ?? ColumnKind.Text;
        }

        private static void WriteValue(BinaryWriter w, ColumnKind kind, byte scale, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (kind)
            {
                case ColumnKind.BigInt:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)8); w.Write(Convert.ToInt64(v)); return;
                case ColumnKind.Float:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)8); w.Write(Convert.ToDouble(v)); return;
                case ColumnKind.Decimal:
                    {
                        if (isNull) { w.Write((byte)0); return; }
                        decimal d = Math.Round(Convert.ToDecimal(v), scale);
                        decimal scaled = Math.Abs(d);
                        for (int i = 0; i < scale; i++) scaled *= 10;
                        int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                        w.Write((byte)17);
                        w.Write((byte)(d < 0 ? 0 : 1));
                        w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        return;
                    }
                case ColumnKind.DateTime:
                    {
                        if (isNull) { w.Write((byte)0); return; }
                        DateTime dt = (DateTime)v;
                        uint ticks = (uint)Math.Min(Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3), 300L * 86400 - 1);
                        w.Write((byte)8); w.Write((dt.Date - SqlEpoch).Days); w.Write(ticks);
                        return;
                    }
                default:
                    {
                        if (isNull) { w.Write(ulong.MaxValue); return; }
                        string s = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                        byte[] data = Encoding.Unicode.GetBytes(s);
                        w.Write((ulong)data.Length);
                        if (data.Length > 0) { w.Write((uint)data.Length); w.Write(data); }
                        w.Write((uint)0);
                        return;
                    }
            }
        }
        #endregion

        #region 令牌
        private static void Done(BinaryWriter w, byte token, ushort status, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rows);
        }

        private static void Error(BinaryWriter w, string message)
        {
            byte[] msg = Encoding.Unicode.GetBytes(message);
            byte[] server = BVarChar("127.0.0.1");
            byte[] proc = BVarChar("");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length + server.Length + proc.Length + 4));
            // Every error carries the same fixed number, state and severity, not the specific
            // error number SQL Server would send.
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)message.Length);
            w.Write(msg);
            w.Write(server);
            w.Write(proc);
            w.Write(1);
        }

        private static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        private static byte[] BVarChar(string s)
        {
            byte[] data = Encoding.Unicode.GetBytes(s);
            byte[] result = new byte[data.Length + 1];
            result[0] = (byte)s.Length;
            Buffer.BlockCopy(data, 0, result, 1, data.Length);
            return result;
        }

        private static byte[] BVarByte(byte[] data)
        {
            byte[] result = new byte[data.Length + 1];
            result[0] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, result, 1, data.Length);
            return result;
        }
        #endregion
    }
}
