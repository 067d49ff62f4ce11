// Stand-in for the program's SOAP services (not served here), SOAP 1.1 over HTTP on 127.0.0.1:
// wsQUATAVIO (ExecSql, BulkCopyWSDS) on the same database as the TDS stand-in, wsPrint
// (imprimirPDF writes a small PDF under <data>/rep/Export, served back at /rep/Export/<file>),
// Lordanor (SMS/push recorded in <data>/messages.log). Any path answers; the operation is read
// from the body.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace Servers
{
    /// <summary>
    /// Accepts each HTTP request on its own pool task and answers it: a GET returns a file from the
    /// data folder, and anything else is read as a SOAP envelope whose first Body element names the
    /// operation (a trailing "Request" dropped) and whose child elements, matched by local name
    /// without regard to case, are its arguments. The string result goes back as &lt;name&gt;Result
    /// inside &lt;name&gt;Response in the request element's namespace. ExecSql's result is a
    /// DataSet schema plus diffgram built from db.Run and goes in as markup, other results are
    /// escaped, and a null result leaves the response element empty. An exception in an operation
    /// becomes a 500 SOAP fault carrying its message, and one escaping Handle is logged and the
    /// response aborted.
    /// </summary>
    class SoapServer
    {
        readonly Db db; readonly string data;
        public SoapServer(Db db, string data) { this.db = db; this.data = data; Directory.CreateDirectory(Path.Combine(data, "rep", "Export")); }

        public async Task Run(int port)
        {
            var l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            Console.WriteLine("HTTP listening on 127.0.0.1:" + port);
            while (true)
            {
                var ctx = await l.GetContextAsync();
                _ = Task.Run(() => { try { Handle(ctx); } catch (Exception e) { Log.Write("http: " + e); try { ctx.Response.Abort(); } catch { } } });
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var rq = ctx.Request; var rs = ctx.Response;
            if (rq.HttpMethod == "GET")
            {
                string f = Path.Combine(data, Uri.UnescapeDataString(rq.Url.AbsolutePath).TrimStart('/').Replace("..", ""));
                if (File.Exists(f)) { var b = File.ReadAllBytes(f); rs.ContentType = f.EndsWith(".pdf") ? "application/pdf" : "application/octet-stream"; rs.ContentLength64 = b.Length; rs.OutputStream.Write(b, 0, b.Length); }
                else rs.StatusCode = 404;
                rs.Close(); return;
            }
            var doc = new XmlDocument();
            using (var sr = new StreamReader(rq.InputStream, Encoding.UTF8)) doc.LoadXml(sr.ReadToEnd());
            var body = doc.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body");
            var op = body.ChildNodes.OfType<XmlElement>().First();
            string name = op.LocalName.EndsWith("Request") ? op.LocalName.Substring(0, op.LocalName.Length - 7) : op.LocalName;
            string ns = op.NamespaceURI;
            var args = op.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName, e => e, StringComparer.OrdinalIgnoreCase);
            string Arg(string k) => args.TryGetValue(k, out var e) ? e.InnerText : null;
            string result; bool raw = false;
            try
            {
                switch (name)
                {
                    case "ExecSql": result = ExecSql(Arg("Acceso"), Arg("SQL")); raw = true; break;
                    case "BulkCopyWSDS": result = BulkCopy(args.TryGetValue("Valores1", out var v) ? v : null, Arg("TableNameDestino")); break;
                    case "imprimirPDF": result = Pdf(Arg("name"), Arg("Parametros"), Arg("Comando"), Arg("FormatoArchivo")); break;
                    case "EnviaSMS": case "EnviarSMS": case "EnviarMensaje": case "EnviarPush": case "RecibirSMS":
                        File.AppendAllText(Path.Combine(data, "messages.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + name + " " + string.Join(" ", args.Where(a => !a.Key.StartsWith("clave") && !a.Key.StartsWith("Contrase")).Select(a => a.Key + "=" + a.Value.InnerText)) + Environment.NewLine);
                        result = name == "RecibirSMS" ? null : "OK"; break;
                    default: throw new Exception("Operation " + name + " is not served by the stand-in");
                }
            }
            catch (Exception e)
            {
                Log.Write("soap " + name + ": " + e.Message);
                Reply(rs, 500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>");
                return;
            }
            string inner = result == null ? "" : "<" + name + "Result>" + (raw ? result : SecurityElement.Escape(result)) + "</" + name + "Result>";
            Reply(rs, 200, "<" + name + "Response xmlns=\"" + ns + "\">" + inner + "</" + name + "Response>");
        }

        static void Reply(HttpListenerResponse rs, int code, string body)
        {
            var b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            rs.StatusCode = code; rs.ContentType = "text/xml; charset=utf-8"; rs.ContentLength64 = b.Length;
            rs.OutputStream.Write(b, 0, b.Length); rs.Close();
        }

        /// <summary>Runs the SQL; V returns the result sets, E/M/A a one-row Resultado table by rows affected (as Util.ExecSqlDirect does).</summary>
        string ExecSql(string acceso, string sql)
        {
            var res = db.Run(sql, null, out var err);
            if (err != null) { Log.Write("sql error (soap): " + err.Message + "\n   in: " + sql?.Trim()); throw err; }
            var ds = new DataSet("NewDataSet");
            if (acceso == "V")
            {
                foreach (var r in res.Where(r => r.Names != null)) ds.Tables.Add(ToTable(r, ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count));
            }
            else if (acceso == "E" || acceso == "M" || acceso == "A")
            {
                long n = res.Where(r => r.Names == null).Sum(r => r.Count);
                string text = acceso == "E" ? (n > 0 ? "Eliminado" : "Error en Procesar la Solicitud") : acceso == "M" ? (n > 0 ? "Modificando" : "Error no se Actualizaron los Datos") : (n > 0 ? "Agregado" : "Error Agregando Datos");
                var t = ds.Tables.Add("Table"); t.Columns.Add("Resultado"); t.Rows.Add(text);
            }
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true })) ds.WriteXmlSchema(w);
            var sb2 = new StringBuilder();
            using (var w = XmlWriter.Create(sb2, new XmlWriterSettings { OmitXmlDeclaration = true })) ds.WriteXml(w, XmlWriteMode.DiffGram);
            // the rows are in no namespace, as the schema says (the response element sets a default one)
            return sb.ToString() + sb2.ToString().Replace("<NewDataSet>", "<NewDataSet xmlns=\"\">");
        }

        static DataTable ToTable(Result r, string name)
        {
            var t = new DataTable(name);
            var types = new TdsSession.T[r.Names.Length];
            for (int c = 0; c < r.Names.Length; c++)
            {
                types[c] = TdsSession.Pick(r.DeclTypes[c], r.Rows, c, out _);
                string cn = string.IsNullOrEmpty(r.Names[c]) ? "Column" + (c + 1) : r.Names[c];
                while (t.Columns.Contains(cn)) cn += "1";
                t.Columns.Add(cn, types[c] switch { TdsSession.T.Int => typeof(int), TdsSession.T.BigInt => typeof(long), TdsSession.T.Bit => typeof(bool), TdsSession.T.Float => typeof(double), TdsSession.T.Dec => typeof(decimal), TdsSession.T.Date => typeof(DateTime), TdsSession.T.Bin => typeof(byte[]), _ => typeof(string) });
            }
            foreach (var row in r.Rows)
                t.Rows.Add(row.Select((v, c) => v == null ? DBNull.Value : types[c] switch
                {
                    TdsSession.T.Int => (object)(int)TdsSession.ToDec(v),
                    TdsSession.T.BigInt => (long)TdsSession.ToDec(v),
                    TdsSession.T.Bit => v is string s ? TdsSession.Bit(s) == true : TdsSession.ToDec(v) != 0,
                    TdsSession.T.Float => (double)TdsSession.ToDec(v),
                    TdsSession.T.Dec => TdsSession.ToDec(v),
                    TdsSession.T.Date => TdsSession.Date(TdsSession.Text(v)).Value,
                    TdsSession.T.Bin => v as byte[] ?? Encoding.UTF8.GetBytes(TdsSession.Text(v)),
                    _ => TdsSession.Text(v),
                }).ToArray());
            t.AcceptChanges();
            return t;
        }

        string BulkCopy(XmlElement v, string table)
        {
            if (v == null) throw new Exception("BulkCopyWSDS: no DataSet");
            var ds = new DataSet();
            var schema = v.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "schema");
            var diff = v.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "diffgram");
            if (schema != null) ds.ReadXmlSchema(new XmlNodeReader(schema));
            if (diff != null) ds.ReadXml(new XmlNodeReader(diff), XmlReadMode.DiffGram);
            if (ds.Tables.Count == 0) return "Correcto";
            var dt = ds.Tables[0];
            var names = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            var rows = dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r.ItemArray.Select(x => x is DBNull ? null : x is DateTime d ? Rd.Fmt(d) : x is bool b ? (b ? 1L : 0L) : x is decimal m ? (double)m : x).ToArray()).ToList();
            db.Insert(table, names, rows);
            return "Correcto";
        }

        /// <summary>Report server stand-in: a one-page PDF naming the report and its parameters.</summary>
        string Pdf(string report, string parms, string webRoot, string format)
        {
            string file = System.Text.RegularExpressions.Regex.Replace(Path.GetFileNameWithoutExtension((report ?? "report").Replace('\\', '/')), @"[^\w.-]", "_") + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf";
            var lines = new[] { "Report: " + report, "Format: " + format, "Parameters: " + parms };
            var text = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
            foreach (var ln in lines) text.Append("(" + ln.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            text.Append("ET");
            var objs = new[] {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var pdf = new StringBuilder("%PDF-1.4\n"); var offs = new List<int>();
            for (int i = 0; i < objs.Length; i++) { offs.Add(pdf.Length); pdf.Append((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objs.Length + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offs) pdf.Append(o.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objs.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllBytes(Path.Combine(data, "rep", "Export", file), Encoding.Latin1.GetBytes(pdf.ToString()));
            Log.Write("imprimirPDF " + report + " [" + parms + "] -> rep/Export/" + file);
            string root = string.IsNullOrEmpty(webRoot) ? "/rep/Export/" : webRoot;
            return root.TrimEnd('/') + "/" + file;
        }
    }
}
