// Replacement of the PrinoRiaUpdates SOAP web service (SOAP 1.1, document/literal, http://tempuri.org/) and of the SMS gateway, on 127.0.0.1 (the app reaches it through http_proxy).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace PrinoRiaUpdatesService
{
    public class Server : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";
        TcpListener listener;

        public Server(string dbPath) { Db = new Database(dbPath); }
        public Database Db { get; }
        public List<string> SentSms { get; } = new List<string>();   // number|message, one per number
        public List<string> Pushes { get; } = new List<string>();    // token|title|body|type
        public TextWriter Log { get; set; } = TextWriter.Null;        // one line per call

        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (Exception) { } // listener stopped
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Dispose() => listener?.Stop();

        // Minimal HTTP/1.1: kept-alive connections, proxy-form or origin-form target, Content-Length or chunked body.
        void Serve(TcpClient client)
        {
            using (client)
            using (var ns = client.GetStream())
            {
                var s = new BufferedStream(ns);
                try
                {
                    for (bool keep = true; keep;)
                    {
                        string first; try { first = Line(s); } catch (EndOfStreamException) { break; } catch (IOException) { break; }
                        var start = first.Split(' ');
                        var h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (string l; (l = Line(s)) != "";) { int i = l.IndexOf(':'); if (i > 0) h[l.Substring(0, i).Trim()] = l.Substring(i + 1).Trim(); }
                        if (h.TryGetValue("Expect", out var ex) && ex.StartsWith("100")) Write(ns, "HTTP/1.1 100 Continue\r\n\r\n");
                        // Without a "Connection: close" or "Proxy-Connection: close" header the
                        // connection stays open here, and that includes HTTP/1.0 requests. HTTP
                        // itself closes an HTTP/1.0 connection after one response unless the
                        // client asks for keep-alive.
                        keep = !(h.TryGetValue("Connection", out var cn) && cn.Equals("close", StringComparison.OrdinalIgnoreCase)) && !(h.TryGetValue("Proxy-Connection", out var pc) && pc.Equals("close", StringComparison.OrdinalIgnoreCase));
                        var body = new MemoryStream();
                        // When a request carries both Content-Length and chunked
                        // Transfer-Encoding, Content-Length decides the body here, whereas HTTP
                        // gives Transfer-Encoding precedence over Content-Length.
                        if (h.TryGetValue("Content-Length", out var cl)) Copy(s, body, int.Parse(cl));
                        else if (h.TryGetValue("Transfer-Encoding", out var te) && te.Contains("chunked"))
                            for (int n; (n = Convert.ToInt32(Line(s).Split(';')[0], 16)) > 0; Line(s)) Copy(s, body, n);
                        var target = start[1];
                        var path = Uri.TryCreate(target, UriKind.Absolute, out var u) ? u.PathAndQuery : target;
                        int code = 200; string type = "text/xml; charset=utf-8", text;
                        if (start[0] == "POST" && h.TryGetValue("SOAPAction", out var action))
                            text = Soap(action.Trim('"').Split('/').Last(), Encoding.UTF8.GetString(body.ToArray()), ref code);
                        else if (start[0] == "GET" && path.Contains("?")) { type = "text/plain"; text = Gateway(path.Substring(path.IndexOf('?') + 1)); }
                        else { code = 404; type = "text/plain"; text = "Not found"; }
                        var bytes = Encoding.UTF8.GetBytes(text);
                        Write(ns, "HTTP/1.1 " + code + (code == 200 ? " OK" : code == 500 ? " Internal Server Error" : " Not Found") + "\r\nContent-Type: " + type
                            + "\r\nContent-Length: " + bytes.Length + (keep ? "" : "\r\nConnection: close") + "\r\n\r\n");
                        ns.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception e) { Log.WriteLine("request failed: " + e.Message); }
            }
        }

        static string Line(Stream s)
        {
            var sb = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n';) { if (b < 0) throw new EndOfStreamException(); if (b != '\r') sb.Append((char)b); }
            return sb.ToString();
        }
        static void Copy(Stream s, Stream to, int n)
        {
            var buf = new byte[8192];
            for (int r; n > 0; n -= r) { if ((r = s.Read(buf, 0, Math.Min(n, buf.Length))) <= 0) throw new EndOfStreamException(); to.Write(buf, 0, r); }
        }
        static void Write(Stream s, string text) { var b = Encoding.ASCII.GetBytes(text); s.Write(b, 0, b.Length); }

        // One SOAP call: the body's operation element, its child elements bound by position to Operations' method of that name.
        string Soap(string op, string xml, ref int code)
        {
            var sw = new StringWriter();
            using (var w = XmlWriter.Create(sw, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                try
                {
                    var m = typeof(Operations).GetMethod(op, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        ?? throw new MissingMethodException("Server did not recognize the value of HTTP Header SOAPAction: " + op);
                    var doc = new XmlDocument();
                    doc.LoadXml(xml);
                    var call = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body").ChildNodes.OfType<XmlElement>().First();
                    var given = call.ChildNodes.OfType<XmlElement>().ToList();
                    var ps = m.GetParameters();
                    var args = ps.Select((p, i) => i < given.Count ? Arg(given[i], p.ParameterType) : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                    object result;
                    try { result = m.Invoke(new Operations(this), args); } catch (TargetInvocationException e) { throw e.InnerException; }
                    Log.WriteLine(op + " ← " + string.Join(" | ", args.Select(a => a is string[] sa ? string.Join(",", sa) : a)));
                    w.WriteStartElement(op + "Response", Tempuri);
                    if (m.ReturnType != typeof(void) && result != null)
                    {
                        w.WriteStartElement(op + "Result", Tempuri);
                        if (result is DataTable t)
                        {
                            if (string.IsNullOrEmpty(t.TableName)) t.TableName = "Table";
                            t.WriteXmlSchema(w);
                            t.WriteXml(w, XmlWriteMode.DiffGram);
                        }
                        else if (result is string[] sa) foreach (var x in sa) w.WriteElementString("string", Tempuri, x);
                        else if (result is bool b) w.WriteString(XmlConvert.ToString(b));
                        else if (result is IFormattable f) w.WriteString(f.ToString(null, System.Globalization.CultureInfo.InvariantCulture));
                        else w.WriteString(result.ToString());
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                catch (Exception e)
                {
                    Log.WriteLine(op + " failed: " + e.Message);
                    code = 500;
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", e.Message);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                }
            }
            return sw.ToString();
        }

        static object Arg(XmlElement e, Type t)
        {
            if (e.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true") return null;
            if (t == typeof(string[])) return e.ChildNodes.OfType<XmlElement>().Select(x => x.InnerText).ToArray();
            if (t == typeof(bool)) return XmlConvert.ToBoolean(e.InnerText);
            if (t == typeof(DateTime)) return XmlConvert.ToDateTime(e.InnerText, XmlDateTimeSerializationMode.RoundtripKind);
            return t == typeof(string) ? e.InnerText : Convert.ChangeType(e.InnerText, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        // The SMS gateway: GET ...?username=&password=&smsFrom=&smsTo=n1,n2&smsMsg=&smsType=, answered with its two-digit codes.
        string Gateway(string query)
        {
            var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in query.Split('&')) { int i = kv.IndexOf('='); if (i > 0) q[kv.Substring(0, i)] = Uri.UnescapeDataString(kv.Substring(i + 1).Replace('+', ' ')); }
            string V(string k) => q.TryGetValue(k, out var v) ? v.Trim() : "";
            var credits = Db.Scalar("nordario_myschool", "SELECT nCredits FROM SMSGateway_Account WHERE cUserName=@p0 AND cPassword=@p1", V("username"), V("password"));
            var to = V("smsTo").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            var msg = q.TryGetValue("smsMsg", out var mm) ? mm : "";
            string code = credits == null ? "01" : to.Count == 0 ? "02" : V("smsFrom") == "" ? "03" : msg.Trim() == "" ? "04"
                : !new[] { "text", "unicode", "flash" }.Contains(V("smsType").ToLowerInvariant()) ? "05" : to.Count > 100 ? "10" : null;
            if (code == null)
            {
                int need = to.Count * Operations.SmsParts(msg);
                if (Convert.ToInt64(credits) < need) code = "09";
                else
                {
                    Db.Execute("nordario_myschool", "UPDATE SMSGateway_Account SET nCredits=nCredits-@p1 WHERE cUserName=@p0", V("username"), need);
                    lock (SentSms) SentSms.AddRange(to.Select(n => n + "|" + msg));
                    code = "00";
                }
            }
            Log.WriteLine("SMS gateway → " + code + " (" + to.Count + " numbers)");
            return code;
        }
    }
}
