// SQL Server stand-in: the TDS wire format (packets, request reading, response tokens).
// Only what System.Data.SqlClient sends and reads is here: TDS 7.x packets, PRELOGIN, LOGIN7,
// SQL batches, RPC requests, transaction manager requests and attention.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Packet layer: joins request packets into messages and splits responses into packets.</summary>
    sealed class TdsPackets
    {
        public const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, TransactionManager = 0x0E, PreLogin = 0x12;
        readonly Stream stream;
        public int PacketSize = 4096;

        public TdsPackets(Stream stream) { this.stream = stream; }

        /// <summary>Reads one message (packets up to the end-of-message bit); null at end of stream.</summary>
        public byte[] Read(out byte type, out byte status)
        {
            var body = new MemoryStream();
            var header = new byte[8];
            type = 0; status = 0;
            while (true)
            {
                if (!Fill(header)) return null;
                type = header[0];
                status |= header[1];
                var data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!Fill(data)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool Fill(byte[] buffer)
        {
            for (int n = 0, r; n < buffer.Length; n += r)
                if ((r = stream.Read(buffer, n, buffer.Length - n)) == 0) return false;
            return true;
        }

        public void Send(byte type, byte[] payload)
        {
            int chunk = PacketSize - 8, offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - offset);
                bool last = offset + n == payload.Length;
                var packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = id++;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < payload.Length);
            stream.Flush();
        }
    }

    /// <summary>Reads the little-endian fields of a request message.</summary>
    sealed class TdsReader
    {
        readonly byte[] data;
        public int Pos;
        public TdsReader(byte[] data) { this.data = data; }
        public bool End => Pos >= data.Length;
        public byte Peek() => data[Pos];
        public byte U8() => data[Pos++];
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(data, Pos - 2); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(data, Pos - 4); }
        public long I64() { Pos += 8; return BitConverter.ToInt64(data, Pos - 8); }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(data, Pos, chars * 2); Pos += chars * 2; return s; }
        /// <summary>ALL_HEADERS (TDS 7.2+) in front of batches, RPCs and transaction requests: skipped.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(data, Pos); Pos += total; }

        /// <summary>PLP (partially length-prefixed) value, as for nvarchar(max); null for a NULL.</summary>
        public byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var body = new MemoryStream();
            for (int n; (n = I32()) != 0;) body.Write(Bytes(n), 0, n);
            return body.ToArray();
        }
    }

    /// <summary>Builds a response message out of tokens.</summary>
    sealed class TdsWriter
    {
        public readonly MemoryStream Body = new MemoryStream();
        public void U8(int v) => Body.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) => Body.Write(BitConverter.GetBytes(v), 0, 4);
        public void I64(long v) => Body.Write(BitConverter.GetBytes(v), 0, 8);
        public void Bytes(byte[] b) => Body.Write(b, 0, b.Length);
        public void BVarChar(string s) { s ??= ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => Body.ToArray();

        // DONE status bits and the command kinds the client tells apart (SELECT counts are not rows affected).
        public const int More = 0x01, Failed = 0x02, Count = 0x10, Attn = 0x20;
        public const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
        public void Done(int token, int status, int command, long rows) { U8(token); U16(status); U16(command); I64(rows); }

        /// <summary>ERROR (0xAA, class 11 and up) or INFO (0xAB) message token.</summary>
        public void Message(bool error, int number, string text, string proc = "")
        {
            var m = new TdsWriter();
            m.I32(number); m.U8(1); m.U8(error ? 16 : 0);
            m.UsVarChar(text); m.BVarChar("SqlServerStandIn"); m.BVarChar(proc); m.I32(1);
            U8(error ? 0xAA : 0xAB); U16((int)m.Body.Length); Bytes(m.ToArray());
        }

        /// <summary>ENVCHANGE with string values (database 1, packet size 4).</summary>
        public void EnvChange(int type, string newValue, string oldValue)
        {
            var m = new TdsWriter();
            m.U8(type); m.BVarChar(newValue); m.BVarChar(oldValue);
            U8(0xE3); U16((int)m.Body.Length); Bytes(m.ToArray());
        }

        /// <summary>ENVCHANGE with binary values (collation 7, begin 8 / commit 9 / rollback 10 transaction).</summary>
        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            U8(0xE3); U16(3 + newValue.Length + oldValue.Length);
            U8(type); U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue);
        }
    }
}
