// Stand-in for the product's cloud server, which can't be had here. It serves on this machine what
// netDo (velnevo/net/net.cs) asks of it:
//   POST /login   form fields u and p, checked against users.txt: "true\nid\nname\ntrueName\nhead\nvip", else "false"
//   POST /update  "[verson]...[detail]...[time]...[files]{name}address..." for the files of update/,
//                 with version, detail and time read from update/update.txt (one a line)
//   GET  /files/NAME  a file of the data folder (head pictures), /update/NAME a file of update/
// Start: mono cloudServer.exe http://127.0.0.1:8765/ DATAFOLDER
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace cloudServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public Server(string prefix, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try
                {
                    c = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                try
                {
                    answer(c);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                c.Response.Close();
            }
        }

        private void answer(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            string root = "http://" + c.Request.Url.Authority + "/";
            if (path == "/login")
            {
                NameValueCollection form;
                using (StreamReader r = new StreamReader(c.Request.InputStream, Encoding.UTF8))
                {
                    form = HttpUtility.ParseQueryString(r.ReadToEnd());
                }
                write(c, Encoding.UTF8.GetBytes(login(form["u"], form["p"], root)));
            }
            else if (path == "/update")
            {
                write(c, Encoding.UTF8.GetBytes(update(root)));
            }
            else if (path.StartsWith("/files/") || path.StartsWith("/update/"))
            {
                string name = Path.GetFileName(Uri.UnescapeDataString(path));
                string file = path.StartsWith("/files/") ? Path.Combine(folder, name) : Path.Combine(folder, "update", name);
                if (File.Exists(file)) write(c, File.ReadAllBytes(file));
                else c.Response.StatusCode = 404;
            }
            else
            {
                c.Response.StatusCode = 404;
            }
        }

        /// <summary>
        /// users.txt: one user a line, "name password id trueName headPicture vip"
        /// </summary>
        private string login(string u, string p, string root)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "users.txt")))
            {
                string[] f = line.Split(' ');
                if (f.Length == 6 && f[0] == u && f[1] == p)
                {
                    return "true\n" + f[2] + "\n" + f[0] + "\n" + f[3] + "\n" + root + "files/" + f[4] + "\n" + f[5];
                }
            }
            return "false";
        }

        private string update(string root)
        {
            string dir = Path.Combine(folder, "update");
            string[] info = File.ReadAllLines(Path.Combine(dir, "update.txt"));
            StringBuilder sb = new StringBuilder();
            sb.Append("[verson]" + info[0] + "[detail]" + info[1] + "[time]" + info[2] + "[files]");
            foreach (string f in Directory.GetFiles(dir))
            {
                string name = Path.GetFileName(f);
                if (name == "update.txt") continue;
                sb.Append("{" + name + "}" + root + "update/" + Uri.EscapeDataString(name));
            }
            return sb.ToString();
        }

        private void write(HttpListenerContext c, byte[] data)
        {
            c.Response.ContentLength64 = data.Length;
            c.Response.OutputStream.Write(data, 0, data.Length);
        }

        public static void Main(string[] args)
        {
            Server s = new Server(args[0], args[1]);
            s.Start();
            // Reads no input: it serves, in the background as well, until it is ended (Ctrl+C, kill).
            Console.WriteLine("cloudServer: " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
