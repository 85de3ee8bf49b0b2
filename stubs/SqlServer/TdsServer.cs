// Stand-in for SQL Server: a small server on a loopback port that speaks just enough TDS 7.4 for
// the setup helper's SqlConnection (PRELOGIN without encryption, LOGIN7, SQL batches). It keeps
// each database as a SQLite file <folder>/<name>.db: it creates, drops, restores (a backup is a
// SQLite file) and checks databases itself, takes grants as done, and runs every other batch on
// the current database's file.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        private const byte PreloginMessage = 0x12, LoginMessage = 0x10, BatchMessage = 0x01, ReplyMessage = 0x04;
        private readonly string _folder;
        private readonly TcpListener _listener;

        public TdsServer(string folder, int port)
        {
            _folder = folder;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Usage: SqlServerStandIn.exe folder [port, 1433 by default]</summary>
        public static void Main(string[] args)
        {
            TdsServer server = new TdsServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 1433);
            server.Start();
            Console.WriteLine("Listening on 127.0.0.1:{0}, databases in {1}", server.Port, args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            Directory.CreateDirectory(_folder);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            string database = "master";
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    BinaryWriter reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    if (type == PreloginMessage)
                    {
                        // VERSION 11.0.3128, ENCRYPTION not supported, INSTOPT matched, MARS off.
                        reply.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF });
                        reply.Write(new byte[] { 11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0 });
                    }
                    else if (type == LoginMessage)
                    {
                        // The user name and password in LOGIN7 are never read, so any login
                        // succeeds; SQL Server checks them and refuses a wrong one.
                        int databaseLength = BitConverter.ToUInt16(message, 70);
                        database = databaseLength == 0 ? "master" : Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), databaseLength * 2);
                        reply.Write((byte)0xAD);
                        reply.Write((ushort)(1 + 4 + 1 + 2 * "SQL Server".Length + 4));
                        reply.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                        WriteBVarChar(reply, "SQL Server");
                        reply.Write(new byte[] { 11, 0, 0x0C, 0x38 });
                        WriteDatabaseChange(reply, database, "master");
                        WriteDone(reply, 0, 0);
                    }
                    else if (type == BatchMessage)
                    {
                        int headersLength = BitConverter.ToInt32(message, 0);
                        string sql = Encoding.Unicode.GetString(message, headersLength, message.Length - headersLength);
                        database = RunBatch(sql, database, reply);
                    }
                    WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
                }
            }
        }

        /// <summary>Carries out one batch and writes its reply; returns the current database after it.</summary>
        private string RunBatch(string sql, string database, BinaryWriter reply)
        {
            Match match;
            try
            {
                // Only "use [name]" alone in a batch is taken as a change of database; SQL Server
                // also accepts a name without brackets and USE among other statements.
                if ((match = Regex.Match(sql, @"^\s*use \[(?<db>[^\]]+)\]\s*$", RegexOptions.IgnoreCase)).Success)
                {
                    string newDatabase = match.Groups["db"].Value;
                    RequireDatabase(newDatabase, true);
                    WriteDatabaseChange(reply, newDatabase, database);
                    database = newDatabase;
                }
                else if ((match = Regex.Match(sql, @"CREATE DATABASE \[(?<db>[^\]]+)\]", RegexOptions.IgnoreCase)).Success)
                {
                    // A batch that matches CREATE, DROP or RESTORE DATABASE, or DB_ID, does only
                    // that here, and the rest of it is not run; SQL Server runs every statement in
                    // a batch.
                    RequireDatabase(match.Groups["db"].Value, false);
                    SqliteConnection.CreateFile(DatabaseFile(match.Groups["db"].Value));
                }
                else if ((match = Regex.Match(sql, @"DROP DATABASE \[(?<db>[^\]]+)\]", RegexOptions.IgnoreCase)).Success)
                {
                    RequireDatabase(match.Groups["db"].Value, true);
                    File.Delete(DatabaseFile(match.Groups["db"].Value));
                }
                else if ((match = Regex.Match(sql, @"RESTORE DATABASE \[(?<db>[^\]]+)\] FROM DISK = N'(?<file>[^']+)'", RegexOptions.IgnoreCase)).Success)
                {
                    // RESTORE only copies the named file as the database's SQLite file, where SQL
                    // Server reads a backup set from it.
                    File.Copy(match.Groups["file"].Value, DatabaseFile(match.Groups["db"].Value), true);
                }
                else if ((match = Regex.Match(sql, @"DB_ID\(N'(?<db>[^']+)'\)", RegexOptions.IgnoreCase)).Success)
                {
                    // One bit column, one row.
                    reply.Write(new byte[] { 0x81, 1, 0, 0, 0, 0, 0, 1, 0, 0x68, 1, 0 });
                    // Answers with a bit saying whether the database file exists; SQL Server's
                    // DB_ID gives the database's id as an int, or NULL when there is none.
                    reply.Write(new byte[] { 0xD1, 1, (byte)(File.Exists(DatabaseFile(match.Groups["db"].Value)) ? 1 : 0) });
                    WriteDone(reply, 0xC1, 1);
                    return database;
                }
                else if (!Regex.IsMatch(sql, @"\b(CREATE USER|GRANT|sp_addrolemember)\b", RegexOptions.IgnoreCase))
                {
                    // The batch runs as SQLite's SQL, so T-SQL that SQLite does not know fails
                    // here where SQL Server would run it.
                    RequireDatabase(database, true);
                    using (SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile(database)))
                    {
                        connection.Open();
                        new SqliteCommand(sql, connection).ExecuteNonQuery();
                    }
                }
                // A batch with CREATE USER, GRANT or sp_addrolemember also lands here, done
                // without anything run, unlike SQL Server.
                WriteDone(reply, 0, 0);
            }
            catch (Exception x)
            {
                string text = x.Message;
                reply.Write((byte)0xAA);
                reply.Write((ushort)(4 + 1 + 1 + 2 + 2 * text.Length + 1 + 1 + 4));
                // Every error goes out as number 50000, severity 16, state 1; SQL Server sends
                // each error's own number.
                reply.Write(50000);
                reply.Write(new byte[] { 1, 16 });
                reply.Write((ushort)text.Length);
                reply.Write(Encoding.Unicode.GetBytes(text));
                reply.Write(new byte[] { 0, 0 });
                reply.Write(1);
                WriteDone(reply, 0, 0, 0x02);
            }
            return database;
        }

        private string DatabaseFile(string database)
        {
            return Path.Combine(_folder, database + ".db");
        }

        /// <summary>Throws unless the database exists (master always does), or unless it doesn't.</summary>
        private void RequireDatabase(string database, bool exists)
        {
            if ((database.ToLowerInvariant() == "master" || File.Exists(DatabaseFile(database))) != exists)
            {
                throw new InvalidOperationException(string.Format(exists ? "Database '{0}' does not exist." : "Database '{0}' already exists.", database));
            }
        }

        private static void WriteBVarChar(BinaryWriter writer, string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        private static void WriteDatabaseChange(BinaryWriter writer, string newDatabase, string oldDatabase)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(1 + 1 + 2 * newDatabase.Length + 1 + 2 * oldDatabase.Length));
            writer.Write((byte)1);
            WriteBVarChar(writer, newDatabase);
            WriteBVarChar(writer, oldDatabase);
        }

        private static void WriteDone(BinaryWriter writer, ushort command, long rowCount, ushort status = 0)
        {
            writer.Write((byte)0xFD);
            writer.Write((ushort)(status | (rowCount > 0 ? 0x10 : 0)));
            writer.Write(command);
            writer.Write(rowCount);
        }

        /// <summary>Reads the packets of one message; null when the client has gone.</summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header, 8))
                {
                    return null;
                }
                type = header[0];
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, data, data.Length))
                {
                    return null;
                }
                message.Write(data, 0, data.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0, n;
            while (read < count && (n = stream.Read(buffer, read, count - read)) > 0)
            {
                read += n;
            }
            return read == count;
        }

        /// <summary>Sends a reply in one packet, or several when it is long.</summary>
        private static void WriteMessage(Stream stream, byte[] data)
        {
            const int maxData = 4096 - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(maxData, data.Length - offset);
                bool last = offset + length == data.Length;
                stream.Write(new byte[] { ReplyMessage, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
        }
    }
}
