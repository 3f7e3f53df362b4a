// A plain stand-in for the game engine, which is not rebuilt here: it lets the editor's code run.
// It listens on -debugport, prints each command the editor sends, answers from
// replies/<first word>.txt, sends the lines typed on its standard input, keeps the commands of the
// current level in level and brush files, and exits when the editor disconnects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using HPE;

namespace EngineStandIn
{
    static class Program
    {
        static NetworkStream mStream;
        static readonly object mSendLock = new object();
        static readonly string mRepliesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "replies");
        // The commands received since the level was started or loaded.
        static List<string> mLevel = new List<string>();

        static void Main(string[] args)
        {
            int port = int.Parse(args[Array.IndexOf(args, "-debugport") + 1]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Engine stand-in listening on port " + port);
            TcpClient client = listener.AcceptTcpClient();
            listener.Stop();
            mStream = client.GetStream();

            Thread input = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    SendLine(line, new string[0]);
            });
            input.IsBackground = true;
            input.Start();

            while (true)
            {
                ReadBytes(1);
                string text = Encoding.UTF8.GetString(ReadBytes(BitConverter.ToInt32(ReadBytes(4), 0)));
                byte[] data = ReadBytes(BitConverter.ToInt32(ReadBytes(4), 0));
                Console.WriteLine(text + " (" + data.Length + " bytes)");
                Handle(text);
            }
        }

        static void Handle(string text)
        {
            string[] words = text.Split(' ');
            string command = words[0].ToLowerInvariant();
            if ((command == "serializelevel" || command == "serializebrush") && words.Length > 2)
            {
                string path = text.Substring(words[0].Length + words[1].Length + 2);
                if (words[1] == "1")
                {
                    File.WriteAllLines(path, mLevel);
                }
                else if (!File.Exists(path))
                {
                    Console.WriteLine("No such file: " + path);
                }
                else
                {
                    // A level replaces what was there; a brush adds to it.
                    if (command == "serializelevel")
                        mLevel.Clear();
                    mLevel.AddRange(File.ReadAllLines(path));
                }
            }
            else if (command == "newlevel")
            {
                mLevel.Clear();
            }
            else
            {
                mLevel.Add(text);
            }

            string replies = Path.Combine(mRepliesDirectory, command + ".txt");
            if (File.Exists(replies))
            {
                foreach (string line in File.ReadAllLines(replies))
                    SendLine(line, words);
            }
        }

        /// <summary>Sends one reply line: `text` or `text @file`, `{1}`..`{9}` replaced by the received command's words.</summary>
        static void SendLine(string line, string[] words)
        {
            for (int i = 1; i < words.Length && i <= 9; i++)
                line = line.Replace("{" + i + "}", words[i]);
            if (line.Trim().Length == 0)
                return;

            byte[] data = new byte[0];
            int at = line.LastIndexOf(" @");
            if (at >= 0)
            {
                string file = Path.Combine(mRepliesDirectory, line.Substring(at + 2));
                line = line.Substring(0, at);
                if (!File.Exists(file))
                {
                    Console.WriteLine("No such file: " + file);
                    return;
                }
                if (Path.GetExtension(file).ToLowerInvariant() == ".xml")
                {
                    string notes = null;
                    HPSerializable serializable = HPSerializable.LoadFromXMLFile(file, ref notes) as HPSerializable;
                    if (serializable == null)
                    {
                        Console.WriteLine("Not an HPE XML file: " + file);
                        return;
                    }
                    data = HPSerializable.ExportToBinaryBytes(serializable);
                }
                else
                {
                    data = File.ReadAllBytes(file);
                }
            }

            byte kind = 0;
            if (line.StartsWith("log "))
            {
                kind = 1;
                line = line.Substring(4);
            }

            byte[] textBytes = Encoding.UTF8.GetBytes(line);
            MemoryStream message = new MemoryStream();
            message.WriteByte(kind);
            message.Write(BitConverter.GetBytes(textBytes.Length), 0, 4);
            message.Write(textBytes, 0, textBytes.Length);
            message.Write(BitConverter.GetBytes(data.Length), 0, 4);
            message.Write(data, 0, data.Length);
            lock (mSendLock)
            {
                mStream.Write(message.ToArray(), 0, (int)message.Length);
            }
        }

        /// <summary>Reads count bytes from the editor; exits when the editor has disconnected.</summary>
        static byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = 0;
                try
                {
                    n = mStream.Read(buffer, read, count - read);
                }
                catch (IOException)
                {
                }
                if (n == 0)
                {
                    Console.WriteLine("The editor disconnected.");
                    Environment.Exit(0);
                }
                read += n;
            }
            return buffer;
        }
    }
}
