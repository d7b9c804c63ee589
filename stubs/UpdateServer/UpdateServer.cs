// Stand-in for the program's update server, which UpdatesHelper (CommunicationComponents) asks whether a newer version
// exists, and for the licence server behind the licence pages of LicenseMode (CommunicationComponents). The servers
// can't be had: this one runs on this machine (the program's Settings.xml points at it). It
// decides from its own setting of the latest version: the update check
// (/updates/?ver=...&lang=...&updUI=) gets "1" when that is newer than the version asked about,
// else "0"; the updates page (the same address without updUI) says the same in words. Every
// licence request is refused (403).
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace UpdateServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly decimal latestVersion;

        public Server(string prefix, string latestVersion)
        {
            this.latestVersion = decimal.Parse(latestVersion, CultureInfo.InvariantCulture);
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public static void Main()
        {
            string prefix = ConfigurationManager.AppSettings["Prefix"];
            using (new Server(prefix, ConfigurationManager.AppSettings["LatestVersion"]))
            {
                Console.WriteLine("Update server at " + prefix + ", latest version " + ConfigurationManager.AppSettings["LatestVersion"] + ". Enter stops it.");
                Console.ReadLine();
            }
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return;
            }
            using (HttpListenerResponse response = context.Response)
            {
                string answer;
                if (context.Request.Url.AbsolutePath.StartsWith("/updates/", StringComparison.OrdinalIgnoreCase))
                {
                    bool isNew = latestVersion > decimal.Parse(context.Request.QueryString["ver"] ?? "0", CultureInfo.InvariantCulture);
                    if (context.Request.QueryString.AllKeys.Contains("updUI"))
                        answer = isNew ? "1" : "0";
                    else
                        answer = "<html><body>" + (isNew ? "A newer version is available: " + latestVersion.ToString(CultureInfo.InvariantCulture) + "." : "This version is up to date.") + "</body></html>";
                }
                else
                {
                    response.StatusCode = 403;
                    answer = "<html><body>The licence server refuses this request.</body></html>";
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
