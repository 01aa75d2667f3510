// Stand-in for the vendor's update and licence web service: the ocreg/Services/AConline.aspx,
// AConlineR2.aspx and online.aspx questions and the /jalrabex_bin/<name><version>.zip downloads that
// the Starter, both Updaters and jalrabex.exe send to webservice[2].updates.example, webservice.example
// and webservice.vendor.example. It serves a folder of packages (PridaFen.zip, JALRABEX.zip), answers
// the Starter's update question (UPU, no licence in it) with the version of the .exe in PridaFen.zip,
// and refuses every licence question (the APU, DCU and RPU update questions carry the licence too), as
// the licence server does for a machine it does not know. Plain HTTP, proxy requests, CONNECT tunnels
// and (with a certificate) TLS.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace UpdateService
{
    public class UpdateServer
    {
        readonly string folder;
        readonly X509Certificate2 cert;
        readonly List<TcpListener> listeners = new List<TcpListener>();

        public UpdateServer(string folder, X509Certificate2 cert = null)
        {
            this.folder = folder;
            this.cert = cert;
        }

        /// <summary>Listens on 127.0.0.1:port (0: a free port) and returns the port.</summary>
        public int Start(int port)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            listeners.Add(l);
            new Thread(() => {
                while (true)
                {
                    TcpClient c;
                    try { c = l.AcceptTcpClient(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(c));
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)l.LocalEndpoint).Port;
        }

        public void Stop()
        {
            foreach (TcpListener l in listeners) l.Stop();
        }

        /// <summary>The version a package carries: the FileVersion of its .exe, else the date of its newest file.</summary>
        public static string Version(string zip)
        {
            using (ZipArchive a = ZipFile.OpenRead(zip))
            {
                ZipArchiveEntry exe = a.Entries.FirstOrDefault(e => e.FullName == e.Name && e.Name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
                if (exe == null) return a.Entries.Max(e => e.LastWriteTime).ToString("yyyyMMdd");
                string tmp = Path.GetTempFileName();
                try
                {
                    exe.ExtractToFile(tmp, true);
                    return FileVersionInfo.GetVersionInfo(tmp).FileVersion;
                }
                finally { File.Delete(tmp); }
            }
        }

        void Serve(TcpClient c)
        {
            using (c)
            {
                try
                {
                    Stream s = c.GetStream();
                    while (true)
                    {
                        byte[] first = new byte[1];
                        if (s is NetworkStream && c.Client.Receive(first, 1, SocketFlags.Peek) == 1 && first[0] == 0x16)
                        {
                            // a TLS handshake record: https straight to this port or through a tunnel
                            if (cert == null) return;
                            SslStream tls = new SslStream(s);
                            tls.AuthenticateAsServer(cert);
                            s = tls;
                        }
                        string[] line = ReadHead(s).Split(' ');
                        if (line[0] != "CONNECT")
                        {
                            Answer(s, line[0], line[1]);
                            return;
                        }
                        Write(s, "HTTP/1.1 200 Connection established\r\n\r\n");
                    }
                }
                catch (Exception) { }
            }
        }

        // Request line and headers, read byte by byte so nothing after them is consumed.
        static string ReadHead(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while (!sb.ToString().EndsWith("\r\n\r\n") && (b = s.ReadByte()) >= 0) sb.Append((char)b);
            return sb.ToString().Split('\r')[0];
        }

        void Answer(Stream s, string method, string target)
        {
            // origin form (/path?query), or absolute form when a program goes through the Config.xml proxy
            Uri uri = new Uri(new Uri("http://localhost"), target);
            string page = uri.Segments.Last();

            if (uri.AbsolutePath.StartsWith("/jalrabex_bin/", StringComparison.OrdinalIgnoreCase))
            {
                string zip = Directory.GetFiles(folder, "*.zip").FirstOrDefault(f =>
                    string.Equals(Path.GetFileNameWithoutExtension(f) + Version(f) + ".zip", page, StringComparison.OrdinalIgnoreCase));
                if (zip == null)
                    Send(s, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not Found"), method);
                else
                    Send(s, "200 OK", "application/x-zip-compressed", File.ReadAllBytes(zip), method);
                return;
            }
            if (!new[] { "AConline.aspx", "AConlineR2.aspx", "online.aspx" }.Contains(page, StringComparer.OrdinalIgnoreCase))
            {
                Send(s, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not Found"), method);
                return;
            }

            Dictionary<string, string> q = new Dictionary<string, string>();
            foreach (string p in uri.Query.TrimStart('?').Split('&'))
            {
                string[] kv = p.Split(new[] { '=' }, 2);
                q[kv[0]] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : "";
            }
            string pdt, job;
            q.TryGetValue("pdt", out pdt);
            q.TryGetValue("job", out job);
            // Updater R2 strips "NORSAVEX-AC10R2-" from its AConline.aspx answers, the others "NORSAVEX-AC10-".
            string status = "===NORSAVEX-" + (page.Equals("AConline.aspx", StringComparison.OrdinalIgnoreCase) && pdt == "AC10R2" ? "AC10R2" : "AC10") + "-";
            string[] spans;
            // News (pdt=Notice/Notice2) is no licence question: there is none, which the program reads from an empty answer.
            if (pdt != null && pdt.StartsWith("Notice"))
                spans = new string[0];
            else if (job != "UPU")
                spans = new[] { status + "ERROR===", "" };
            else
            {
                // status, version of the Updater package
                string zip = Path.Combine(folder, "PridaFen.zip");
                spans = new[] { status + "OK===", File.Exists(zip) ? Version(zip) : "" };
            }
            Send(s, "200 OK", "text/html", Encoding.ASCII.GetBytes(string.Concat(spans.Select(x => "<span>" + x + "</span>"))), method);
        }

        static void Send(Stream s, string status, string type, byte[] body, string method)
        {
            Write(s, "HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            if (method != "HEAD") s.Write(body, 0, body.Length);
            s.Flush();
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
