// Stand-ins for the program's servers (not served here): starts the SQL Server stand-in (TDS,
// Tds.cs + Db.cs) and the SOAP services (Soap.cs) on 127.0.0.1 in one process sharing one database.
// Usage: Servers [tdsPort=14330] [httpPort=18080] [dataDir=./data]
using System;
using System.IO;
using System.Threading.Tasks;

namespace Servers
{
    static class Log
    {
        public static string File;
        static readonly object l = new object();
        public static void Write(string s)
        {
            lock (l) { Console.WriteLine(s); if (File != null) System.IO.File.AppendAllText(File, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + s + Environment.NewLine); }
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int tds = args.Length > 0 ? int.Parse(args[0]) : 14330;
            int http = args.Length > 1 ? int.Parse(args[1]) : 18080;
            string data = Path.GetFullPath(args.Length > 2 ? args[2] : "data");
            Directory.CreateDirectory(data);
            Log.File = Path.Combine(data, "servers.log");
            string here = AppContext.BaseDirectory;
            var db = new Db(Path.Combine(here, "schema.sql"), Path.Combine(here, "seed.sql"));
            var t1 = new TdsServer(db).Run(tds);
            var t2 = new SoapServer(db, data).Run(http);
            Task.WaitAny(t1, t2);
            if (t1.IsFaulted) Console.Error.WriteLine(t1.Exception);
            if (t2.IsFaulted) Console.Error.WriteLine(t2.Exception);
        }
    }
}
