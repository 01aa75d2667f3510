// Stand-in for the Datapost Peppol access point (https://peppol.datapost.com.sg and peppoltest.datapost.com.sg,
// see README.md "Stand-ins"): the REST calls that 006/NorsaVexDatapost.cs makes. It issues tokens for Basic
// credentials, keeps every document PUT to it on disk (sent/<kind>/), lists and hands back the documents it
// holds, sent ones (type=1) and those put in its inbox folder (inbox/<kind>/*.xml, type=2), reading number,
// parties and amount from the UBL itself, and keeps the IRAS C5 (InvoiceNow) state per Peppol id. Its GST search
// answers REGISTERED for a number listed in gst-register.txt (one a line), NOT FOUND otherwise.
// Nothing is billed: it keeps no credit. TLS (with a certificate) or plain HTTP on the ports given.
// It also answers for the public PEPPOL directory (directory.peppol.eu, 003/Utility/NorsaVexPeppolDirectory.cs): a search
// for a participant counts it as listed when directory/<Peppol id> exists (e.g. directory/0195:SGUEN201912345A,
// made by a test, like the inbox files) or when a document in its inbox was sent by that Peppol id.
// Usage: Datapost.exe <data folder> [--cert <file.pfx>] [--ip <address>] <port>...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace Datapost
{
    public class DatapostServer
    {
        readonly string data;
        readonly X509Certificate2 cert;
        readonly HashSet<string> tokens = new HashSet<string>();

        static void Main(string[] args)
        {
            X509Certificate2 cert = null;
            IPAddress ip = IPAddress.Loopback;
            DatapostServer server = null;
            var ports = new List<int>();
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--cert") cert = new X509Certificate2(args[++i], "");
                else if (args[i] == "--ip") ip = IPAddress.Parse(args[++i]);
                else ports.Add(int.Parse(args[i]));
            }
            server = new DatapostServer(args[0], cert);
            foreach (int port in ports)
            {
                var l = new TcpListener(ip, port);
                l.Start();
                new Thread(() => { while (true) { TcpClient c = l.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => server.Serve(c)); } }).Start();
                Console.WriteLine("Datapost stand-in on " + ip + ":" + port + ", documents in " + args[0]);
            }
        }

        public DatapostServer(string data, X509Certificate2 cert)
        {
            this.data = data;
            this.cert = cert;
        }

        void Serve(TcpClient c)
        {
            using (c)
            {
                try
                {
                    Stream s = c.GetStream();
                    byte[] first = new byte[1];
                    if (c.Client.Receive(first, 1, SocketFlags.Peek) == 1 && first[0] == 0x16)
                    {
                        var tls = new SslStream(s);
                        tls.AuthenticateAsServer(cert);
                        s = tls;
                    }
                    // request line and headers, byte by byte so the body stays in the stream
                    var head = new StringBuilder();
                    int b;
                    while (!head.ToString().EndsWith("\r\n\r\n") && (b = s.ReadByte()) >= 0) head.Append((char)b);
                    string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                        .GroupBy(p => p[0].Trim().ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First()[1].Trim());
                    string v;
                    if (headers.TryGetValue("expect", out v) && v.ToLowerInvariant() == "100-continue") Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = new byte[headers.TryGetValue("content-length", out v) ? int.Parse(v) : 0];
                    for (int n = 0, r; n < body.Length && (r = s.Read(body, n, body.Length - n)) > 0; n += r) { }
                    string[] req = lines[0].Split(' ');
                    string auth;
                    headers.TryGetValue("authorization", out auth);
                    string type;
                    int status = 200;
                    byte[] answer = Answer(req[0], new Uri(new Uri("http://localhost"), req[1]), auth ?? "", headers.TryGetValue("content-type", out v) ? v : "", body, ref status, out type);
                    Write(s, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: " + type + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
                    s.Write(answer, 0, answer.Length);
                    s.Flush();
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        byte[] Answer(string method, Uri uri, string auth, string contentType, byte[] body, ref int status, out string type)
        {
            type = "application/json";
            string path = Uri.UnescapeDataString(uri.AbsolutePath);
            var q = HttpUtility.ParseQueryString(uri.Query);
            Console.WriteLine(method + " " + uri.PathAndQuery);
            string credentials = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) : "";
            bool basic = credentials.Split(':')[0] != "" && credentials.IndexOf(':') < credentials.Length - 1;

            // The public Peppol Directory gives each match the participant's business-card
            // entities and document types, along with paging fields; this stub answers with only
            // total-result-count and a lower-cased participantID.
            if (path == "/search/1.0/json" && method == "GET") return DirectorySearch(q["participant"] ?? "");
            if (path.EndsWith("/app/services/rest/auth/token") && method == "POST")
            {
                if (!basic) return Error(ref status, 401, "Invalid client credentials");
                string token = Guid.NewGuid().ToString("N");
                // Tokens stay valid for as long as the process runs, because the one-hour expiry
                // given in the reply is never checked here.
                lock (tokens) tokens.Add(token);
                string exp = DateTime.UtcNow.AddHours(1).ToString("s");
                return Json("{\"username\":\"" + credentials.Split(':')[0] + "\",\"access_token\":\"" + token + "\",\"access_token_expiration\":\"" + exp
                    + "\",\"refresh_token\":\"" + Guid.NewGuid().ToString("N") + "\",\"refresh_token_expiration\":\"" + exp + "\"}");
            }
            const string business = "/services/rest/peppol/business/";
            int at = path.IndexOf(business);
            if (at < 0) return Error(ref status, 404, "Not Found");
            List<string> seg = path.Substring(at + business.Length).Split('/').Skip(1).ToList();   // after the API version

            if (seg[0] == "iras" && seg.Count > 1 && seg[1] != "submit")
            {
                string bearer = auth.StartsWith("Bearer ") ? auth.Substring(7) : "";
                lock (tokens) if (!tokens.Contains(bearer)) return Error(ref status, 401, "Invalid or expired token");
                if (seg[1] == "c5status") return C5State(q["peppolId"], null, null, null);
                if (seg[1] == "gst")
                {
                    // registered when listed in gst-register.txt (one GST number a line, put there like the inbox files)
                    string gst = (string)JsonValue(Encoding.UTF8.GetString(body), "gstNum"), register = Path.Combine(data, "gst-register.txt");
                    bool registered = !string.IsNullOrWhiteSpace(gst) && File.Exists(register)
                        && File.ReadAllLines(register).Any(l => string.Equals(l.Trim(), gst.Trim(), StringComparison.OrdinalIgnoreCase));
                    return Json("{\"gstNum\":\"" + gst + "\",\"status\":\"" + (registered ? "REGISTERED" : "NOT FOUND") + "\"}");
                }
                string json = Encoding.UTF8.GetString(body);
                string email = (string)JsonValue(json, "signerEmail"), name = (string)JsonValue(json, "signerName");
                if (string.IsNullOrWhiteSpace(email) || string.IsNullOrWhiteSpace(name)) return Error(ref status, 400, "signerEmail and signerName are required");
                string state = seg[1] == "activate" && method == "POST" ? "ACTIVATED" : seg[1] == "deactivate" ? "DEACTIVATED" : seg[1] == "cancel" ? "CANCELLED" : null;
                if (state == null || seg.Count < 3) return Error(ref status, 404, "Not Found");
                return C5State(seg[2], state, email, name);
            }

            if (!basic) return Error(ref status, 401, "Invalid client credentials");
            bool irasSubmit = seg[0] == "iras" && seg.Count > 2 && seg[1] == "submit";
            if (irasSubmit) seg.RemoveRange(0, 2);
            if (method == "PUT" && seg.Count == 3) return Receive(seg[0] == "order" ? "orders" : seg[0], seg[1], seg[2], contentType, body, ref status);
            if (method != "GET") return Error(ref status, 404, "Not Found");

            string kind = seg[0], last = seg[seg.Count - 1];
            string ext = Path.GetExtension(last).TrimStart('.');
            if (seg.Count == 1) kind = Path.GetFileNameWithoutExtension(last);
            if (kind == "order") kind = "orders";
            List<Dictionary<string, object>> docs = Documents(kind);
            if (seg.Count == 1 || seg.Count == 3)
            {
                // a query: criteria (type=1 sent, type=2 received, nonPeppol) or one client batch reference
                if (seg.Count == 3) docs = docs.Where(d => (string)d["clientRef"] == Path.GetFileNameWithoutExtension(last)).ToList();
                if (q["type"] != null) docs = docs.Where(d => d["type"].ToString() == q["type"]).ToList();
                docs = NonPeppol(docs, q["nonPeppol"]);
                if (ext == "csv")
                {
                    type = "text/csv";
                    return Encoding.UTF8.GetBytes("documentNo,uploadTime,sender,receiver,amount,status\r\n" + string.Concat(docs.Select(d =>
                        d["documentNo"] + "," + d["uploadTime"] + "," + d["sender"] + "," + d["receiver"] + "," + d["amount"] + "," + d["status"] + "\r\n")));
                }
                return Json("{\"total\":" + docs.Count + ",\"firstIndex\":" + (docs.Count == 0 ? 0 : 1) + ",\"lastIndex\":" + docs.Count + ",\"info\":[" + string.Join(",", docs.Select(Info)) + "]}");
            }
            // one document by its number, with the other party as sender= or receiver=
            string no = Path.GetFileNameWithoutExtension(last);
            Dictionary<string, object> doc = NonPeppol(docs, q["nonPeppol"]).FirstOrDefault(d => (string)d["documentNo"] == no
                && (string.IsNullOrEmpty(q["sender"]) || (string)d["sender"] == q["sender"] || (string)d["receiver"] == q["sender"])
                && (string.IsNullOrEmpty(q["receiver"]) || (string)d["receiver"] == q["receiver"] || (string)d["sender"] == q["receiver"]));
            if (doc == null) return Error(ref status, 404, "Document " + no + " not found");
            type = ext == "xml" ? "application/xml" : "text/plain";
            return File.ReadAllBytes((string)doc["file"]);
        }

        /// <summary>The directory's search for one participant (scheme::Peppol id): the participants it lists of that id.</summary>
        byte[] DirectorySearch(string participant)
        {
            string id = participant.Substring(participant.IndexOf("::") < 0 ? 0 : participant.IndexOf("::") + 2);
            string dir = Path.Combine(data, "directory");
            string inbox = Path.Combine(data, "inbox");
            bool listed = id != "" && (Directory.Exists(dir) && Directory.GetFiles(dir).Any(f => string.Equals(Path.GetFileName(f), id, StringComparison.OrdinalIgnoreCase))
                || Directory.Exists(inbox) && Directory.GetDirectories(inbox).SelectMany(k => Documents(Path.GetFileName(k)))
                    .Any(d => (int)d["type"] == 2 && string.Equals((string)d["sender"], id, StringComparison.OrdinalIgnoreCase)));
            return Json("{\"version\":\"1.0\",\"total-result-count\":" + (listed ? 1 : 0) + ",\"matches\":[" + (listed ? "{\"participantID\":{\"scheme\":\"iso6523-actorid-upis\",\"value\":\""
                + HttpUtility.JavaScriptStringEncode(id.ToLowerInvariant()) + "\"}}" : "") + "]}");
        }

        /// <summary>A PUT document: the multipart part "document" kept under sent/kind/ as client reference.xml.</summary>
        byte[] Receive(string kind, string format, string clientRef, string contentType, byte[] body, ref int status)
        {
            string text = Encoding.UTF8.GetString(body);
            string boundary = contentType.Contains("boundary=") ? "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"') : text.Split('\r')[0];
            string part = text.Split(new[] { boundary }, StringSplitOptions.None).FirstOrDefault(p => p.Contains("name=\"document\""));
            if (part == null) return Error(ref status, 400, "No document part");
            string xml = part.Substring(part.IndexOf("\r\n\r\n") + 4);
            xml = xml.Substring(0, xml.LastIndexOf("\r\n")).TrimStart('\uFEFF');
            Dictionary<string, object> d;
            try { d = Read(XDocument.Parse(xml)); }
            catch (Exception ex) { return Error(ref status, 400, "Invalid UBL document: " + ex.Message); }
            if ((string)d["documentNo"] == "" || (string)d["sender"] == "" || (string)d["receiver"] == "")
                return Error(ref status, 400, "Document number, sender and receiver endpoint are required");
            string dir = Path.Combine(data, "sent", kind);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, clientRef + ".xml"), xml);
            File.WriteAllText(Path.Combine(dir, clientRef + ".meta"), format);
            d = Documents(kind).First(x => (string)x["clientRef"] == clientRef);
            return Json("{\"serverReceipt\":\"" + Guid.NewGuid() + "\",\"clientRef\":\"" + clientRef + "\",\"status\":\"" + d["status"] + "\",\"info\":[" + Info(d) + "]}");
        }

        /// <summary>Every document of a kind that it holds, newest first: sent ones (type 1) and the inbox (type 2).</summary>
        List<Dictionary<string, object>> Documents(string kind)
        {
            var list = new List<Dictionary<string, object>>();
            foreach (int t in new[] { 1, 2 })
            {
                string dir = Path.Combine(data, t == 1 ? "sent" : "inbox", kind);
                if (!Directory.Exists(dir)) continue;
                foreach (string f in Directory.GetFiles(dir, "*.xml").OrderByDescending(File.GetLastWriteTimeUtc))
                {
                    Dictionary<string, object> d;
                    try { d = Read(XDocument.Load(f)); } catch { continue; }
                    string meta = Path.ChangeExtension(f, ".meta");
                    d["type"] = t;
                    d["file"] = f;
                    d["clientRef"] = Path.GetFileNameWithoutExtension(f);
                    d["nonPeppol"] = File.Exists(meta) && File.ReadAllText(meta).StartsWith("non-peppol");
                    d["uploadTime"] = File.GetLastWriteTime(f).ToString("s");
                    d["status"] = t == 1 ? "SENT" : "RECEIVED";
                    list.Add(d);
                }
            }
            return list;
        }

        static List<Dictionary<string, object>> NonPeppol(List<Dictionary<string, object>> docs, string filter)
        {
            if (filter == "Exclude") return docs.Where(d => !(bool)d["nonPeppol"]).ToList();
            if (filter == "Only") return docs.Where(d => (bool)d["nonPeppol"]).ToList();
            return docs;
        }

        /// <summary>Number, type, parties (schemeID:endpoint), amount and reference read from a UBL document.</summary>
        static Dictionary<string, object> Read(XDocument x)
        {
            XElement root = x.Root;
            string name = root.Name.LocalName;
            Func<string, string> get = p =>
            {
                IEnumerable<XElement> e = new[] { root };
                foreach (string n in p.Split('/')) e = e.Elements().Where(c => c.Name.LocalName == n);
                XElement found = e.FirstOrDefault();
                if (found == null) return "";
                XAttribute scheme = found.Attribute("schemeID");
                return scheme != null ? scheme.Value + ":" + found.Value.Trim() : found.Value.Trim();
            };
            bool order = name.StartsWith("Order") && name != "OrderResponse";
            string sender = name == "ApplicationResponse" ? "SenderParty/EndpointID" : order ? "BuyerCustomerParty/Party/EndpointID"
                : name == "OrderResponse" ? "SellerSupplierParty/Party/EndpointID" : "AccountingSupplierParty/Party/EndpointID";
            string receiver = name == "ApplicationResponse" ? "ReceiverParty/EndpointID" : order ? "SellerSupplierParty/Party/EndpointID"
                : name == "OrderResponse" ? "BuyerCustomerParty/Party/EndpointID" : "AccountingCustomerParty/Party/EndpointID";
            string documentType = name == "OrderChange" ? "ORDER CHANGE" : name == "OrderCancellation" ? "ORDER CANCEL" : name == "ApplicationResponse" ? "INVOICE RESPONSE"
                : string.Concat(name.Select((ch, i) => i > 0 && char.IsUpper(ch) ? " " + ch : ch.ToString())).ToUpperInvariant();
            string amount = get("LegalMonetaryTotal/PayableAmount");
            if (amount == "") amount = get("AnticipatedMonetaryTotal/PayableAmount");
            string reference = get("OrderReference/ID");
            if (reference == "") reference = get("DocumentResponse/DocumentReference/ID");
            return new Dictionary<string, object> {
                { "documentNo", get("ID") }, { "documentUuid", get("UUID") }, { "documentType", documentType }, { "sender", sender = get(sender) }, { "receiver", get(receiver) },
                { "amount", amount }, { "referenceNo", reference },
                { "responseCode", name == "OrderResponse" ? get("OrderResponseCode") : get("DocumentResponse/Response/ResponseCode") } };
        }

        static string Info(Dictionary<string, object> d)
        {
            return "{" + string.Join(",", new[] { "documentNo", "documentUuid", "documentType", "uploadTime", "sender", "receiver", "amount", "status", "referenceNo", "responseCode", "clientRef" }
                .Select(k => "\"" + k + "\":\"" + HttpUtility.JavaScriptStringEncode(d[k] + "") + "\""))
                + ",\"statusMessage\":\"\",\"invalidated\":false,\"type\":" + d["type"] + ",\"nonPeppol\":" + d["nonPeppol"].ToString().ToLower() + "}";
        }

        /// <summary>The C5 (InvoiceNow) state of a Peppol id, kept in c5/&lt;id&gt;.txt; a new state when one is given.</summary>
        byte[] C5State(string peppolId, string state, string email, string name)
        {
            string dir = Path.Combine(data, "c5");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, HttpUtility.UrlEncode(peppolId ?? "") + ".txt");
            if (state != null) File.WriteAllLines(file, new[] { state, email, name, DateTime.Now.ToString("s") });
            string[] s = File.Exists(file) ? File.ReadAllLines(file) : new[] { "NOT_ACTIVATED", "", "", "" };
            return Json("{\"data\":{\"actualSignerName\":\"" + s[2] + "\",\"actualSignerEmail\":\"" + s[1] + "\",\"initiatedDate\":\"" + s[3] + "\",\"signed\":\""
                + (s[0] == "ACTIVATED").ToString().ToLower() + "\",\"signerEmail\":\"" + s[1] + "\",\"signerName\":\"" + s[2] + "\",\"signingLink\":\"\",\"signedDate\":\"" + s[3]
                + "\",\"state\":\"" + s[0] + "\"}}");
        }

        static object JsonValue(string json, string key)
        {
            // AddJsonBody sends objects as JSON, and strings already serialised once more as a JSON string
            var ser = new System.Web.Script.Serialization.JavaScriptSerializer();
            object o = ser.DeserializeObject(json);
            if (o is string) o = ser.DeserializeObject((string)o);
            var map = o as Dictionary<string, object>;
            return map != null && map.ContainsKey(key) ? map[key] : null;
        }

        static byte[] Json(string s) { return Encoding.UTF8.GetBytes(s); }

        static byte[] Error(ref int status, int code, string message)
        {
            status = code;
            return Json("{\"status\":\"ERROR\",\"statusMessage\":\"" + HttpUtility.JavaScriptStringEncode(message) + "\"}");
        }
    }
}
