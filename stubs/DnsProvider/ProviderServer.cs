// Stand-in for the dynamic-DNS provider's two servers (the IP lookup and the record update),
// written from ServiceUtil's calls. It listens on 127.0.0.1 and keeps its accounts and records,
// read from a small data file, in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace HomingBeacon.Stubs
{
    public class ProviderServer : IDisposable
    {
        private class Record
        {
            public string User, Hostname, Set, Address;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        private readonly List<Record> records = new List<Record>();

        /// <summary> Reads "account user password" and "record user hostname set address" lines. </summary>
        public ProviderServer(int port, string dataFile)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 3 && parts[0] == "account")
                    passwords[parts[1]] = parts[2];
                else if (parts.Length == 5 && parts[0] == "record")
                    records.Add(new Record { User = parts[1], Hostname = parts[2], Set = parts[3], Address = parts[4] });
            }
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
            new ProviderServer(int.Parse(args[0]), dataFile);
            Console.WriteLine("DNS provider stand-in listening on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }

                string caller = context.Request.RemoteEndPoint.Address.ToString();
                string body = caller + "\n";
                int status = 200;
                if (context.Request.Url.AbsolutePath == "/nic/update")
                    status = Update(context.Request, caller, out body);

                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary> 500 for an unknown user, 401 for a wrong password, else 200 with the count of records given the caller's address. </summary>
        private int Update(HttpListenerRequest request, string caller, out string body)
        {
            body = string.Empty;
            string[] credentials;
            try
            {
                string header = (request.Headers["Authorization"] ?? string.Empty).Trim();
                if (!header.StartsWith("Basic ")) return 500;
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2);
            }
            catch (FormatException) { return 500; }

            string password;
            if (!passwords.TryGetValue(credentials[0], out password)) return 500;
            if (credentials.Length < 2 || credentials[1] != password) return 401;

            string hostname = request.QueryString["hostname"] ?? string.Empty;
            List<Record> selected = records.Where(r => r.User == credentials[0] && (r.Hostname == hostname || "*" + r.Set == hostname)).ToList();
            foreach (Record record in selected)
            {
                record.Address = caller;
                Console.WriteLine("Updated {0} (set {1}) to {2} for {3} ({4})", record.Hostname, record.Set, caller, record.User, request.QueryString["system"]);
            }
            body = string.Format("<DNSUpdate><RecordsSelected>{0}</RecordsSelected></DNSUpdate>", selected.Count);
            return 200;
        }
    }
}
