// Stand-in for the maker's bug tracker, so that error reports and feedback can be filed here: an HTTP
// listener on 127.0.0.1 that takes the tracker's ScoutSubmit form posts, files each as a case and
// prints it. Usage: BugTracker [port], 8080 unless told another.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class BugTracker
    {
        public class Case
        {
            public int Number;
            public int Occurrences;
            public Dictionary<string, string> Fields;
        }

        public readonly List<Case> Cases = new List<Case>();
        readonly TcpListener _listener;

        public BugTracker(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            new BugTracker(port).Start();
            Console.WriteLine("Bug tracker stand-in listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public EndPoint Endpoint
        {
            get { return _listener.LocalEndpoint; }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }

                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    int length = 0;
                    reader.ReadLine();  // the request line
                    // Only a Content-Length body is read; a chunked body, which HTTP/1.1 servers
                    // must accept, is left unread here, and the empty form gets an Error answer
                    // for missing fields.
                    for (string header; (header = reader.ReadLine()) != "" && header != null;)
                    {
                        if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) { length = int.Parse(header.Substring(15).Trim()); }
                        if (header.StartsWith("Expect: 100-continue", StringComparison.OrdinalIgnoreCase)) { Write(stream, "HTTP/1.1 100 Continue\r\n\r\n"); }
                    }
                    var body = new char[length];
                    for (int read = 0; read < length;) { read += reader.Read(body, read, length - read); }

                    string answer = FileCase(new string(body));
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nConnection: close\r\nContent-Length: " + answer.Length + "\r\n\r\n" + answer);
                }
            }
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        // Files a post as a case: a new case for a new title, else another occurrence of the open case
        // with that title, unless ForceNewBug is 1.
        string FileCase(string form)
        {
            var fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                fields[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
            }
            foreach (string required in new[] { "ScoutUserName", "ScoutProject", "ScoutArea", "Description" })
            {
                if (!fields.ContainsKey(required) || fields[required] == "") { return "<?xml version=\"1.0\"?><Error>" + required + " is missing</Error>"; }
            }

            Case filed;
            lock (Cases)
            {
                filed = fields.ContainsKey("ForceNewBug") && fields["ForceNewBug"] == "1" ? null : Cases.Find(c => c.Fields["Description"] == fields["Description"]);
                if (filed == null)
                {
                    filed = new Case { Number = Cases.Count + 1, Fields = fields };
                    Cases.Add(filed);
                }
                filed.Occurrences++;
            }
            Console.WriteLine("Case " + filed.Number + " (occurrence " + filed.Occurrences + "): " + fields["Description"]);
            foreach (var field in fields) { Console.WriteLine("  " + field.Key + ": " + field.Value); }

            string message;
            fields.TryGetValue("ScoutDefaultMessage", out message);
            return "<?xml version=\"1.0\"?><Success>" + SecurityElement.Escape(string.IsNullOrEmpty(message) ? filed.Number.ToString() : message) + "</Success>";
        }
    }
}
